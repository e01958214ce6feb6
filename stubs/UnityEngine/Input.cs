// Stand-in for Unity's UnityEngine.Input, KeyCode, Touch and TouchPhase (the host engine is not
// rebuilt): no keyboard, mouse or touch reaches the game, so Input answers "nothing pressed".
namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        R = 114,
        RightArrow = 275,
        LeftArrow = 276,
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Ended = 3,
        Canceled = 4,
    }

    public struct Touch
    {
        public Vector2 position { get; set; }

        public TouchPhase phase { get; set; }
    }

    public class Input
    {
        /// <summary>
        /// Setting this changes nothing here, since no touch ever arrives; in Unity it decides
        /// whether more than one touch is reported.
        /// </summary>
        public static bool multiTouchEnabled { get; set; } = true;

        public static int touchCount
        {
            get { return 0; }
        }

        public static Vector3 mousePosition
        {
            get { return Vector3.zero; }
        }

        public static Touch GetTouch(int index)
        {
            return new Touch();
        }

        public static float GetAxis(string axisName)
        {
            return 0f;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return false;
        }

        public static bool GetMouseButton(int button)
        {
            return false;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return false;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return false;
        }
    }
}
