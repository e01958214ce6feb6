// Stand-in for Unity's immediate-mode UnityEngine.GUI (the host engine is not rebuilt): nothing is
// drawn and no click reaches it, so a button is never pressed.
namespace UnityEngine
{
    public class GUI
    {
        public static bool Button(Rect position, string text)
        {
            return false;
        }
    }
}
