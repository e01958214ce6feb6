using System.Collections.Generic;
using UnityEngine;
using TMPro;

/// <summary>
/// Puts the UI content texts (GameData.UIContent) on the UI's labels. A label whose text is a
/// content id (e.g. "txt_OK") gets that content; the id is kept, so a later SetTextUI, as after
/// the content is loaded again, applies it once more.
/// </summary>
public class MS_UI
{
    private static MS_UI instance;

    private Dictionary<TMP_Text, string> keys = new Dictionary<TMP_Text, string>();

    public static MS_UI Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new MS_UI();
            }
            return instance;
        }
    }

    public void SetTextUI()
    {
        if (UiManager.instance == null || GameData.Instance.UIContent == null)
        {
            return;
        }
        SetText(UiManager.instance.transform, GameData.Instance.UIContent);
    }

    private void SetText(Transform target, UIContentModelList content)
    {
        TMP_Text text = target.GetComponent<TMP_Text>();
        if (text != null)
        {
            string key;
            if (!keys.TryGetValue(text, out key))
            {
                key = text.text;
            }
            UIContentModel model = content.Get(key);
            if (model != null)
            {
                keys[text] = key;
                // As UIContentElement.SetText: empty content leaves the text as it is.
                if (model.Content.Length > 0)
                {
                    text.text = model.Content;
                }
            }
        }
        for (int i = 0; i < target.childCount; i++)
        {
            SetText(target.GetChild(i), content);
        }
    }
}
