/*
 * Fills a TextMeshPro label with text looked up by key in GameData.Instance.UIContent. Each public
 * method reruns Awake if the content list is not cached yet, so calls made before Unity wakes the
 * object still work.
 */
using UnityEngine;
using TMPro;
public class UIContentElement : MonoBehaviour
{
    private UIContentModelList uiContentData;
    private TextMeshProUGUI theText;

    void Awake()
    {
        uiContentData = GameData.Instance.UIContent;
        theText = GetComponent<TextMeshProUGUI>();
    }

    public void SetText(string namanya)
    {
        if (uiContentData == null)
        {
            Awake();
        }
        string s = uiContentData.Get(namanya).Content;

        // Empty content leaves the label unchanged; in the two-argument overload the suffix is
        // then skipped as well.
        if (s.Length > 0 && theText != null)
            theText.text = s;
    }

    public string GetText(string label)
    {
        if (uiContentData == null)
        {
            Awake();
        }
        return uiContentData.Get(label).Content;
    }

    public void SetText(string namanya, string textTambahan)
    {
        if (uiContentData == null)
        {
            Awake();
        }
        string s = uiContentData.Get(namanya).Content;

        if (s.Length > 0 && theText != null)
        {
            theText.text = s;
            theText.text += textTambahan;
        }
    }
}
