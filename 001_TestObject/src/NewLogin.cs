/*
 * Runs the game's sign-in panel. Awake subscribes to the platform's login events and starts
 * Initialize. Initialize reads the guest status and saved credentials from PlayerPrefs, then
 * either logs in automatically or prepares the session, asset bundles and saved email and opens
 * the platform login screen. Each login result arrives in Success, which either starts a new guest
 * or registered session or, after InitBinding, links the current account through BindAccount.
 * FetchingData later loads the user data from the server. The PlayerPrefs keys "gsk", "Unique ID"
 * and "Saved_Token" carry state between runs and are shared by Initialize, Success and
 * BindAccount.
 */
using Sfs2X.Entities.Data;
using System;
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A scene singleton: Awake overwrites instance, so other code reaches whichever NewLogin woke
/// last.
/// </summary>
public class NewLogin : MonoBehaviour
{
    public static NewLogin instance;

    public TMP_InputField email;
    public TMP_InputField password;

    public TextMeshProUGUI errorMessage;

    public Button buttonLogin;

    private bool wasStart = false;

    /// <summary>
    /// Holds the sprite LoadAsset built most recently; each successful image load overwrites it
    /// before assigning it to its Image.
    /// </summary>
    [SerializeField]
    private Sprite TempSprite;

    [SerializeField]
    private Image BG;
    [SerializeField]
    private Image btnLogin;
    [SerializeField]
    private Image GarsavoLogo;
    [SerializeField]
    private Image forgetPasswords;
    [SerializeField]
    private Image changePasswords;
    [SerializeField]
    private Image loginImage;

    /// <summary>
    /// Guards Succes so the broadcast listener for request "a" is added to NetworkManager once per
    /// component, however often data is fetched.
    /// </summary>
    private bool isListened = false;

    [SerializeField]
    private GameObject panel;

    [SerializeField]
    public GameObject popUpCreateUsername;

    /// <summary>
    /// Chooses the branch Success takes. InitBinding sets it, InitLogin clears it, and every
    /// Success call clears it at the end.
    /// </summary>
    private bool isFromBindingAccount;

    private void Awake()
    {
        instance = this;
        // The serialized value is discarded; the popup always comes from
        // UiManager.instance.objectUsername, assigned after InitLogin.
        popUpCreateUsername = null;
        // Once for the panel: the first sign-in, and a binding on any start, saved account or not.
        PlatformScript.Instance._LoginSuccess += Success;
        // The handlers are attached before InitLogin starts the coroutine, so results raised by
        // platform Init or showLogin reach Success or Failed.
        PlatformScript.Instance._LoginFailed += Failed;
        InitLogin();

        popUpCreateUsername = UiManager.instance.objectUsername;
    }

    /// <summary>
    /// Drops any old server connection and returns to the normal sign-in branch. The object is
    /// activated before StartCoroutine, because Unity cannot start a coroutine on an inactive
    /// GameObject.
    /// </summary>
    public void InitLogin()
    {
        if (NetworkManager.instance != null)
        {
            NetworkManager.instance.CleanConnection();
        }

        isFromBindingAccount = false;
        gameObject.SetActive(true);
        StartCoroutine(Initialize());
    }

    /// <summary>
    /// Reuses the platform login screen to link the current account. Because the flag is set, the
    /// later Success call goes to BindAccount, and a null result there counts as a cancel.
    /// </summary>
    public void InitBinding()
    {
        if (!UiManager.instance.titleScreen.gameObject.activeInHierarchy)
        {
            UiManager.instance.titleScreen.gameObject.SetActive(true);
        }

        isFromBindingAccount = true;

        Show();
        PlatformScript.Instance.showLogin();
        Hide();
    }

