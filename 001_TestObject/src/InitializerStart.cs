/*
 * Boots the game scene: Start sets up the third-party, purchase and analytics services, then runs
 * a chain of coroutines that each start the next. That chain waits for the licence agreement,
 * clones the UI canvas, battle master, audio, camera and world prefabs in a fixed order, and hands
 * the clones to the static managers. It then enables the pools, starts background music, moves the
 * title screen and expire popup under the canvas, and opens the login. TitleScreen's loading bar
 * is advanced at each stage from 0 to 1. Separately, any log text stored under a preference key is
 * posted to a server once at start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using Sfs2X.Entities.Data;
using System.Security.Cryptography;
using PRIRONOR.ThirdParty;
using System.IO;

public class InitializerStart : MonoBehaviour
{
    public static InitializerStart instance;
    /// <summary>
    /// These start out as prefab references. LoadCoreComponent replaces each one with its
    /// instantiated clone, so after loading they refer to scene objects.
    /// </summary>
    public GameObject Canvas, audioManager, camStatus, camBattle, world, battleMaster;
    
    public string PathCore;
    public static bool statLog = false;

    public bool loadUIFinished = false;
    [SerializeField] private CanvasGroup loadingCG;
    [SerializeField] private GameObject titleScreen, expirePopup;
    [SerializeField]
    private Eula eula;

    /// <summary>
    /// Preference key that holds log text waiting to be uploaded by uploadData.
    /// </summary>
    private const string lowMemoryKey = "l_m_k";
    private float timeToCollect, timeToUnload;

    /// <summary>
    /// Sets the JSON folder during Awake, so any data load started from another component's Start
    /// already uses the language folder. Unity logging is switched off here as well.
    /// </summary>
    private void Awake()
    {
        DataLoader.JSON_FOLDER = "JSON - " + GameData.GetPreferredLanguage();

        Debug.unityLogger.logEnabled = false;
        Application.targetFrameRate = 30; Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    void Start()
    {
        Application.targetFrameRate = 30;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        instance = this;


        ThirdParty.Instance.Init();
        SingletonMonoBehaviour<IAPHandler>.Instance.Init(
            (IAPItem[] items) => { },
            (string msg) => {
                Debug.LogError("fail_init_iap");
            });
        Analytic.Instance.Init();
        AppsFlyer.setAppID("YOUR_APPSFLYER_DEV_KEY");
        AppsFlyer.setAppID("YOUR_APP_ID");
        AppsFlyer.init("YOUR_APPSFLYER_DEV_KEY");

        Loaded();
        Application.lowMemory += onLowMemory;

        string logData = PlayerPrefs.GetString(lowMemoryKey, string.Empty);
        StartCoroutine(uploadData(logData));
    }

    void onLowMemory()
    {
    }

    /// <summary>
    /// Does nothing when no text is stored. The key is deleted only after a post without error, so
    /// a failed upload is tried again on the next launch.
    /// </summary>
    IEnumerator uploadData(string logData)
    {
        if (!string.IsNullOrEmpty(logData)) {
            WWWForm form = new WWWForm();
            form.AddField("a", logData);

            using (WWW wwwip = new WWW("https://records.example/ctdrecord.php", form)) {
                yield return wwwip;
                if (string.IsNullOrEmpty(wwwip.error)) {
                    PlayerPrefs.DeleteKey(lowMemoryKey);
                }
            }
        }
    }

    /// <summary>
    /// Wipes every stored preference when the version file is missing or holds a different version
    /// than the running app. For example, stored "1.2" against app "1.3" wipes it. That also clears
    /// EULA acceptance and the saved session. The current version is then written in either case.
    /// </summary>
    void CheckVersion()
    {
        string versionApp = Application.version;
        if (!File.Exists(Application.persistentDataPath + "/version.momon"))
        {
            PlayerPrefs.DeleteAll();
        }
        else
        {
            string currSaveVersion = File.ReadAllText(Application.persistentDataPath + "/version.momon");
            if (currSaveVersion != versionApp)
            {
                PlayerPrefs.DeleteAll();
            }
        }
        File.WriteAllText(Application.persistentDataPath + "/version.momon", versionApp);
    }

    void Update()
    {
        timeToUnload = timeToUnload + Time.deltaTime;
        if (timeToUnload >= 30f)
        {
            timeToUnload = 0;
        }
    }

    void UpdateLoadingBar(float value, string msg)
    {
        TitleScreen.instance.ChangeLoadingMenu(value, msg);
    }

    /// <summary>
    /// A stored acceptEula of 1 marks the agreement as reached and skips the popup. Otherwise the
    /// popup is shown, and LoadCoreComponent polls the flag until the user accepts.
    /// </summary>
    void Loaded()
    {
        UpdateLoadingBar(0, "Loading...");
        if (PlayerPrefs.GetInt("acceptEula", 0) == 1)
        {
            eula.isAgreementReached = true;
        }
        else
        {
            eula.gameObject.SetActive(true);
        }
        StartCoroutine(LoadCoreComponent());
    }

    IEnumerator LoadCoreComponent()
    {
        while (!eula.isAgreementReached)
        {
            yield return new WaitForFixedUpdate();
        }
        UpdateLoadingBar(0.1f, "Loading UI"); // 0.1f

        GameObject go = Instantiate(Canvas);
        go.name = Canvas.name;
        Canvas = go;
        bool isReady = false;
        // The callback stores the loader's result. The loop below keeps waiting until that result
        // is true, so a false result leaves loading stalled here.
        yield return StartCoroutine(SingletonL.Run<bool>(Canvas.GetComponent<GameObjectLoader>().LoadObject(), delegate (bool Output) { isReady = Output; }));
        
        while (!isReady) { yield return null; }
        // isReady is reused for the UiManager step. It has to be reset first, or the next wait
        // would pass at once.
        isReady = false;

        UiManager managerUi = Canvas.GetComponent<UiManager>();
        // The manager is enabled before Starting runs, so its Unity callbacks are active during
        // setup.
        managerUi.enabled = true;

        yield return StartCoroutine(SingletonL.Run<bool>(managerUi.Starting(), delegate (bool Output) { isReady = Output; }));

        while (!isReady) { yield return new WaitForFixedUpdate(); }
        yield return new WaitForFixedUpdate();

        UpdateLoadingBar(0.5f, "Loading Battle Master"); // 0.5f
        
        go = Instantiate(battleMaster);
        go.name = battleMaster.name;
        battleMaster = go;
        // The battle master's references must be gathered before GetAllRefference passes it to
        // BattleMaster.SetMaster.
        yield return StartCoroutine(battleMaster.GetComponent<StartGame>().GetRefferenceAtStart());
        
        yield return new WaitForFixedUpdate();

        UpdateLoadingBar(0.6f, "Loading Audio"); // 0.6f

        go = Instantiate(audioManager);
        go.name = audioManager.name;
        audioManager = go;
        
        yield return new WaitForFixedUpdate();

        UpdateLoadingBar(0.7f, "Loading Camera Character"); // 0.7f

        go = Instantiate(camStatus);
        go.name = camStatus.name;
        camStatus = go;
        
        yield return new WaitForFixedUpdate();

        UpdateLoadingBar(0.75f, "Loading Camera"); // 0.75f

        go = Instantiate(camBattle);
        go.name = camBattle.name;
        camBattle = go;
        
        yield return new WaitForFixedUpdate();

        go = Instantiate(world);
        go.name = world.name;
        world = go;
        
        yield return new WaitForFixedUpdate();

        yield return StartCoroutine(GetAllRefference());
    }

    /// <summary>
    /// Passes the clones, not the prefabs, to the static managers. The battle master is registered
    /// first, and LoadDatamonster then enables its pools through BattleMaster.GetMaster.
    /// </summary>
    IEnumerator GetAllRefference()
    {
        UpdateLoadingBar(0.9f, "Loading Reference"); //0.9f

        BattleMaster.SetMaster(battleMaster.GetComponent<StartGame>());

        yield return new WaitForEndOfFrame();

        StartGame.CameraRequired(camBattle, world);

        yield return new WaitForEndOfFrame();
        TitleScreen.instance.ChangeLoadingBar(0.91f);

        MonsterSpawner.GetCamera(camStatus);

        yield return new WaitForEndOfFrame();

        // The listener comes from the cloned canvas's UiManager, which LoadCoreComponent has
        // already started.
        AudioManager.GetCam(camBattle, Canvas.GetComponent<UiManager>().Listener);

        TitleScreen.instance.ChangeLoadingBar(0.92f);
        yield return new WaitForEndOfFrame();

        UiManager.GetWorld(world);

        MonsterSpawner.GetPositionSpawn();

        TitleScreen.instance.ChangeLoadingBar(0.93f);

        yield return StartCoroutine(LoadDatamonster());
    }

    IEnumerator LoadDatamonster()
    {
        yield return new WaitForFixedUpdate();
        TitleScreen.instance.ChangeLoadingBar(0.94f);

        BattleMaster.GetMaster().tempPool.enabled = true;
        BattleMaster.GetMaster().jsonPool.enabled = true;

        yield return new WaitForFixedUpdate();

        TitleScreen.instance.ChangeLoadingBar(0.95f);

        UiManager.instance.HideConnectionErrorPopup();
        loadUIFinished = true;

        AudioManager.NormalizeBgm();
        AudioManager.PlayingBGM(0);

        StartCoroutine(GoToTitleScreen());
    }

    IEnumerator GoToTitleScreen()
    {
        TitleScreen.instance.ChangeLoadingBar(0.97f);

        // In a Unity canvas a later sibling draws on top, so indices 9 and 17 place the title
        // screen and expire popup among the canvas's children. The popup ends up above the title
        // screen whenever the canvas has enough children.
        titleScreen.transform.SetParent(Canvas.transform);
        titleScreen.transform.SetSiblingIndex(9);
        expirePopup.transform.SetParent(Canvas.transform);
        expirePopup.transform.SetSiblingIndex(17);
        expirePopup.SetActive(true);

        UiManager.instance.AssignTitleScreen(titleScreen);

        yield return new WaitForEndOfFrame();

        // The loading canvas group is destroyed only after the title screen has been handed to
        // UiManager, with a frame in between.
        Destroy(loadingCG.gameObject);

        TitleScreen.instance.ChangeLoadingBar(0.99f);

        yield return new WaitForSeconds(0.1f);

        UiManager.instance.ActivateLogin();
        TitleScreen.instance.ChangeLoadingBar(1f);
    }

    /// <summary>
    /// Waits two physics steps, drops the reference to the already destroyed loading group, and
    /// then shows the login panel.
    /// </summary>
    public IEnumerator FinalizeAndStart()
    {
        //waiting a little bit for user input
        yield return new WaitForFixedUpdate();
        yield return new WaitForFixedUpdate();
        loadingCG = null;

        UiManager.instance.newPanelLogin.SetActive(true);
    }
}

/// <summary>
/// Captures device and app details through field initializers when an instance is created. The user
/// ID is filled only when the current session has a user model with a non-null ID. usedMem is not
/// set here.
/// </summary>
[System.Serializable]
public class SystemInfoData
{
    public string deviceModel = SystemInfo.deviceModel;
    public string deviceName = SystemInfo.deviceName;
    public string gDeviceId = SystemInfo.graphicsDeviceID.ToString();
    public string gDeviceName = SystemInfo.graphicsDeviceName;
    public string gMemSize = SystemInfo.graphicsMemorySize.ToString();
    public string sMemSize = SystemInfo.systemMemorySize.ToString();
    public string vCode = Application.version;
    public string oglVer = SystemInfo.graphicsDeviceVersion;
    public string usedMem;
    public string userId;

    public SystemInfoData()
    {
        // CurrentSession returns a new session when none is set, so s is not null. On that path,
        // though, GetUserModel may give null and userId stays unset.
        UserSession s = SessionManager.CurrentSession;
        if (s.GetUserModel() != null && s.GetUserModel().UserID != null) userId = s.GetUserModel().UserID;
    }
}
