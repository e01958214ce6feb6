using UnityEngine;

/// <summary>
/// Rate-the-app popup (UiManager's "Popup Rate"). Rating is remembered in PlayerPrefs "ratepop",
/// which UiManager reads to stop asking.
/// </summary>
public class PopupRate : MonoBehaviour
{
    private static PopupRate instance;
    public static bool isActive;

    private void Awake()
    {
        instance = this;
    }

    private void OnEnable()
    {
        isActive = true;
    }

    private void OnDisable()
    {
        isActive = false;
    }

    public static void Deactive()
    {
        if (instance != null)
        {
            instance.gameObject.SetActive(false);
        }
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
