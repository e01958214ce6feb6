// Stand-in for TextMesh Pro's TMPro types (TMP_Text, TextMeshProUGUI, TMP_InputField,
// TMP_FontAsset, FontStyles, TextAlignmentOptions); the host engine is not rebuilt. Nothing is
// laid out or drawn: texts hold their string and style values. fontMaterial gives the text its
// own material on first use, as TextMesh Pro does. Setting an input field's text to a new value
// raises onValueChanged.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    [Flags]
    public enum FontStyles
    {
        Normal = 0,
        Bold = 1,
    }

    public enum TextAlignmentOptions
    {
        Left = 513,
        Right = 516,
    }

    public class TMP_FontAsset : ScriptableObject
    {
    }

    public abstract class TMP_Text : Graphic
    {
        [SerializeField]
        private string textValue = string.Empty;
        private Material instanceMaterial;

        public virtual string text
        {
            get { return textValue; }
            set { textValue = value ?? string.Empty; }
        }

        [field: SerializeField]
        public TMP_FontAsset font { get; set; }

        [field: SerializeField]
        public float fontSize { get; set; } = 36f;

        [field: SerializeField]
        public FontStyles fontStyle { get; set; }

        [field: SerializeField]
        public bool enableAutoSizing { get; set; }

        [field: SerializeField]
        public TextAlignmentOptions alignment { get; set; } = TextAlignmentOptions.Left;

        public Material fontMaterial
        {
            get
            {
                if (instanceMaterial == null)
                {
                    instanceMaterial = new Material((Shader)null);
                }
                return instanceMaterial;
            }
            set { instanceMaterial = value; }
        }

        public void ForceMeshUpdate()
        {
        }

        public void UpdateMeshPadding()
        {
        }
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }

    public class TMP_InputField : Selectable
    {
        [Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        [SerializeField]
        private string textValue = string.Empty;
        [SerializeField]
        private OnChangeEvent changed = new OnChangeEvent();

        public OnChangeEvent onValueChanged
        {
            get { return changed; }
            set { changed = value; }
        }

        public string text
        {
            get { return textValue; }
            set
            {
                value = value ?? string.Empty;
                if (value != textValue)
                {
                    textValue = value;
                    changed.Invoke(textValue);
                }
            }
        }
    }
}