    private IEnumerator Initialize()
    {
        Hide();

        // GameData is created only the first time the UI opens, one frame after the panel is
        // hidden.
        if (!UiManager.wasOpened)
        {
            yield return new WaitForEndOfFrame();

            GameData.Initiate();
        }

        // A missing key reads as 0, so only the first run writes 5.
        int newInstallCheck = PlayerPrefs.GetInt("nic", 0);

        if (newInstallCheck == 0)
        {
            PlayerPrefs.SetInt("nic", 5);
        }

        // A missing key reads 0 and is cast straight to GuestStatus. A value matching neither
        // Registered nor Guest falls through to the full login setup.
        int savedGuestStatus = PlayerPrefs.GetInt("gsk");

        GuestStatus gs = (GuestStatus)savedGuestStatus;

        string savedToken = PlayerPrefs.GetString("Saved_Token", string.Empty);
        string savedUniqueID = PlayerPrefs.GetString("Unique ID", string.Empty);

        // A registered player needs both the token and the unique ID to log in automatically,
        // while a guest needs either one. For example, a guest with only "Unique ID" saved logs in
        // automatically. A registered player with only the ID has the start button hidden and
        // still goes through the full setup below.
        if (gs == GuestStatus.Registered)
        {
            TitleScreen.instance.HideStartButton();

            if (!string.IsNullOrEmpty(savedToken) && !string.IsNullOrEmpty(savedUniqueID))
            {
                // yield return nests AutoLogin, so yield break runs only after its one-second wait
                // and platform Init.
                yield return AutoLogin();
                yield break;
            }
        }
        else if (gs == GuestStatus.Guest)
        {
            if (!string.IsNullOrEmpty(savedToken) || !string.IsNullOrEmpty(savedUniqueID))
            {
                yield return AutoLogin();
                yield break;
            }
        }

        // Each step below gets its own frame. The session, asset bundles and saved credentials are
        // all ready before platform Init and the login screen.
        yield return new WaitForEndOfFrame();

        SessionManager.LoadSession();

        yield return new WaitForEndOfFrame();

        AssetBundleManager.Initiate();

        yield return new WaitForEndOfFrame();

        // Started as a separate coroutine and not awaited, so it runs alongside the remaining
        // steps.
        StartCoroutine(ProcessIllApk());

        LoadEmail();

        yield return new WaitForEndOfFrame();

        PlatformScript.Instance.Init("YOUR_GAME_ID");

        yield return new WaitForEndOfFrame();

        Show();
        // The panel is active only while showLogin is called and is hidden again straight after.
        PlatformScript.Instance.showLogin();
        Hide();
    }

    /// <summary>
    /// Posts the stored "ill_apk" value and the current user ID, only when Config.isModAPK holds
    /// and no earlier send succeeded. "ill_apk_s" is set to 1 only when the request returns no
    /// error, so a failed send is tried again on the next start.
    /// </summary>
    IEnumerator ProcessIllApk()
    {
        string key = PlayerPrefs.GetString("ill_apk");
        int isSent = PlayerPrefs.GetInt("ill_apk_s", 0);

        if (isSent == 0 && Config.isModAPK)
        {
            WWWForm form = new WWWForm();

            form.AddField("k", key);
            string userid = SessionManager.CurrentSession.GetUserModel().UserID;
            form.AddField("u", userid);

            using (WWW wwwip = new WWW("https://game-api.example/checker.php", form))
            {
                yield return wwwip;

                if (String.IsNullOrEmpty(wwwip.error))
                {
                    PlayerPrefs.SetInt("ill_apk_s", 1);
                }
            }
        }
    }

    public void Show()
    {
        panel.SetActive(true);
    }

