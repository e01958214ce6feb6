// Stand-in for Unity UI's UnityEngine.UI.Graphic, Image, RawImage and Text (the host engine is not
// rebuilt): nothing is drawn; they hold colour, material, sprite, texture, fill and text values.
// Graphic.canvas is the nearest Canvas at or above the object.
using System;

namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        [SerializeField]
        private Color colorValue = Color.white;

        [field: SerializeField]
        public Material material { get; set; }

        [field: SerializeField]
        public bool raycastTarget { get; set; } = true;

        public virtual Color color
        {
            get { return colorValue; }
            set { colorValue = value; }
        }

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        public Canvas canvas
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Canvas found = t.GetComponent<Canvas>();
                    if (found != null)
                    {
                        return found;
                    }
                }
                return null;
            }
        }

        // Unity fades the drawn alpha, not color; nothing is drawn here.
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
        }
    }

    public class Image : Graphic
    {
        public enum Type
        {
            Simple = 0,
            Sliced = 1,
            Filled = 3,
        }

        public enum FillMethod
        {
            Horizontal = 0,
        }

        [SerializeField]
        private float fill = 1f;

        [field: SerializeField]
        public Sprite sprite { get; set; }

        [field: SerializeField]
        public Type type { get; set; }

        [field: SerializeField]
        public FillMethod fillMethod { get; set; }

        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp01(value); }
        }
    }

    public class RawImage : Graphic
    {
        [field: SerializeField]
        public Texture texture { get; set; }
    }

    public class Text : Graphic
    {
        [SerializeField]
        private string textValue = string.Empty;

        public virtual string text
        {
            get { return textValue; }
            set { textValue = value ?? string.Empty; }
        }
    }
}
