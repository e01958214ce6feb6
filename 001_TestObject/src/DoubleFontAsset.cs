/*
 * Loads the enable, disable and outline colors for a tab label from localized UI content, choosing
 * the green or wooden entry by tabType.
 */
using UnityEngine;
using TMPro;

public class DoubleFontAsset : MonoBehaviour
{
    public TMP_FontAsset enableFont;
    public TMP_FontAsset disableFont;

    public Color enableColor;
    public Color disableColor;
    public Color outlineColor;

    public bool isLoaded;

    [SerializeField]
    private TAB_TYPE tabType;

    private enum TAB_TYPE {
        GREEN_TAB,
        WOODEN_TAB
    }

    public void GetColor() {

        string id = tabType == TAB_TYPE.WOODEN_TAB ? "txt_WOODEN_TAB" : "txt_GREEN_TAB";

        // Expects at least three semicolon-separated HTML color strings. An entry that fails to
        // parse keeps the color already set.
        string[] hexColor = GameData.Instance.UIContent.Get(id).Content.Split(';');

        Color color;
        if(ColorUtility.TryParseHtmlString(hexColor[0], out color))
        {
            enableColor = color;
        }

        if(ColorUtility.TryParseHtmlString(hexColor[1], out color))
        {
            disableColor = color;
        }
        
        if(ColorUtility.TryParseHtmlString(hexColor[2], out color))
        {
            outlineColor = color;
        }

        isLoaded = true;

        // Sets the label's font style to bold once the colors are loaded.
        GetComponent<TextMeshProUGUI>().fontStyle = FontStyles.Bold;

    }
}