    /// <summary>
    /// Loads six PNGs one after another from the Android drawable folder under
    /// Application.dataPath. Each becomes a sprite with a centered pivot and 100 pixels per unit. A
    /// failed load is logged and leaves that Image's sprite unchanged.
    /// </summary>
    IEnumerator LoadAsset()
    {
        string directory1 = "file://" + Application.dataPath + "/Plugins/Android/res/drawable/background_login.png";
        WWW www1 = new WWW(directory1);
        yield return www1;

        if (string.IsNullOrEmpty(www1.error))
        {
            Texture2D texture1 = www1.texture;
            Sprite tempSprite1 = Sprite.Create(texture1, new Rect(0, 0, texture1.width, texture1.height), new Vector2(0.5f, 0.5f), 100.0f);
            TempSprite = tempSprite1;
            BG.sprite = TempSprite;
        }
        else
        {
            Debug.Log(www1.error);
        }

        string directory2 = "file://" + Application.dataPath + "/Plugins/Android/res/drawable/btn_login_before_click.png";
        WWW www2 = new WWW(directory2);
        yield return www2;

        if (string.IsNullOrEmpty(www2.error))
        {
            Texture2D texture2 = www2.texture;
            Sprite tempSprite2 = Sprite.Create(texture2, new Rect(0, 0, texture2.width, texture2.height), new Vector2(0.5f, 0.5f), 100.0f);
            TempSprite = tempSprite2;
            btnLogin.sprite = TempSprite;
        }
        else
        {
            Debug.Log(www2.error);
        }

        string directory3 = "file://" + Application.dataPath + "/Plugins/Android/res/drawable/garsavo_logo.png";
        WWW www3 = new WWW(directory3);
        yield return www3;

        if (string.IsNullOrEmpty(www3.error))
        {
            Texture2D texture3 = www3.texture;
            Sprite tempSprite3 = Sprite.Create(texture3, new Rect(0, 0, texture3.width, texture3.height), new Vector2(0.5f, 0.5f), 100.0f);
            TempSprite = tempSprite3;
            GarsavoLogo.sprite = TempSprite;
        }
        else
        {
            Debug.Log(www3.error);
        }

        string directory4 = "file://" + Application.dataPath + "/Plugins/Android/res/drawable/txt_forget_pass.png";
        WWW www4 = new WWW(directory4);
        yield return www4;

        if (string.IsNullOrEmpty(www4.error))
        {
            Texture2D texture4 = www4.texture;
            Sprite tempSprite4 = Sprite.Create(texture4, new Rect(0, 0, texture4.width, texture4.height), new Vector2(0.5f, 0.5f), 100.0f);
            TempSprite = tempSprite4;
            forgetPasswords.sprite = TempSprite;
        }
        else
        {
            Debug.Log(www4.error);
        }

        string directory5 = "file://" + Application.dataPath + "/Plugins/Android/res/drawable/txt_change_pass.png";
        WWW www5 = new WWW(directory5);
        yield return www5;

        if (string.IsNullOrEmpty(www5.error))
        {
            Texture2D texture5 = www5.texture;
            Sprite tempSprite5 = Sprite.Create(texture5, new Rect(0, 0, texture5.width, texture5.height), new Vector2(0.5f, 0.5f), 100.0f);
            TempSprite = tempSprite5;
            changePasswords.sprite = TempSprite;
        }
        else
        {
            Debug.Log(www5.error);
        }

        string directory6 = "file://" + Application.dataPath + "/Plugins/Android/res/drawable/txt_login.png";
        WWW www6 = new WWW(directory6);
        yield return www6;

        if (string.IsNullOrEmpty(www6.error))
        {
            Texture2D texture6 = www6.texture;
            Sprite tempSprite6 = Sprite.Create(texture6, new Rect(0, 0, texture6.width, texture6.height), new Vector2(0.5f, 0.5f), 100.0f);
            TempSprite = tempSprite6;
            loginImage.sprite = TempSprite;
        }
        else
        {
            Debug.Log(www6.error);
        }
    }

    public void Hide()
    {
        panel.SetActive(false);
    }

    /// <summary>
    /// Expects at least two entries: index 0 fills the email field and index 1 fills the password
    /// field.
    /// </summary>
    private void LoadEmail()
    {
        string[] usernameAndPassword = PlatformScript.Instance.loadUsernameAndPassword();

        email.text = usernameAndPassword[0];
        password.text = usernameAndPassword[1];
    }

    public static void Login()
    {

    }

    /// <summary>
    /// doLogin returns its status string directly. The email and password are saved whatever that
    /// status is, and the result is then passed to ProcessErrorMessage, which throws on null.
    /// </summary>
    public void LoginGame()
    {
        AudioManager.instance.PlayUISFX(UISFX.SELECT);

        TitleScreen.instance.ConnectingInform();

        string toReturn = PlatformScript.Instance.doLogin(email.text, password.text, "https://platform.example/user/mobile/login_token.php");
        PlatformScript.Instance.SaveEmailAndPassword(email.text, password.text);
        ProcessErrorMessage(toReturn);
    }

    /// <summary>
    /// Bypasses the platform by calling Success with null. That is a guest sign-in, or a binding
    /// cancel if InitBinding set the flag.
    /// </summary>
    public void LoginGuest()
    {
        if (TitleScreen.instance != null)
        {
            TitleScreen.instance.ConnectingInform();
        }

        Success(null);
    }

