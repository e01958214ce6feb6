using UnityEngine;

/// <summary>
/// Ends the session when the server drops it: kicked, or the account logged in on another device.
/// The holder stays active (InitializerStart puts it under the canvas); each case shows its own
/// panel, and its button closes the app.
/// </summary>
public class ExpirePopup : MonoBehaviour
{
    private static ExpirePopup instance;

    [SerializeField]
    private GameObject kickPanel, doubleLoginPanel;

    private void Awake()
    {
        instance = this;
    }

    public static void ShowKick()
    {
        if (instance != null)
        {
            instance.kickPanel.SetActive(true);
        }
    }

    public static void ShowDoubleLogin()
    {
        if (instance != null)
        {
            instance.doubleLoginPanel.SetActive(true);
        }
    }

    /// <summary>
    /// Called by the panels' button.
    /// </summary>
    public void Confirm()
    {
        NetworkManager.instance.CleanConnection();
        Application.Quit();
    }
}
