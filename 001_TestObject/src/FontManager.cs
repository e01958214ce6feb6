using UnityEngine;
using TMPro;

/// <summary>
/// Gives every text under a transform the font of the player's language (GameData's preferred
/// language code, e.g. "EN", "TH", "CN_S"). A language with no font set keeps the prefab fonts.
/// </summary>
public class FontManager : MonoBehaviour
{
    [System.Serializable]
    public class LanguageFont
    {
        public string language;
        public TMP_FontAsset font;
    }

    public static FontManager instance;

    [SerializeField]
    private LanguageFont[] fonts = new LanguageFont[0];

    private void Awake()
    {
        instance = this;
    }

    public void SetupFont()
    {
        SetupFont(transform);
    }

    public void SetupFont(Transform target)
    {
        TMP_FontAsset font = GetFont(GameData.GetPreferredLanguage());
        if (font != null)
        {
            Apply(target, font);
        }
    }

    private TMP_FontAsset GetFont(string language)
    {
        for (int i = 0; i < fonts.Length; i++)
        {
            if (fonts[i].language == language)
            {
                return fonts[i].font;
            }
        }
        return null;
    }

    private void Apply(Transform target, TMP_FontAsset font)
    {
        TMP_Text text = target.GetComponent<TMP_Text>();
        if (text != null)
        {
            text.font = font;
        }
        for (int i = 0; i < target.childCount; i++)
        {
            Apply(target.GetChild(i), font);
        }
    }
}
