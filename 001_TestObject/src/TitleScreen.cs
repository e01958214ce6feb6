using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Title and loading screen. loadingBar follows the whole start-up (InitializerStart), stateBar the
/// step in progress (objects or UI prefabs being made). After login the fetched data hands on to
/// UiManager.InitiateUI through StartButtonClicked, and StartGame hides the screen once the main
/// menu is ready. UI fields may be missing, so each is checked before use.
/// </summary>
public class TitleScreen : MonoBehaviour
{
    public static TitleScreen instance;

    [SerializeField]
    private Image loadingBar;
    [SerializeField]
    private Image stateBar;
    [SerializeField]
    private TextMeshProUGUI loadingText;
    [SerializeField]
    private Button startButton;
    [SerializeField]
    private string connectingMessage = "Connecting...";
    // Seconds to wait for the login data before the connection error popup is shown.
    [SerializeField]
    private float connectTimeout = 30f;
    // Seconds the welcome message stays before the screen hides.
    [SerializeField]
    private float hideDelay = 0.5f;

    private void Awake()
    {
        instance = this;
    }

    public void ChangeLoadingBar(float value)
    {
        if (loadingBar != null)
        {
            loadingBar.fillAmount = value;
        }
    }

    public void ChangeLoadingMenu(float value, string msg)
    {
        ChangeLoadingBar(value);
        SetText(msg);
    }

    public void ChangeLoadingState(float value, string msg)
    {
        if (stateBar != null)
        {
            stateBar.fillAmount = value;
        }
        SetText(msg);
    }

    /// <summary>
    /// Shows the start button with a message; the button takes clicks only when interactable.
    /// </summary>
    public void ShowStartButton(string msg, bool interactable)
    {
        SetText(msg);
        if (startButton != null)
        {
            startButton.gameObject.SetActive(true);
            startButton.interactable = interactable;
        }
    }

    public void HideStartButton()
    {
        if (startButton != null)
        {
            startButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Tells the player a connection is being made; if no login data arrives in connectTimeout
    /// seconds, the connection error popup is shown. CancelQuit stops that wait.
    /// </summary>
    public void ConnectingInform()
    {
        SetText(connectingMessage);
        CancelInvoke("QuitConnecting");
        Invoke("QuitConnecting", connectTimeout);
    }

    /// <summary>
    /// Automatic login (saved account or guest): no start button while it connects.
    /// </summary>
    public void InitializeAuto()
    {
        HideStartButton();
        ConnectingInform();
    }

    public void CancelQuit()
    {
        CancelInvoke("QuitConnecting");
    }

    private void QuitConnecting()
    {
        UiManager.instance.ShowConnectionErrorPopup();
    }

    /// <summary>
    /// The login data is in: the game UI is made (or the login path taken after a logout).
    /// </summary>
    public void StartButtonClicked()
    {
        CancelQuit();
        HideStartButton();
        UiManager.instance.InitiateUI();
    }

    /// <summary>
    /// Shows the final state and message (the welcome), then hides the title screen.
    /// </summary>
    public void StartGame(int state, string msg)
    {
        ChangeLoadingMenu(state, msg);
        Invoke("Hide", hideDelay);
    }

    private void Hide()
    {
        gameObject.SetActive(false);
    }

    private void SetText(string msg)
    {
        if (loadingText != null)
        {
            loadingText.text = msg;
        }
    }
}
