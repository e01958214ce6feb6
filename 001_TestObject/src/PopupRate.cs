using UnityEngine;

/// <summary>
/// Rate-the-app popup (UiManager's "Popup Rate"). Rating is remembered in PlayerPrefs "ratepop",
/// which UiManager reads to stop asking.
/// </summary>
public class PopupRate : BackClosedPopup<PopupRate>
{
    public static void Deactive()
    {
        Hide();
    }

    /// <summary>
    /// Called by the rate button: opens the store page of this app.
    /// </summary>
    public void Rate()
    {
        PlayerPrefs.SetInt("ratepop", 1);
        PlayerPrefs.Save();
        UiManager.instance.PopUpRateVal = 1;
        Application.OpenURL("market://details?id=" + Application.identifier);
        Deactive();
    }
}
