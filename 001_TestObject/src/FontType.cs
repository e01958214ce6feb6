using UnityEngine;
using TMPro;

/// <summary>
/// Sits on a text whose outline changes with its use (victory or defeat). The outline colour comes
/// from GameData's font list, whose entries are keyed by FontTypes name.
/// </summary>
public class FontType : MonoBehaviour
{
    private const string keyColor = "_UnderlayColor";

    public void SetOutline(FontTypes type)
    {
        FontModel model = GameData.Instance.FontList.Get(type.ToString());
        if (model == null)
        {
            return;
        }
        TMP_Text text = GetComponent<TMP_Text>();
        text.fontMaterial.SetColor(keyColor, model.Color);
        text.UpdateMeshPadding();
    }
}
