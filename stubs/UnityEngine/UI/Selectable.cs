// Stand-in for Unity UI's UnityEngine.UI.Selectable, Button, ColorBlock, Scrollbar and ScrollRect
// (the host engine is not rebuilt): no pointer reaches them; a host or test presses a button with
// button.onClick.Invoke(). They hold interactable, colours, scroll values and content.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    [Serializable]
    public struct ColorBlock
    {
        public Color normalColor { get; set; }

        public Color disabledColor { get; set; }
    }

    public class Selectable : MonoBehaviour
    {
        [field: SerializeField]
        public bool interactable { get; set; } = true;

        [field: SerializeField]
        public ColorBlock colors { get; set; } = new ColorBlock
        {
            normalColor = Color.white,
            disabledColor = new Color(0.784313738f, 0.784313738f, 0.784313738f, 0.5019608f),
        };

        [field: SerializeField]
        public Graphic targetGraphic { get; set; }

        public Image image
        {
            get { return targetGraphic as Image; }
            set { targetGraphic = value; }
        }

        /// <summary>
        /// The body is empty here. Unity's Selectable.Awake fills a null targetGraphic with the
        /// object's Graphic, so image stays null unless it is set.
        /// </summary>
        protected virtual void Awake()
        {
        }
    }

    public class Button : Selectable
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        [SerializeField]
        private ButtonClickedEvent clicked = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return clicked; }
            set { clicked = value; }
        }
    }

    public class Scrollbar : Selectable
    {
        [SerializeField]
        private float scrollValue;

        public float value
        {
            get { return scrollValue; }
            set { scrollValue = Mathf.Clamp01(value); }
        }
    }

    public class ScrollRect : MonoBehaviour
    {
        public enum MovementType
        {
            Unrestricted = 0,
            Elastic = 1,
            Clamped = 2,
        }

        [field: SerializeField]
        public RectTransform content { get; set; }

        [field: SerializeField]
        public MovementType movementType { get; set; } = MovementType.Elastic;

        /// <summary>
        /// A stored number here. In Unity this value is computed from the content position, and
        /// setting it moves the content.
        /// </summary>
        [field: SerializeField]
        public float verticalNormalizedPosition { get; set; }

        [field: SerializeField]
        public Scrollbar verticalScrollbar { get; set; }
    }
}
