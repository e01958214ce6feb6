using UnityEngine;

/// <summary>
/// On the canvas: when switched on (UiManager does so once its objects are found) the localized
/// texts are applied to the UI.
/// </summary>
public class UITextAutoSetup : MonoBehaviour
{
    private void OnEnable()
    {
        MS_UI.Instance.SetTextUI();
    }
}