    /// <summary>
    /// The start button comes back with the message for any result. Only the four validation codes
    /// also show the inline error text, which HideErrorMessage hides 2 seconds later.
    /// </summary>
    private void ProcessErrorMessage(string errorMessage)
    {
        if(errorMessage == null)
        {
            throw new ArgumentNullException(nameof(errorMessage));
        }

        TitleScreen.instance.ShowStartButton(errorMessage, false);

        if (errorMessage == PlatformScript.EMAIL_WRONG || errorMessage == PlatformScript.EMAIL_MUST_BE_FILLED || errorMessage == PlatformScript.PASSWORD_MUST_BE_FILLED || errorMessage == PlatformScript.PASSWORD_NOT_MATCH)
        {
            StartCoroutine(HideLoading());

            this.errorMessage.text = errorMessage;
            this.errorMessage.gameObject.SetActive(true);
            StartCoroutine(HideErrorMessage());
        }

    }

    /// <summary>
    /// Networking is initialized one second before platform Init runs again with the stored
    /// credentials.
    /// </summary>
    IEnumerator AutoLogin()
    {
        TitleScreen.instance.InitializeAuto();

        NetworkManager.Initialize();

        yield return new WaitForSeconds(1);

        PlatformScript.Instance.Init("YOUR_GAME_ID");
    }

    public void Success(string[] data)
    {
        if (isFromBindingAccount)
        {
            BindAccount(data);
        }
        else
        {
            UiManager.instance.HideConnectionErrorPopup();
            TitleScreen.instance.InitializeAuto();

            wasStart = true;

            UserSession session = SessionManager.CreateNewUserSession();

            int guestStatus = (int)GuestStatus.NoLogin;

            // Null or empty data means a guest. Otherwise data needs at least two entries, or the
            // indexing below throws.
            if (data == null || data.Length == 0)
            {
                // As Guest
                session.UniqueId = Util.GenerateGuestUniqueID();
                // G is 1 for a session created here as a guest; BindAccount sets it to 0 once the
                // account is linked.
                session.G = 1;

                guestStatus = (int)GuestStatus.Guest;
            }
            else
            {
                // As Registered User
                // data[0] is Unique ID and data[1] is token
                session.UniqueId = data[0];
                session.Token = data[1];
                guestStatus = (int)GuestStatus.Registered;
            }

            // Guest status and unique ID are stored so the next Initialize can choose auto-login.
            // Save flushes them to disk before networking starts.
            PlayerPrefs.SetInt("gsk", guestStatus);
            PlayerPrefs.SetString("Unique ID", session.UniqueId);
            PlayerPrefs.SetString("Temp Unique ID", session.UniqueId);

            PlayerPrefs.Save();

            NetworkManager.Initialize();
            Hide();
        }

        // Cleared on both paths, so the next result goes to the normal sign-in branch unless
        // InitBinding runs again.
        isFromBindingAccount = false;
    }

    /// <summary>
    /// With data, sends request "ad" holding the unique ID (data[0]) and token (data[1]). On
    /// success the player is marked Registered and the ID and token are each stored under two keys.
    /// On failure the request's message is shown. Null data is treated as a cancel.
    /// </summary>
    private void BindAccount(string[] data)
    {
        if (data != null)
        {
            NetworkRequest request = new NetworkRequest("ad");
            LoginModel login = new LoginModel();
            login.uniqueId = data[0];
            login.token = data[1];

            request.PutModel(login);

            request.OnSuccess += obj => {
                UiManager.instance.titleScreen.gameObject.SetActive(false);
                UiManager.instance.CloseSetting();
                UiManager.instance.HideBindingAccountBtn();

                PlayerPrefs.SetInt("gsk", (int)GuestStatus.Registered);
                PlayerPrefs.SetString("Unique ID", login.uniqueId);
                PlayerPrefs.SetString("Temp Unique ID", login.uniqueId);
                PlayerPrefs.SetString("Saved_Token", login.token);
                PlayerPrefs.SetString("Temp Saved Token", login.token);

                SessionManager.CurrentSession.G = 0;

                ProcessBindingResult(BindingResult.Success);
            };

            request.OnFailure += msg =>
            {
                ProcessBindingResult(BindingResult.Failed, msg);
                UiManager.instance.titleScreen.gameObject.SetActive(false);
            };

            NetworkManager.Instance.SendRequest(request);
        }
        else
        {
            ProcessBindingResult(BindingResult.Canceled);
            UiManager.instance.titleScreen.gameObject.SetActive(false);
            UiManager.instance.CloseSetting();
        }

        // Runs right after the request is sent, without waiting for its answer.
        Hide();
    }

    /// <summary>
    /// The cancel and success texts are localized through UIContent. A failure shows the raw
    /// message from the request, and message defaults to empty.
    /// </summary>
    private void ProcessBindingResult(BindingResult bindingResult, string message = "")
    {
        switch (bindingResult)
        {
            case BindingResult.Canceled:
                UiManager.instance.OneOptionPopup(GameData.Instance.UIContent.Get("txt_BINDING_CANCELED").Content, 
                    GameData.Instance.UIContent.Get("txt_OK").Content);
                break;

            case BindingResult.Success:
                UiManager.instance.OneOptionPopup(GameData.Instance.UIContent.Get("txt_BINDING_SUCCESS").Content,
                    GameData.Instance.UIContent.Get("txt_OK").Content);
                break;

            case BindingResult.Failed:
                UiManager.instance.OneOptionPopup(message, GameData.Instance.UIContent.Get("txt_OK").Content);
                break;
        }
    }

    /// <summary>
    /// Shows the start button again with the platform's failure message.
    /// </summary>
    public void Failed(string msg)
    {
        TitleScreen.instance.ShowStartButton(msg, false);
        StartCoroutine(HideLoading());
    }

    /// <summary>
    /// The popup comes from UiManager in Awake, so this needs Awake to have run with
    /// UiManager.instance set.
    /// </summary>
    public void ShowCreateUsername()
    {
        panel.SetActive(false);
        popUpCreateUsername.SetActive(true);
    }

    public void HideUsername()
    {
        popUpCreateUsername.SetActive(false);
    }

    public void ForgetPassword()
    {
       PlatformScript.Instance.doForgetPassword(email.text, "https://platform.example/user/mobile/forget_password.php");
    }

    public void ChangePassword()
    {

    }

    IEnumerator HideLoading()
    {
        yield return new WaitForSeconds(0.5f);
    }

    /// <summary>
    /// Hides the inline error text 2 seconds after ProcessErrorMessage shows it.
    /// </summary>
    IEnumerator HideErrorMessage()
    {
        yield return new WaitForSeconds(2f);
        errorMessage.gameObject.SetActive(false);
    }

    /// <summary>
    /// Sends request "l". On success the returned UserSession replaces the current one, but the
    /// token and unique ID are read first and written back afterwards, so the values from sign-in
    /// survive the swap. The session is saved before Succes and the start-button click. A failure
    /// is only logged.
    /// </summary>
    public void FetchingData()
    {
        UiManager.instance.SetAchievementListener();

        NetworkRequest request = new NetworkRequest("l");

        request.OnSuccess += s => {

            if (TitleScreen.instance != null)
            {
                TitleScreen.instance.CancelQuit();
            }

            UiManager.instance.HideConnectionErrorPopup();

            string token = SessionManager.CurrentSession.Token;
            string uniqueId = SessionManager.CurrentSession.UniqueId;

            SessionManager.SetLoginSession((UserSession) s);
            SessionManager.CurrentSession.GetUserModel().SerializeUnlock();

            SessionManager.CurrentSession.Token = token;
            SessionManager.CurrentSession.UniqueId = uniqueId;

            UiManager.instance.SetCurrency();

            SessionManager.SaveSession();
            Succes((UserSession) s);

            if (TitleScreen.instance != null)
            {
                TitleScreen.instance.StartButtonClicked();
            }
        };

        request.OnFailure += msg =>
        {
            Debug.LogError(msg);
        };

        NetworkManager.Instance.SendRequest(request);
    }

    /// <summary>
    /// Adds the broadcast listener once, then fetches monsters and hides the username popup on
    /// every call.
    /// </summary>
    public void Succes(UserSession s)
    {
        if (!isListened)
        {
            NetworkRequest request4 = new NetworkRequest("a");

            request4.OnSuccess += r => {
                UiManager.instance.SetBroadcastMessage((BroadcastMessageModel) r);
            };

            NetworkManager.Instance.AddRequestListener(request4);

            isListened = true;
        }
        UiManager.instance.GetMonsters();
        HideUsername();
    }
}
