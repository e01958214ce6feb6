/*
 * Runs the game's screen layer from one scene object that other code reaches through its static
 * instance. Starting looks up scene objects by name. InitiateUI then either loads everything for a
 * first session or, after a logout, rebuilds it through initiateLogin. Screen prefabs are
 * instantiated once under two parents and kept in a name-keyed dictionary, and ShowUI and EnableUI
 * switch between them by tracking the current and previous keys. Listeners registered with
 * NetworkManager push server updates into session data, badges and header text, and the same
 * object also handles popups, the Escape key, day rollover, timers and the offer popup.
 * ResetOnLogout destroys the registered screens and resets this state so the login path can run
 * again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Awake sets the static instance, so every static member below reads and writes the most recently
/// awoken UiManager and throws a null reference before one exists.
/// </summary>
public class UiManager : MonoBehaviour {

  public  List<InventoryItemModel> itemChoosen = new List<InventoryItemModel>();
  /// <summary>
  /// Starting overwrites entries 0 to 4 by index, so this list must already hold at least five
  /// entries from the scene; a shorter list throws there.
  /// </summary>
  public  List<GameObject> highlightedObject = new List<GameObject>();
  public  static UiManager instance;
  /// <summary>
  /// Set when InitiateUI takes the first-session path; ResetOnLogout clears it.
  /// </summary>
  public  static bool wasOpened = false;
  public  delegate void ClickBack();
  /// <summary>
  /// Raised by Update only when Escape gets past all of its popup checks; with no subscriber,
  /// Escape does nothing at that point.
  /// </summary>
  public  event ClickBack backClick;
  public  static bool isReqMatch = false;
  public  bool isUsingAssetBundle = false;
  public  bool isTutorialOn = false;
  public  bool nameExist = false;
  /// <summary>
  /// Chooses the path in InitiateUI: false loads a first session, true rebuilds after a logout.
  /// ResetOnLogout sets it and initiateLogin clears it once the rebuild is done.
  /// </summary>
  public  bool logOut = false;
  /// <summary>
  /// Area id that SetArea passes to GenerateArea.
  /// </summary>
  public  int areaChoosen = 0;
  public  GameObject mailNotification;
  public  GameObject dropDownNotification;
  public  GameObject achievementNotif, dailyQuestNotif;
  public  GameObject mainMenu;
  public  GameObject background;
  public  GameObject world;
  /// <summary>
  /// Dictionary key of the screen shown now; oldKey below holds the one before it, and the ShowUI
  /// overloads, ShowOldUI and ClearKey keep the two in step.
  /// </summary>
  private string keyBefore;
  /// <summary>
  /// Read from the ratepop preference in Starting; any value above zero makes SetRatePopUp(bool)
  /// keep the rate popup hidden.
  /// </summary>
  public int PopUpRateVal = 0;

  [SerializeField]
  private TextMeshProUGUI reportText;
  [SerializeField]
  public  Tutorial tutorial;
  [SerializeField]
  private Image reportImage;
  [SerializeField]
  private PopupUniversal popupUniversal;
  [SerializeField]
  private GameObject socialNotification;
  [SerializeField]
  private GameObject PopUpConn;
  [SerializeField]
  private GameObject PopUpUniversal;
  [SerializeField]
  private GameObject PopUpRate;
  [SerializeField]
  private GameObject screen;
  [SerializeField]
  private GameObject Loading;
  [SerializeField]
  private LocalNotification lNotif;
  /// <summary>
  /// Index 0 is the CommonUI transform and index 1 the ImportantUi transform, both set in Starting;
  /// the second argument of Register and RegisterRR picks between them.
  /// </summary>
  [SerializeField]
  private Transform[] parents;
  [SerializeField]
  private GameObject[] monsters;

  private string oldKey = string.Empty;
  private int indexBefore = -1;
  /// <summary>
  /// listObjects, listNameofObjects and dictionary are filled together by RegisterName and cleared
  /// together in ResetOnLogout, so every name in listNameofObjects is also a dictionary key.
  /// </summary>
  [SerializeField]
  private List<GameObject> listObjects = new List<GameObject>();
  [SerializeField]
  private List<string> listNameofObjects = new List<string>();

  [SerializeField]
  private TextMeshProUGUI textUserName, textStamina, textGems, textCoin;
  /// <summary>
  /// Team slots: ids holds box keys with -1 for an empty slot, idsMonster the matching monster ids,
  /// and boxModels the box entries; GetMonsters rebuilds all three.
  /// </summary>
  [SerializeField]
  private string[] idsMonster = new string[3];
  [SerializeField]
  private int[] ids = new int[3];
  /// <summary>
  /// Cleared in the deferred branch of MoveOnToTheNextDay.
  /// </summary>
  public bool validRatePop = false;
  private int oldIndex = -1;
  /// <summary>
  /// Tournament formation from the last T response; after a response it is an array, empty when the
  /// server gave none.
  /// </summary>
  [SerializeField]
  private int[] idsTournament = new int[0];
  private BoxModel[] boxModels = new BoxModel[3];
  /// <summary>
  /// canContinue is set true only by the IsGoToBattlePrep setter and consumed by
  /// SpawningLevelSelect, so each set of that property lets one waiting level-select spawn proceed.
  /// </summary>
  private bool fromPvp = false, unlockNewArea = false, toBattlePrep = false, canContinue = false;
  public  bool isLoaded = false;

  /// <summary>
  /// Maps prefab names, not the "(Clone)" names Unity gives instances, to the live screen objects;
  /// the first object registered under a name wins.
  /// </summary>
  private Dictionary<string, GameObject> dictionary = new Dictionary<string, GameObject>();
  private string[] prizesId;
  private List<int> indexMonsterHasUpgrade = new List<int>();
  /// <summary>
  /// Action run by the next ToHome; ToHome resets it to ToMainMenu after running it, so
  /// SetHomeAction redirects a single Home press.
  /// </summary>
  private UnityAction homeAction;

  /// <summary>
  /// These static accessors forward to the instance's fields; IsGoToBattlePrep's setter also
  /// releases one waiting SpawningLevelSelect.
  /// </summary>
  public  static List<int> IndexOfMonsterHasUp { get { return instance.indexMonsterHasUpgrade;} }
  public  static bool IsUnlockingArea { get{ return instance.unlockNewArea;} set{ instance.unlockNewArea = value;}}
  public  static bool IsGoToBattlePrep { get{ return instance.toBattlePrep;} set{ instance.toBattlePrep = value; instance.canContinue = true;}}
  public  static bool IsFromPvp { get{ return instance.fromPvp;} set{ instance.fromPvp = value;}}
  public  static string[] PrizeIds { get { return instance.prizesId;} set{ instance.prizesId = value;}}
  public  static BoxModel[] BoxModels { get { return instance.boxModels;}}
  public  static int[] BoxIdMonster { get { return instance.ids;}}
  public  static int[] BoxIdMonsterTournament { get { return instance.idsTournament;} set { instance.idsTournament = value;}}
  public  static string[] MonsterIds { get { return instance.idsMonster;}}
  public  int CountDownTime { get { return countDownTime; } }

  private MonsterModelList monsterList;
  private NetworkRequest mailRequest;

  private Image screenStart;

  [Header ("Battle UI GameObject")]
  [SerializeField]
  private GameObject battleUi;

  [Header ("Loading GameObject")]
  [SerializeField]
  private GameObject loading;

  [Header ("Held GameObject")]
  [SerializeField]
  private GameObject commonUi;
  public  GameObject Listener;

  public  TitleScreen titleScreen;

  [SerializeField]
  private GameObject line;

  [SerializeField]
  private GameObject cam;

  [SerializeField]
  private GameObject lagDimmer;

  [SerializeField]
  public GameObject newPanelLogin;

  public  GameObject LoadingNet     { get{ return Loading; }}
  public  GameObject CommonUI       { get{ return commonUi; }}
  public  GameObject Line           { get{ return line; }}
  public  GameObject Cam            { get{ return cam; }}
  public  GameObject LagDimmer      { get{ return lagDimmer; }}

  /// <summary>
  /// Target time written by TimerCount mode 0; mode 1 compares the clock against the separate day,
  /// hour, minute and second fields, which Starting and initiateLogin set to zero.
  /// </summary>
  [SerializeField]
  protected System.DateTime stampTime;
  [SerializeField]
  private int tempMinute;
  [SerializeField]
  private int monitor;
  [SerializeField]
  protected int stampHour, stampMinute, stampSecond, stampDay, stampMonth, stampYear, countDownTime;
  [SerializeField]
  private SpriteManager spManager;
  /// <summary>
  /// Seconds left in RequestHandler's countdown, reset to defaultTime on start and on cancel.
  /// </summary>
  [SerializeField]
  private float currentTime;
  /// <summary>
  /// initHandler keeps RequestHandler looping until it is cancelled; isLoading blocks the Escape
  /// handler in Update while the network overlay is up.
  /// </summary>
  [SerializeField]
  private bool initHandler, isLoading;
  [SerializeField]
  private UITextAutoSetup textAuto;
  /// <summary>
  /// Prefix for RegisterRR's progress text, set in InitiateUIObjects before LoadAllUI and not reset
  /// on logout.
  /// </summary>
  private string loadingUiTxt;

  /// <summary>
  /// Start value of RequestHandler's countdown, which subtracts 0.01 on each pass.
  /// </summary>
  [Header ("Request Handler")]
  [SerializeField]
  public  float defaultTime = 13f;

  public  void BattleUiControl(bool control){
    battleUi.SetActive (control);
  }

  public  void LoadingControl(bool control){
    loading.SetActive (control);
  }

  public  static bool eventLogin = false;
  private GameObjectLoader loader;
  private string quitTxt, noTxt, yesTxt;

  public  GameObject objectUsername;

  /// <summary>
  /// Key that EnableUI last hid, which other screens can read; it may be empty or a name with no
  /// registered screen.
  /// </summary>
  public  static string recentOpen;
  public  static bool dropDownOpen;
  public  static bool settingOpen;
  public  string listTips;
  public  bool isIapShowItemLess;
  private UserModel userMonster;
  private MonsterBox mbox;
  public  bool isLoadingObj;
  private int stateTuts;
  /// <summary>
  /// True while the connection-error popup is up; both ToLevelSelect coroutines exit at once while
  /// it is set.
  /// </summary>
  public  static bool reconAct;

  /// <summary>
  /// Runs before Starting: sets the instance, fills the three team slots with -1, caches the quit
  /// dialog texts used by Update and clears pending local notifications.
  /// </summary>
  private void Awake () {
    instance = this;
    monsterList = GameData.Instance.Monsters;
    System.Array.Resize(ref ids, 3);
    for (int i = 0; i < 3; i++) {
      ids[i] = -1;
    }

    quitTxt = DataLoader.LoadUIContent().Get("pop_QUIT").Content;
    noTxt = DataLoader.LoadUIContent().Get("txt_NO").Content;
    yesTxt = DataLoader.LoadUIContent().Get("txt_YES").Content;
    LocalNotificationAgasper.ClearNotifications();

    float width = Screen.width;
    float height = Screen.height;

    // Only a screen 1120 to 1145 pixels wide and 2430 to 2444 high sets the flag; Starting then
    // switches the canvas scaler and lowers the header line.
    if (width >= 1120 && width <= 1145 && height >= 2430 && height < 2445) {
      isXRes = true;
    }
  }

  /// <summary>
  /// Coroutine that looks up scene objects by name through GameObjectLoader and waits a fixed
  /// update between groups of lookups. LoadAllUI later reads parents, mainMenu and the popups
  /// assigned here.
  /// </summary>
  public IEnumerator Starting () {
    loader = GetComponent<GameObjectLoader>();
    spManager = SpriteManager.instance;
    textAuto = GetComponent<UITextAutoSetup>();
    cam = loader.Get("Camera");
    Loading = loader.Get("LoadingNetwork");
    PopUpUniversal = loader.Get("PopUpUniversal");
    popupUniversal = PopUpUniversal.GetComponent<PopupUniversal>();

    yield return new WaitForFixedUpdate();

    PopUpConn = loader.Get("PopUpConnectionError");
    PopUpRate = loader.Get("Popup Rate");

    yield return new WaitForFixedUpdate();

    newPanelLogin = loader.Get("NewPanelLogin");
    tutorial = loader.Get("Tutorial").GetComponent<Tutorial>();

    yield return new WaitForFixedUpdate();

    cpMenu = loader.Get("CrossPromotionMenu").GetComponent<CPMenu>();

    yield return new WaitForFixedUpdate();

    background = loader.Get("Background");

    yield return new WaitForFixedUpdate();

    mainMenu = loader.Get("Main Menu UI");
    achievementNotif = mainMenu.GetComponent<MainMenu>().achievementNotification;
    dailyQuestNotif = mainMenu.GetComponent<MainMenu>().dailyQuestNotification;
    socialNotification = mainMenu.GetComponent<MainMenu>().notificationDropDown;
    textUserName = mainMenu.GetComponent<MainMenu>().textUserName.GetComponent<TextMeshProUGUI>();

    yield return new WaitForFixedUpdate();

    // ImportantUi's GameObjectHolder is read by fixed slot: 0 and 1 are the dropdown and mail
    // badges, 2 the line, 3 the stamina text, 4 the coin text and 5 the gem text; slots 6 and 7
    // are read below.
    parents [1] = loader.Get ("ImportantUi").GetComponent<RectTransform> ();
    GameObjectHolder holder = loader.Get("ImportantUi").GetComponent<GameObjectHolder>();
    dropDownNotification = holder.GameObjects[0];
    mailNotification = holder.GameObjects[1];
    line = holder.GameObjects[2];
    textCoin = holder.GameObjects[4].GetComponent<TextMeshProUGUI>();
    textStamina = holder.GameObjects[3].GetComponent<TextMeshProUGUI>();
    textGems = holder.GameObjects[5].GetComponent<TextMeshProUGUI>();

    yield return new WaitForFixedUpdate();

    commonUi = loader.Get("CommonUI");
    parents [0] = commonUi.GetComponent<RectTransform> ();
    Listener = loader.Get ("Listener");

    objectUsername = loader.Get("CreateUsername");

    reportImage = loader.Get("NotificationFlag").GetComponent<Image>();
    reportText = loader.Get("NotificationFlag").GetComponentInChildren<TextMeshProUGUI>();
   
    yield return new WaitForFixedUpdate();

    // Entries 0 to 4 are replaced by index; ImportantUi slot 7 fills entry 1 and slot 6 fills
    // entry 2.
    highlightedObject[0] = mainMenu.GetComponent<MainMenu>()._Adventure;
    highlightedObject[1] = loader.Get ("ImportantUi").GetComponent<GameObjectHolder>().GameObjects[7];
    highlightedObject[2] = loader.Get ("ImportantUi").GetComponent<GameObjectHolder>().GameObjects[6];
    highlightedObject[3] = mainMenu.GetComponent<MainMenu>()._HeroMenu;
    highlightedObject[4] = mainMenu.GetComponent<MainMenu>()._MainInventory;

    if (Loading != null) {
      Loading.SetActive (false);
    }
    
    if(isUsingAssetBundle == true){
      AssetBundleManager.Initiate();
    }

    yield return new WaitForFixedUpdate();

    // A tempMinute of 3 makes StartCount run a 180-second countdown.
    indexBefore = -1;
    tempMinute = 3;
    yield return new WaitForFixedUpdate();
    PopUpRateVal = PlayerPrefs.GetInt("ratepop", 0);

    // With every stamp field at 0, TimerCount mode 1 finds now.Day above stampDay, because a day
    // of the month is never 0, and returns 5; CountDownRefresh then counts 5 down to -1 over six
    // one-second waits.
    stampYear = 0;
    stampMonth = 0;
    stampDay = 0;
    stampHour = 0;
    stampMinute = 0;
    stampSecond = 0;
    countDownTime = TimerCount(0, 1);

    StartCoroutine(CountDownRefresh());
    spManager.enabled = true;
    textAuto.enabled = true;
    cpMenu.Init();
    // NeverSleep keeps the device display from dimming on its own timeout.
    Screen.sleepTimeout = SleepTimeout.NeverSleep;

    // cf is the serialized ContentFitter, enabled only at this resolution; the header line is
    // moved 40 units down in local space.
    if(isXRes){
      cs = GetComponent<CanvasScaler>();
      cs.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
      cs.screenMatchMode = CanvasScaler.ScreenMatchMode.MatchWidthOrHeight;
      cf.enabled = true;

      RectTransform rect = line.GetComponent<RectTransform>();
      Vector2 temp = new Vector2(rect.localPosition.x, rect.localPosition.y-40);
      rect.localPosition = temp;
    }
    
    yield return true;
  }

  /// <summary>
  /// Copies the three team slots from the session's user model into ids, idsMonster and boxModels,
  /// looking up each slot key in the monster box. A blank user name or a box with fewer than three
  /// entries returns before the arrays are touched.
  /// </summary>
  public  void GetMonsters () {
    // check null
    	userMonster = SessionManager.CurrentSession.GetUserModel ();
      if (string.IsNullOrEmpty (userMonster.UserName)) {
        return;
      }

    	mbox = SessionManager.CurrentSession.GetMonsterBox ();
      // check monster monster
      if (mbox.List.Count < 3) {
        return;
      }

    	// The arrays are recreated, so an empty team slot reads -1 and has no boxModels entry.
    	ids = new int[] { -1, -1, -1 };
    	idsMonster = new string[3];
    	boxModels = new BoxModel[3];
      // save infos about monster into list
    	if (userMonster.Monster1 != -1) {
	    	ids [0] = userMonster.Monster1;
	    	idsMonster[0] = mbox.Get (userMonster.Monster1).MonsterId;
        boxModels[0] = mbox.Get(userMonster.Monster1);
    	}

    	if (userMonster.Monster2 != -1) {
	    	ids [1] = userMonster.Monster2;
	    	idsMonster[1] = mbox.Get (userMonster.Monster2).MonsterId;
        boxModels[1] = mbox.Get(userMonster.Monster2);
    	}

    	if (userMonster.Monster3 != -1) {
	    	ids [2] = userMonster.Monster3;
	    	idsMonster[2] = mbox.Get (userMonster.Monster3).MonsterId;
        boxModels[2] = mbox.Get(userMonster.Monster3);
    	}

      // The session objects are needed only while the slots are copied.
      userMonster = null;
      mbox = null;
  }

  /// <summary>
  /// On success, a non-null TourneyModel replaces idsTournament with its deserialized formation,
  /// and a null result then becomes an empty array. A null model or a failure leaves the previous
  /// value.
  /// </summary>
  public  void GetMonsterTournament () {
    NetworkRequest netReq = new NetworkRequest("T");
    netReq.OnSuccess += (r) => {
      TourneyModel tMod = (TourneyModel)r;
      if(tMod != null){
        tMod.DeserializeFormation();
        idsTournament = tMod.MonstersIndex;
      }
      if (idsTournament == null) {
        idsTournament = new int[0];
      }
    };
    netReq.OnFailure += (string message) => {
    };
    // The request is marked important before it is sent.
    NetworkManager.instance.AssignImportantRequest(netReq);
    NetworkManager.Instance.SendRequest (netReq);
  }

  public  void ActivateLogin () {
    newPanelLogin.SetActive (true);
  }

  /// <summary>
  /// Syncs time and flags object loading, then takes one of two paths chosen by logOut. Both are
  /// coroutines, so the caller returns before loading finishes.
  /// </summary>
  public void InitiateUI () {
    GameData.SyncTime ();
    isLoadingObj = true;

    if (logOut == false) {
      StartCoroutine (InitiateUIObjects ());
      wasOpened = true;
    } else {
      StartCoroutine (initiateLogin ());
    }
  }

  /// <summary>
  /// Rebuild path after ResetOnLogout: waits for UI text, reinstantiates every screen, sets up
  /// listeners and the user name, then shows the main menu and restarts the timers, ads and
  /// stamina.
  /// </summary>
  private IEnumerator initiateLogin () {
    // lNotif is pointed at the prefab asset so that LoadAllUI instantiates a fresh copy from it
    // through RegisterRR.
    GameObject go = Resources.Load<GameObject>("Prefabs/UI/LocalNotification/LocalNotification");
    lNotif = go.GetComponent<LocalNotification>();
    
    while (GameData.Instance.UIContent == null) {
      yield return null;
    }

    yield return StartCoroutine (LoadAllUI ());
    
    MS_UI.Instance.SetTextUI();
    GetComponent<FontManager>().SetupFont();

    // Listeners are registered in the background, one per fixed update, while this coroutine
    // continues.
    StartCoroutine (SetAllListener ());

    // Needs the PVP, Worldmap and Loading screens registered by LoadAllUI; a missing key throws
    // KeyNotFoundException.
    StartGame.GetPvpWorldClone (dictionary ["PVP"], dictionary ["Worldmap"], dictionary ["Loading"]);

    int tutorialState = SessionManager.CurrentSession.GetUserModel().TutorialState;

    yield return new WaitForFixedUpdate();

    background.SetActive (false);

    SetCurrency ();
    
    SessionManager.CurrentSession.GetUserModel().SerializeUnlock();

    // An unfinished tutorial resumes at its stored state; a finished one opens the news after 2
    // seconds.
    if(tutorialState != (int)TutorialState.Finish){
      isTutorialOn = true;
      tutorial.SetState (tutorialState);
      tutorial.gameObject.SetActive(true);
    } else {
      NewsManager.OpenNews(2f);
    }

    // Blocks here until a user name exists, which can mean waiting until the create-username panel
    // sets nameExist.
    yield return StartCoroutine(SetUserName());

    mainMenu.SetActive (true);
    mainMenu.GetComponent<MainMenu>().LogIn();

    MainMenu.instance.chatPanel.SetActive(false);

    yield return new WaitForFixedUpdate();

    yield return mainMenu.GetComponent<MainMenu>().InstantiateNewMomon();
    
    TitleScreen.instance.StartGame(1, GameData.Instance.UIContent.Get("txt_WELCOME").Content);

    // The stamps are zeroed again, so the countdown restarts at 5, as in Starting.
    stampYear = 0;
    stampMonth = 0;
    stampDay = 0;
    stampHour = 0;
    stampMinute = 0;
    stampSecond = 0;
    countDownTime = TimerCount(0,1);

    // Cleared only after the rebuild completes, so another InitiateUI during it would also take
    // the rebuild path.
    logOut = false;

    AdsManager.instance._Reset();

    StaminaTimer.RefreshStamina();
  }

  /// <summary>
  /// Registers the eight listener groups in a fixed order, one fixed update apart.
  /// </summary>
  public IEnumerator SetAllListener() {
    yield return new WaitForFixedUpdate();
    SetInboxListener ();
    yield return new WaitForFixedUpdate();
    SetInventoryListener ();
    yield return new WaitForFixedUpdate();
    SetDailyQuestListener ();
    yield return new WaitForFixedUpdate();
    SetStaminaListener ();
    yield return new WaitForFixedUpdate();
    SetFriendRequestListener ();
    yield return new WaitForFixedUpdate();
    SetChatListener ();
    yield return new WaitForFixedUpdate();
    SetFriendListener ();
    yield return new WaitForFixedUpdate();
    SetKickListener();
    yield return new WaitForFixedUpdate();
  }

  public static void ShowDailyLogin () {
    instance.ShowDailyLoginWeekly();
  }

  /// <summary>
  /// lNotif must already point at the instantiated notification, which LoadAllUI sets up.
  /// </summary>
  public void ShowLocalNotif(string message){
    lNotif.gameObject.SetActive(true);
    lNotif.ShowNotif(message);
  }

  /// <summary>
  /// Schedules a system notification under the fixed Constant.localNotifID. delaySec is converted
  /// to milliseconds, so 60 becomes 60000, and the int returned comes straight from
  /// LocalNotificationAgasper.
  /// </summary>
  public int ShowStaminaLocalNotif(long delaySec) {
    string title = GameData.Instance.UIContent.Get("txt_SYSTEM").Content;
    string message = GameData.Instance.UIContent.Get("txt_STAMINA_FULL").Content;
    return LocalNotificationAgasper.SendNotification(Constant.localNotifID, delaySec*1000, title, message, Color.black, true, true, true, "app_icon", null, "default", new LocalNotificationAgasper.Action[0]);
  }

  /// <summary>
  /// Clears nameExist, then either sets it at once for a non-empty user name or opens the
  /// create-username panel and polls each frame until other code sets nameExist to true.
  /// </summary>
  IEnumerator SetUserName () {
    nameExist = false;
    if(string.IsNullOrEmpty(SessionManager.CurrentSession.GetUserModel().UserName) || SessionManager.CurrentSession.GetUserModel().UserName.Length <= 0){
      NewLogin.instance.ShowCreateUsername();
    }else{
      nameExist = true;
    }

    while(nameExist == false){
      yield return null;
    }

    yield return new WaitForFixedUpdate();
  }

  /// <summary>
  /// First-session path: starts the finalizer without waiting for it, waits for all sprites, loads
  /// every screen and waits for a user name. It then shows the main menu, starts the listeners and
  /// the tournament request, and branches on tutorial state; isLoaded is set only at the very end.
  /// </summary>
  private IEnumerator InitiateUIObjects () {
    StartCoroutine (InitializerStart.instance.FinalizeAndStart ());
    yield return StartCoroutine(SpriteManager.instance.LoadAllSprite());
    if (PopUpConn != null) {
      // Moving the connection popup to the last sibling draws it above its siblings in the UI.
      PopUpConn.transform.SetAsLastSibling ();
    }

    // Must be set before LoadAllUI, whose RegisterRR call uses it as a progress prefix.
    loadingUiTxt = GameData.Instance.UIContent.Get("txt_LOADING_UI").Content;
    yield return StartCoroutine (LoadAllUI ());
    MS_UI.Instance.SetTextUI();
    GetComponent<FontManager>().SetupFont();
    yield return StartCoroutine (SetUserName());

    TitleScreen.instance.StartGame(1, GameData.Instance.UIContent.Get("txt_WELCOME").Content);
    
    ShowUI ("Main Menu UI");
    
    StartCoroutine (SetAllListener ());
    GetMonsterTournament();

    // With the tutorial finished, the shop is refreshed and either the weekly daily login opens,
    // on the first login of the day, or the news; otherwise the tutorial starts further down,
    // after the currency texts are filled.
    int tutorialState = SessionManager.CurrentSession.GetUserModel().TutorialState;
    if(tutorialState == (int)TutorialState.Finish){
      GameData.UpdateShop();
      if(SessionManager.CurrentSession.GetUserModel().FirstLoginOfTheDay){
        ShowDailyLoginWeekly();
      } else {
        NewsManager.OpenNews();
      }
    }

    yield return new WaitForFixedUpdate();

    if(background != null){
      background.SetActive (false);
    }

    SetCurrency ();

    // Ad error and close texts are copied into static AdsManager fields once UI text is loaded.
    AdsManager.maxErrorAdsTxt = GameData.Instance.UIContent.Get("pop_ERROR_MAX_ADS").Content;
    AdsManager.closeTxt = GameData.Instance.UIContent.Get("txt_CLOSE").Content;

    if(tutorialState != (int)TutorialState.Finish){
      isTutorialOn = true;
      tutorial.SetState (tutorialState);
      tutorial.gameObject.SetActive(true);
    }

    StaminaTimer.RefreshStamina();

    isLoaded = true;
  }

  /// <summary>
  /// Instantiates every non-null prefab of prefabUIs under parents[0], then of prefabImportantUIs
  /// under parents[1]. Title-screen progress advances by SpriteManager.BaseValue per prefab, with a
  /// frame and a fixed update around each one. Null slots are skipped without moving the progress.
  /// </summary>
  private IEnumerator LoadAllUI () {
    int theCount = prefabUIs.Length;
    int length = prefabImportantUIs.Length;

    AdsManager.instance.Setup();

    string loadingKey = GameData.Instance.UIContent.Get("txt_LOADING_OTHERS").Content;
    for (int i = 0; i < theCount; i++) {
      if (prefabUIs[i] == null) {
        continue;
      }

      SpriteManager.Counter += SpriteManager.BaseValue;
      TitleScreen.instance.ChangeLoadingState(SpriteManager.Counter, loadingKey + prefabUIs[i].name);

      yield return null;
      // Register never yields after instantiating, so it runs to completion here and the object is
      // in the dictionary before the next prefab.
      StartCoroutine (Register (prefabUIs [i], 0));
      yield return new WaitForFixedUpdate ();
    }

    for (int i = 0; i < length; i++) {
      if (prefabImportantUIs[i] == null) {
        continue;
      }

      SpriteManager.Counter += SpriteManager.BaseValue;
      TitleScreen.instance.ChangeLoadingState(SpriteManager.Counter, loadingKey + prefabImportantUIs[i].name);

      yield return null;
      StartCoroutine (Register (prefabImportantUIs [i], 1));
      yield return new WaitForFixedUpdate ();
    }

    // RegisterRR places the notification under parents[1] and returns the component on the new
    // instance, which replaces the reference held in lNotif.
    lNotif = RegisterRR<LocalNotification>(lNotif.gameObject, 1);

    // The main menu already exists in the scene, so it is registered under its own name without
    // being instantiated.
    RegisterName (mainMenu, mainMenu.name);

    StartCoroutine (ValidateAdventure ());

    Application.targetFrameRate = 30;

    // gsk holds a GuestStatus as an int, 0 when absent; Registered hides the binding button, which
    // needs PrefabSetting to have been registered above.
    GuestStatus gStatus = (GuestStatus)PlayerPrefs.GetInt("gsk");
    if(gStatus == GuestStatus.Registered){
      HideBindingAccountBtn();
    }

    yield return null;
  }

  /// <summary>
  /// Instantiates a prefab as a child of parents[indexArray] at that parent's position and
  /// rotation, registers it under the prefab's name and leaves it inactive; a name already in
  /// listNameofObjects makes it do nothing.
  /// </summary>
  public IEnumerator Register (GameObject objek, int indexArray) {
    if (listNameofObjects.Contains(objek.name)) {
      yield break;
    }

    GameObject go = Instantiate (objek, parents [indexArray].position, parents [indexArray].rotation, parents [indexArray]) as GameObject;
    RegisterName (go, objek.name);
    go.SetActive (false);
  }

  /// <summary>
  /// Same as Register, but it runs synchronously, posts a progress message and returns component T
  /// from the new instance; for a name already registered it returns T from the object passed in,
  /// not from the registered one.
  /// </summary>
  public T RegisterRR<T> (GameObject obj, int indexArray) {
    if (listNameofObjects.Contains(obj.name)) {
      return obj.GetComponent<T>();
    }

    GameObject go = Instantiate (obj, parents [indexArray].position, parents [indexArray].rotation, parents [indexArray]) as GameObject;

    TitleScreen.instance.ChangeLoadingMenu(1, loadingUiTxt + obj.name);
    RegisterName (go, obj.name);
    go.SetActive (false);

    return go.GetComponent<T>();
  }

  /// <summary>
  /// The first registration of a name wins; later objects with the same name are left out of all
  /// three collections.
  /// </summary>
  void RegisterName (GameObject objek, string nameObjek) {
    if (dictionary.ContainsKey (nameObjek)) {
      return;
    }

    dictionary.Add (nameObjek, objek);
    listObjects.Add (objek);
    listNameofObjects.Add (nameObjek);
  }

  /// <summary>
  /// Switches screens by key. The third-party ad hook runs on every call, even for the current
  /// screen, before an unchanged key returns. For a registered key, leaving PvpTournament plays BGM
  /// 0 and entering it plays BGM 3 with a select sound; the keys then shift and EnableUI runs.
  /// </summary>
  public void ShowUI (string namaObjek) {
    PRIRONOR.ThirdParty.ThirdParty.Instance.ShowAdsForMod();
    if (namaObjek == keyBefore) {
      return;
    }
    
    if (dictionary.ContainsKey (namaObjek)) {
      if(keyBefore == "PvpTournament"){
        AudioManager.PlayingBGM(0);
      }else if(namaObjek == "PvpTournament"){
        AudioManager.PlayingBGM(3);
        AudioManager.instance.PlayUISFX(UISFX.SELECT);
      }
      
      oldKey = keyBefore;
      keyBefore = namaObjek;
      StartCoroutine (EnableUI (dictionary [namaObjek]));
    } else {
      HelpManager.Reset();
      oldKey = keyBefore;
      keyBefore = namaObjek;

      if (dictionary != null) {
        if (dictionary.ContainsKey ("Main Menu UI")) {
          StartCoroutine (EnableUI (dictionary ["Main Menu UI"]));
        }
      }
    }
  }

  // On Btn click
  public  void ClickAdventure () {
    ShowUI ("Adventure");
  }

  public  void ClickInventory () {
    ShowUI ("Inventory");
  }

  public  void ClickSummon () {
    ShowUI ("GachaSummon");
  }

  public  void ClickEvent () {
    ShowUI ("Event");
  }

  public  void ClickHeroMenu () {
    ShowUI ("HeroMenu");
  }

  public  void ClickStoreDirect () {
    OpenShopDirectly ("Main Menu UI");
  }

  public  void ClickDailyLogin () {
    ShowUI ("Daily Login Monthly");
  }

  public  void ClickEncyClopedia () {
    ShowUI ("Encyclopedia");
  }

  public  void ClickSocial () {
    ShowUI ("Social");
  }

  public  void ClickQuest () {
    ShowUI ("Daily Quest");
  }

  /// <summary>
  /// Hides the monster container, shows the requested object, then hides the previous screen and
  /// records its key in recentOpen. For an IUIObject it runs LoadSelf once per object and
  /// OnEnableUI on every show.
  /// </summary>
  private IEnumerator EnableUI (GameObject requestedObject) {
    MonsterSpawner.GetMonsterContainer.SetActive (false);
    requestedObject.SetActive (true);

    // An empty or unregistered oldKey, as left by ClearKey or an unknown ShowUI name, is
    // skipped.
    if (!string.IsNullOrEmpty(oldKey) && dictionary.ContainsKey(oldKey)) {
      dictionary [oldKey].SetActive (false);
    }

    recentOpen = oldKey;

    // alreadyLoaded is set only after LoadSelf finishes.
    IUIObject uiObject = requestedObject.GetComponent<IUIObject>();
    if(uiObject != null) {
      if(!uiObject.alreadyLoaded) {
        LoadingNetwork.IsNotConnecting = true;
        yield return StartCoroutine(uiObject.LoadSelf());
        uiObject.alreadyLoaded = true;
      }
      uiObject.OnEnableUI();
    } else {
      yield return new WaitForFixedUpdate();
    }
  }

  /// <summary>
  /// Delayed variant for registered keys only: the help reset, the key shift and the hiding of the
  /// monster container happen at once, while the screen switch waits delay seconds. No ad hook or
  /// music change runs here.
  /// </summary>
  public  void ShowUI (string namaObjek, float delay) {
    if (namaObjek == keyBefore) {
      return;
    }

    if (dictionary.ContainsKey (namaObjek)) {
      HelpManager.Reset();
      oldKey = keyBefore;
      keyBefore = namaObjek;
      MonsterSpawner.GetMonsterContainer.SetActive (false);
      StartCoroutine (EnableUI (dictionary [namaObjek], oldKey, delay));
    }
  }

  /// <summary>
  /// Throws KeyNotFoundException for an unregistered name; GetUIObject is the form that returns
  /// null.
  /// </summary>
  public  GameObject GetObjFromDict (string namaObject) {
    return dictionary [namaObject];
  }

  /// <summary>
  /// Only activates the object; the keys, the previous screen and the IUIObject hooks are left as
  /// they are.
  /// </summary>
  public void SimplyShowUI(string objName){
    dictionary[objName].SetActive(true);
  }

  /// <summary>
  /// The inner EnableUI hides whatever oldKey holds when the wait ends, which a ShowUI call during
  /// the delay may already have changed.
  /// </summary>
  private IEnumerator EnableUI (GameObject objek, string oldKeyy, float delay) {
    yield return new WaitForSeconds (delay);
    StartCoroutine (EnableUI (objek));
  }

  public  GameObject GetUIObject (string namaObjek) {
    if (dictionary.ContainsKey (namaObjek)) {
      return dictionary [namaObjek];
    }

    return null;
  }

  /// <summary>
  /// Returns to the previous screen by toggling objects directly and exchanging keyBefore and
  /// oldKey, so two calls in a row end where they began. oldKey must name a registered screen, and
  /// no IUIObject hooks run.
  /// </summary>
  public  void ShowOldUI () {
    MonsterSpawner.GetMonsterContainer.SetActive (false);

    if (keyBefore != null && keyBefore != string.Empty) {
      dictionary [keyBefore].SetActive (false);
    } else {
      dictionary ["Main Menu UI"].SetActive (false);
    }

    string tempKey = keyBefore;
    dictionary [oldKey].SetActive (true);
    keyBefore = oldKey;
    oldKey = tempKey;
  }

  /// <summary>
  /// With both keys empty, the next ShowUI has no previous screen to hide and ShowInbox records no
  /// mail origin.
  /// </summary>
  public  void ClearKey () {
    oldKey = string.Empty;
    keyBefore = string.Empty;
  }
    
  // SET USER
  public  void SetCurrency () {
    // Header texts come from the session: coin, gem and user name here, then stamina through
    // SetStamina, all written to the text components Starting took from ImportantUi and the main
    // menu.
    textCoin.text = SessionManager.CurrentSession.GetCoin().ToString();
    textGems.text = SessionManager.CurrentSession.GetGem().ToString();
    textUserName.text = SessionManager.CurrentSession.GetUserModel().UserName;
    SetStamina();
  }

  public  static string GetUsername{
    // Returns the displayed header text, which matches the session name only after SetCurrency has
    // run.
    get{return instance.textUserName.text;}
  }

	public  void SetStamina () {
    textStamina.text = SessionManager.CurrentSession.GetUserModel().Stamina.ToString();
  }

  /// <summary>
  /// Unlike HideLoadingNetwork, this does not check Loading for null.
  /// </summary>
  public  void ShowLoadingNetwork () {
    Loading.SetActive (true);
    isLoading = true;
  }

  public  void HideLoadingNetwork () {
    if (Loading == null) {
      return;
    }
    Loading.SetActive (false);
    isLoading = false;
  }

  /// <summary>
  /// Null callbacks are replaced by the empty DefaultUnityAction; this form calls
  /// SetPopupUniversal, while the overload with spr calls SetPopupLimited.
  /// </summary>
  public  void TwoOptionPopup (string msg, string leftLabel, UnityAction leftFunc, string rightLabel, UnityAction rightFunc) {
    if (leftFunc == null) {
      leftFunc = DefaultUnityAction;
    }

    if (rightFunc == null) {
      rightFunc = DefaultUnityAction;
    }

    popupUniversal.gameObject.SetActive (true);
    popupUniversal.SetPopupUniversal (msg, leftLabel, leftFunc, rightLabel, rightFunc);
  }

  public  void TwoOptionPopup(string msg, string leftLabel, UnityAction leftFunc, string rightLabel, UnityAction rightFunc, string spr){
    if (leftFunc == null) {
      leftFunc = DefaultUnityAction;
    }

    if (rightFunc == null) {
      rightFunc = DefaultUnityAction;
    }

    popupUniversal.gameObject.SetActive (true);
    popupUniversal.SetPopupLimited (msg, leftLabel, leftFunc, rightLabel, rightFunc, spr);
  }

  public  void OneOptionPopup (string msg, string midLabel, UnityAction midFunc = null) {
    if (midFunc == null) {
      midFunc = DefaultUnityAction;
    }

    // PopUpUniversal is the object Starting took popupUniversal from, so both refer to the same
    // popup.
    PopUpUniversal.SetActive (true);
    popupUniversal.SetPopupUniversal (msg, midLabel, midFunc);
  }

  public  void NoOptionPopup (string msg) {
    PopUpUniversal.SetActive (true);
    popupUniversal.SetPopupUniversal (msg);
  }

  /// <summary>
  /// Each call adds one to countRate, which MoveOnToTheNextDay resets to 0. A true state is shown
  /// only while PopUpRateVal is 0 or less and countRate has not passed limitRate: with limitRate 1,
  /// the first call after a reset can show the popup and the second and later calls hide it. False
  /// always hides it.
  /// </summary>
  public  void SetRatePopUp (bool state) {
    countRate++;
    var becameTrue = state;

    bool rateAlreadyClicked = PopUpRateVal > 0 ? true : false;
    bool isRateValid = countRate > limitRate;



    if (rateAlreadyClicked) {
      if (becameTrue) {
        becameTrue = false;
      }
      PopUpRate.SetActive (becameTrue);
    } else {
      if (isRateValid) {
        if (becameTrue) {
          becameTrue = false;
        }
  
        PopUpRate.SetActive (becameTrue);
      }else {
        PopUpRate.SetActive (becameTrue);
      }
    }
  }

  /// <summary>
  /// A value of 1 or more shows the rate popup regardless of the counters; 0 or less hides it.
  /// </summary>
  public  void SetRatePopUp (int val) {
    bool val2 = val >= 1 ? true : false;
    PopUpRate.SetActive (val2);
  }

  public  void OpenCrossPromotionMenu(){
    cpMenu.OpenMenu();
  }

  public  void CloseCrossPromotionMenu(){
    cpMenu.CloseMenu();
  }

  /// <summary>
  /// reconAct set here pauses level-select spawning until HideConnectionErrorPopup clears it.
  /// </summary>
  public  void ShowConnectionErrorPopup () {
    PopUpConn.SetActive (true);
    reconAct = true;
    // Wherever the popup is shown, its retry connects and logs in.
    Button retry = PopUpConn.GetComponentInChildren<Button>();
    // Clearing first stops repeated calls from stacking retry handlers; RemoveAllListeners leaves
    // listeners set in the Inspector in place.
    retry.onClick.RemoveAllListeners();
    retry.onClick.AddListener(NetworkManager.Initialize);
  }

  public  void HideConnectionErrorPopup () {
    PopUpConn.SetActive (false);
    reconAct = false;
  }

  public  void HidePopup () {
    popupUniversal.ClosePopup ();
  }

  public  void DefaultUnityAction () {
  }

  /// <summary>
  /// Runs the current home action once and then resets it to ToMainMenu, so an action set through
  /// SetHomeAction handles exactly one Home press; with no action yet, it installs ToMainMenu and
  /// runs it.
  /// </summary>
  public  void ToHome () {
    HelpManager.Reset();
    NewsManager.CloseNews();
    if (homeAction != null) {
      homeAction();
      ResetHomeAction ();
    }else {
      homeAction = ToMainMenu;
      ToMainMenu ();
    }
  }

  public  static void ResetHomeAction () {
    instance.homeAction = instance.ToMainMenu;
  }

  public  static UnityAction GetCurrentHomeAction {
    get { return instance.homeAction; }
  }

  private void ToMainMenu () {
    ShowUI ("Main Menu UI");
  }

  public  static void SetHomeAction (UnityAction action) {
    instance.homeAction = action;
  }

  /// <summary>
  /// Toggles objects only; keyBefore still names whatever screen ShowUI opened last.
  /// </summary>
  public  void HideObject (GameObject objectToBeHidden) {
    mainMenu.SetActive(true);
    objectToBeHidden.SetActive (false);
  }

  /// <summary>
  /// Opens mail unless it is already open, or an active hero or tournament formation screen refuses
  /// to be left; the screen left behind is stored as the mail origin.
  /// </summary>
  public  void ShowInbox () {
    NewsManager.CloseNews();
    if(MailManager.instance.gameObject.activeSelf){
      return;
    }

    if(HeroMenu.instance != null){
      if(HeroMenu.instance.gameObject.activeInHierarchy && !HeroMenu.IsFormationValid()){
        return;
      }
    }

    if(HeroMenuTournament.instance != null){
      if(HeroMenuTournament.instance.gameObject.activeInHierarchy && !HeroMenuTournament.instance.CheckFormation("Mail")){
        return;
      }
    }

  	WorldMap.SetDraggable (false);

    // An empty key, or Mail itself, leaves the stored origin unchanged.
    if (keyBefore != string.Empty && keyBefore != "Mail") {
      MailManager.instance.origin = keyBefore;
    }

    ShowUI ("Mail");
  }

  /// <summary>
  /// Opens settings over the current screen by activating PrefabSetting directly, so neither key
  /// changes.
  /// </summary>
  public  void ShowSettings () {
    HelpManager.Reset();
  	WorldMap.SetDraggable (false);
    NewsManager.CloseNews();
    dictionary["PrefabSetting"].SetActive(true);
  }

  public  void CloseSetting() {
    dictionary["PrefabSetting"].GetComponent<Setting>().Close();
  }

  public  void HideBindingAccountBtn() {
    dictionary["PrefabSetting"].GetComponent<Setting>().HideBindingBtn();
  }

  /// <summary>
  /// The language menu and settings swap visibility; HideLang restores the settings panel.
  /// </summary>
  public  void ShowLang () { 
    dictionary["LanguageMenu"].SetActive(true);
    dictionary["PrefabSetting"].SetActive(false);
  }

  public  void HideLang () {
    dictionary["LanguageMenu"].SetActive(false);
    dictionary["PrefabSetting"].SetActive(true);
  }

  /// <summary>
  /// Uses the same formation guards as ShowInbox, then opens Credits and passes oldKey, which after
  /// the switch names the screen that was open, to CreditsManager as its target.
  /// </summary>
  public  void ShowCredits () {
    if(HeroMenu.instance != null){
      if(HeroMenu.instance.gameObject.activeInHierarchy && !HeroMenu.IsFormationValid()){
        return;
      }
    }

    if(HeroMenuTournament.instance != null){
      if(HeroMenuTournament.instance.gameObject.activeInHierarchy && !HeroMenuTournament.instance.CheckFormation("Mail")){
        return;
      }
    }

    HelpManager.Reset();
  	WorldMap.SetDraggable(false);
    NewsManager.CloseNews();
    ShowUI("Credits");
    CreditsManager.SetTarget = oldKey;
  }

  /// <summary>
  /// Closes the inventory item popup, steps back, shows the loading overlay and the Adventure
  /// screen, then opens the map popup through GenerateArea.
  /// </summary>
  public  void SetArea () {
    InventoryUI.Instance.CloseItemInfoPopup();
    InventoryUI.Instance.Back();
    ShowLoadingNetwork ();
    ShowUI ("Adventure");

    StartCoroutine (GenerateArea (areaChoosen));
  }

  /// <summary>
  /// While an area is unlocking, the overlay stays hidden, but isLoading is still set, so Escape is
  /// blocked either way.
  /// </summary>
  public  static void SetLoadingOn () {
    if (instance.unlockNewArea == false) {
      instance.Loading.SetActive (true);
    }
    instance.isLoading = true;
  }

  public  static void SetLoadingOff () {
    instance.Loading.SetActive (false);
    instance.isLoading = false;
  }

  /// <summary>
  /// Collects all Node objects, waits half a second, then calls EnablePopUp2 with 0.
  /// </summary>
  IEnumerator GenerateArea (int areaId) {
    Node[] n = FindObjectsOfType<Node> ();

    yield return new WaitForSeconds (0.5f);

    Node node = null;
    foreach (Node x in n) {
      if (x.areaId == areaId) {
        node = x;
      }
    }

    MapManager.instance.EnablePopUp2 (0);
  }

  /// <summary>
  /// Listener for u messages: depending on ActionID it moves a pending friend into the friend list
  /// or removes an entry from the request, pending or friend list. It then refreshes the social UI
  /// with the same ActionID, including ids not handled above.
  /// </summary>
  public  void SetFriendListener () {
		NetworkRequest netReq = new NetworkRequest("u");
		netReq.OnSuccess += (m) => {
			FriendActionModel model = (FriendActionModel)m;
			// add friends and remove pending in sender
			if(model.ActionID == 3){
				//add friend and remove pending from sender
				FriendModel pending = SessionManager.CurrentSession.FriendPendingList.GetFriend(model.UserId);
				SessionManager.CurrentSession.FriendList.AddFriend(pending);
				SessionManager.CurrentSession.FriendPendingList.RemoveFriend(pending);
			}else if(model.ActionID == 5){ // remove request
				FriendModel friend = SessionManager.CurrentSession.FriendRequestList.GetFriend(model.UserId);
				SessionManager.CurrentSession.FriendRequestList.RemoveFriend(friend);
			}else if(model.ActionID == 4){ // decline friend
				FriendModel friend = SessionManager.CurrentSession.FriendPendingList.GetFriend(model.UserId);
				SessionManager.CurrentSession.FriendPendingList.RemoveFriend(friend);
			}else if(model.ActionID == 2){ // remove friends
				FriendModel friend = SessionManager.CurrentSession.FriendList.GetFriend(model.UserId);
				SessionManager.CurrentSession.FriendList.RemoveFriend(friend);
			}

			SocialManager.Instance.UpdateSocUI(model.ActionID);
		};

		// Failures are only written to the error log.
		netReq.OnFailure += (message) => {
			Debug.LogError(message);
		};

		NetworkManager.Instance.AddRequestListener (netReq);
	}
	
	/// <summary>
	/// The new request is stored in the session and the social UI is refreshed with 1; the request
	/// badges light up unless the Social screen is active and on its REQUEST tab.
	/// </summary>
	public  void SetFriendRequestListener () {
		NetworkRequest netReq = new NetworkRequest("U");
		netReq.OnSuccess += (m) => {
			FriendModel model = (FriendModel)m;
			SessionManager.CurrentSession.FriendRequestList.AddFriend(model);
			SocialManager.Instance.UpdateSocUI(1);
			if(SocialManager.Instance.currentCategory != SocialTabCategory.REQUEST){
				EnableSocReqNotification();
				return;
			}else{
        if(!SocialManager.Instance.gameObject.activeSelf){
          EnableSocReqNotification();
        }
      }
		};

		netReq.OnFailure += (message) => {
		};

		NetworkManager.Instance.AddRequestListener (netReq);
	}
  
  /// <summary>
  /// Two listeners: ab applies each transaction to the session, and ac disables the monthly offer
  /// for any state of 0 or above, unboxing the result as an int.
  /// </summary>
  public  void SetInventoryListener () {
    NetworkRequest netReq = new NetworkRequest("ab");
    netReq.OnSuccess += (res) => {
      TransactionModel tModel = (TransactionModel)res;
      SessionManager.CurrentSession.DoTransaction(tModel);
    };
    netReq.OnFailure += (message) => {
    };

    NetworkManager.Instance.AddRequestListener(netReq);

    NetworkRequest ping = new NetworkRequest("ac");
    ping.OnSuccess += (res) => {
      int state = (int)res;
      if(state > -1){
        ShopManager.instance.DisableMonthlyIAPFromPBM();
      }
    };

    ping.OnFailure += (message) => {
    };

    NetworkManager.Instance.AddRequestListener(ping);
  }

	/// <summary>
	/// Each 3 message replaces the session inbox. Badges light up only while the mail screen is
	/// inactive, and the mail list refreshes whenever MailManager exists. The request is kept in
	/// mailRequest, which SetAchievementListener also writes.
	/// </summary>
	public  void SetInboxListener () {
		mailRequest = new NetworkRequest("3");
		mailRequest.OnSuccess += (m) => {
			// reset mail
			SessionManager.CurrentSession.NewInbox((InboxModelList)m);
			// check if mail open
			if(MailManager.instance != null){
				if(!MailManager.instance.gameObject.activeSelf){
					mailNotification.SetActive(true);
					dropDownNotification.SetActive(true);
        }
				MailManager.instance.SetMail();
			}
		};

		NetworkManager.Instance.AddRequestListener (mailRequest);
	}

  /// <summary>
  /// When the static instance is null, the first BroadcastMessageManager under this object is used;
  /// GetComponentInChildren skips inactive objects by default.
  /// </summary>
  public void SetBroadcastMessage(BroadcastMessageModel model) {
    if(BroadcastMessageManager.instance != null) {
      BroadcastMessageManager.instance.SetMessage(model);
    } else {
      GetComponentInChildren<BroadcastMessageManager>().SetMessage(model);
    }
  }

	/// <summary>
	/// The achievement badge follows only the achievement in this message: Claimable shows it and
	/// any other status hides it.
	/// </summary>
	public  void SetAchievementListener () {
		mailRequest = new NetworkRequest("v");
		mailRequest.OnSuccess += (m) => {
			AchievementUpdateModel model = (AchievementUpdateModel)m;
			// update achievement
			SessionManager.CurrentSession.UpdateAchievement(model);
			// start the flag if claimable

			if(SessionManager.CurrentSession.GetAchievement(model.AchievementId) == AchievementStat.Claimable){
				achievementNotif.SetActive(true);
			}else{
				achievementNotif.SetActive(false);
			}
		};

		mailRequest.OnFailure += (message) => {
		};

		NetworkManager.Instance.AddRequestListener (mailRequest);
	}

	public  void SetChatListener () {
		NetworkRequest netReq = new NetworkRequest("O");
		netReq.OnSuccess += (res) => {
			// save data
			ChatModel model = (ChatModel)res;
			ChatManager.SetupChat(model);
			// set text in main menu with character limiter
			string original = model.Name + ": " + model.Message;
			string mess = string.Empty;
			// Lines longer than 25 characters keep the first 22 and gain three dots, so a
			// 31-character line ends up exactly 25 long; a line of 25 or fewer is shown whole.
			if(original.Length > 25) {
				mess = original.Remove(22);
				mess = mess.Insert(22,"...");
			} else {
				mess = original;
			}
			MainMenu.SetTextChat(mess);
    };
    netReq.OnFailure += (message) => {
    };
    // add listener
    NetworkManager.Instance.AddRequestListener(netReq);
	}
  
  /// <summary>
  /// State 1 shows the kick popup and 2 the double-login popup; other values do nothing.
  /// </summary>
  public void SetKickListener() {
    NetworkRequest netReq = new NetworkRequest("kick");
    netReq.OnSuccess += (res) => {
      int state = (int)res;

      if(state == 1){
        ExpirePopup.ShowKick();
      }else if(state == 2){
        ExpirePopup.ShowDoubleLogin();
      }
    };

    netReq.OnFailure += (message) => {
    };

    NetworkManager.Instance.AddRequestListener(netReq);
  }
    
  /// <summary>
  /// Reads the int S from the SmartFoxServer SFSObject into the session's stamina and refreshes the
  /// header text; no failure handler is attached.
  /// </summary>
  public  void SetStaminaListener () {
		NetworkRequest netReq = new NetworkRequest("S");
		netReq.OnSuccess += (m) => {
			SessionManager.CurrentSession.GetUserModel().Stamina = ((Sfs2X.Entities.Data.SFSObject)m).GetInt("S");
			instance.SetStamina();
		};
		
		NetworkManager.Instance.AddRequestListener (netReq);
	}

  /// <summary>
  /// Every Q message lights the daily quest badge before the status text is handed to the session.
  /// </summary>
  public  void SetDailyQuestListener () {
    NetworkRequest netReq = new NetworkRequest("Q");
    netReq.OnSuccess += (m) => {
      dailyQuestNotif.SetActive(true);
      SessionManager.CurrentSession.UpdateQuestStatus(((Sfs2X.Entities.Data.SFSObject)m).GetText("Q"));
    };

    netReq.OnFailure += (message) => {
    };

    NetworkManager.Instance.AddRequestListener (netReq);
  }

	// Setting for Daily login
  public  void ShowDailyLoginWeekly () {
    // Opening the weekly or event login also lights the mail and dropdown badges.
    ShowUI ("Daily Login Weekly");
    mailNotification.SetActive (true);
    dropDownNotification.SetActive (true);
  }

  public  void ShowEventLogin () {
    ShowUI ("LoginEvent");
    mailNotification.SetActive (true);
    dropDownNotification.SetActive (true);
  }

  /// <summary>
  /// colorMode 0, 1 and 2 tint the flag white, yellow and cyan; any other value keeps the last
  /// tint. A new message restarts the animation from an empty fill instead of queueing.
  /// </summary>
  public void ShowReport(string msg, int colorMode = 0){
    switch(colorMode){
      case 0:
        reportImage.color = Color.white;
        break;
      case 1:
        reportImage.color = Color.yellow;
        break;
      case 2:
        reportImage.color = Color.cyan;
        break;
    }
    reportText.text = msg;
    if(isAnimateReport == false){
      ReportRoutine = StartCoroutine(AnimateReport());
      isAnimateReport = true;
    }else{
      StopCoroutine(ReportRoutine);
      ReportRoutine = StartCoroutine(AnimateReport());
    }
  }

  /// <summary>
  /// True from the first ShowReport until an AnimateReport run finishes; a restart keeps it true.
  /// </summary>
  protected bool isAnimateReport = false;
  Coroutine ReportRoutine;

  /// <summary>
  /// Fills toward 1 by 20% of the remaining gap per frame until the fill reaches 0.98, which takes
  /// 18 frames from 0 (1 - 0.8^18 is about 0.982). It holds for 0.8 seconds, then empties by 40%
  /// per frame until the fill is at most 0.02, about 8 frames, so it stops at those thresholds
  /// rather than at exactly 1 or 0.
  /// </summary>
  IEnumerator AnimateReport(){
    reportImage.fillAmount = 0;
    while(reportImage.fillAmount < 0.98f){
      reportImage.fillAmount = Mathf.Lerp(reportImage.fillAmount, 1, 0.2f);
      yield return null;
    }

    yield return new WaitForSeconds(0.8f);

    while(reportImage.fillAmount > 0.02f){
      reportImage.fillAmount = Mathf.Lerp(reportImage.fillAmount, 0, 0.4f);
      yield return null;
    }
    isAnimateReport = false;
  }
  
	/// <summary>
	/// Unless the shop is already open, this hides the current screen itself and records it as the
	/// shop origin; keyBefore must be a registered key here.
	/// </summary>
	public  void OpenShopDirectly(string origin) {
    if(keyBefore != "Shop"){
      dictionary[keyBefore].SetActive(false);
      ShopManager.instance.origin = keyBefore;
      
	  }

    HelpManager.Reset();

		ShopManager.instance.ResetCurrentShopType();
    instance.ShowUI ("Shop");
	}

	public  static void GetWorld (GameObject obj) {
		UiManager.instance.world = obj;
	}
  
  /// <summary>
  /// Fades the screen image to transparent and then deactivates it.
  /// </summary>
  public  static void DisableScreen (){
    instance.Fading(2,instance.screen.GetComponent<Image>(),instance.screen);
  }

  /// <summary>
  /// choose 1 fades in and 2 fades out; any other value starts nothing.
  /// </summary>
  private void Fading(int choose, Image img, GameObject obj){
		switch(choose){
			case 1: StartCoroutine (FadeIn (img));
				break;
			case 2: StartCoroutine (FadeOut (img, obj));
				break;
		}
	}

	/// <summary>
	/// Both fades use CrossFadeAlpha in scaled time; FadeOut deactivates the object 0.2 seconds
	/// after its 0.5-second fade begins.
	/// </summary>
	private IEnumerator FadeIn(Image image){
		yield return new WaitForSeconds (0.2f);
		image.CrossFadeAlpha (1f, 0.3f, false);
	}
	
	private IEnumerator FadeOut(Image image, GameObject obj){
		yield return new WaitForSeconds (0.1f);
		image.CrossFadeAlpha (0f, 0.5f, false);
		yield return new WaitForSeconds (0.2f);
		obj.SetActive (false);
	}

  /// <summary>
  /// Hands the main menu to StartGame, then, a fixed update later, the PVP, Worldmap and Loading
  /// screens; these keys must be registered by then.
  /// </summary>
  private IEnumerator ValidateAdventure () {
    yield return null;

    StartGame.GetMainMenu(mainMenu);

    yield return new WaitForFixedUpdate ();

    StartGame.GetPvpWorldClone (dictionary ["PVP"], dictionary ["Worldmap"], dictionary ["Loading"]);
  }

  /// <summary>
  /// Timeout for a pending request: counts currentTime down from defaultTime by 0.01 per pass,
  /// which is 1300 passes for the default 13. Each WaitForSeconds(0.01) ends no sooner than the
  /// next frame, so the real wait depends on frame rate. On expiry it hides the overlay, backs out
  /// of PvP matching and stops itself.
  /// </summary>
  IEnumerator RequestHandler () {
    // handle if server not responding goes here
    currentTime = defaultTime;
    initHandler = true;

    while (initHandler == true) {
      currentTime -= 0.01f; 
      if (currentTime < 0f) {
        HideLoadingNetwork();
        WhileWaitOnMatch();
        CancelRequestHandler();
      }
      yield return new WaitForSeconds (0.01f);
    }
  }

  public  void StartRequestHandler () {
    StartCoroutine (RequestHandler ());
  }

  /// <summary>
  /// Also stops a running RequestHandler at its next pass by clearing initHandler.
  /// </summary>
  public  void CancelRequestHandler () {
    currentTime = defaultTime;
    initHandler = false;
  }

  /// <summary>
  /// The social badge in the main menu and the one inside the social screen are always switched
  /// together.
  /// </summary>
  public  void DisableSocReqNotification(){
    socialNotification.SetActive(false);
    SocialManager.Instance.reqNotification.SetActive(false);
  }
  
  public  void EnableSocReqNotification(){
    socialNotification.SetActive(true);
    SocialManager.Instance.reqNotification.SetActive(true);
  }

  /// <summary>
  /// Leaves the PvP screen only when the wait started from PvP.
  /// </summary>
  public  void WhileWaitOnMatch () {
    if(IsFromPvp){
      PVP.instance.Back();
    }
  }

  /// <summary>
  /// Day rollover. With the main menu active, it advances the session day, refreshes the weekly and
  /// monthly logins, daily quests and shop, wipes the stage reward prefs and resets the rate
  /// counter; otherwise WaitForMainMenu calls this again later. The tournament reset and reload run
  /// in both branches, so the deferred path runs them once now and again on the retry.
  /// </summary>
  public void MoveOnToTheNextDay () {
    
    if(mainMenu.activeSelf == true){
      SessionManager.CurrentSession.SetToTheNextDay();
      ShowDailyLoginWeekly();
      DailyLoginWeeklyManager.instance.SetDailyLogin(SessionManager.CurrentSession.GetUserModel().LoginStreak);
      if(DailyQuest.instance != null){
        StartCoroutine(DailyQuest.instance.SetDailyQuest());
      } else { // if is not init until the day changes 
        StartCoroutine(WaitForDailyQuest());
      }
      GameData.UpdateShop();
      WipeStageRewardsData();
      countRate = 0;
      StartCoroutine(DailyLoginMonthlyManager.instance.SetDailyLogin(SessionManager.CurrentSession.GetUserModel().LoginStreak));
    } else { // handle the change, because still doing stuffs, wait then change the day
      StartCoroutine(WaitForMainMenu());
      validRatePop = false;
    }
    
    PvpTournamentRegister.ResetTournament();
    GetMonsterTournament();
  }

  /// <summary>
  /// Deletes levelKey1 through levelKeyN, where N is the stage count; with 3 stages those are
  /// levelKey1, levelKey2 and levelKey3.
  /// </summary>
  public  void WipeStageRewardsData(){
    int count = GameData.Instance.Stages.GetCount();
    for(int i = 0; i < count; i++){
      string key = levelKey + (i + 1).ToString();
      if (PlayerPrefs.HasKey(key)) {
        PlayerPrefs.DeleteKey(key);
      }
    }
  }

  /// <summary>
  /// Waits for the tutorial to end and the main menu to be active, then two more seconds, before
  /// retrying the rollover, which checks the main menu again.
  /// </summary>
  IEnumerator WaitForMainMenu () {
    while(isTutorialOn){ // wait until tutorial is no longer on
      yield return null;
    }

    while(mainMenu.activeSelf == false){
      yield return null;
    }

    yield return new WaitForSeconds(2);

    MoveOnToTheNextDay();
  }

  /// <summary>
  /// Waits until DailyQuest exists and reports wasSet before refreshing it.
  /// </summary>
  IEnumerator WaitForDailyQuest () {
    while (DailyQuest.instance == null){
      yield return new WaitForFixedUpdate ();
    }
    while (DailyQuest.instance.wasSet == false){
      yield return new WaitForFixedUpdate ();
    }

    StartCoroutine(DailyQuest.instance.SetDailyQuest());
  }

  public  void AssignTitleScreen (GameObject titleScreen) {
    this.titleScreen = titleScreen.GetComponent<TitleScreen>();
  }

  /// <summary>
  /// Returns at once while ResetOnLogout runs over many fixed updates.
  /// </summary>
  public  void GoBackToTitleScreen () {
    StartCoroutine (ResetOnLogout ());
  }
//TIMER COUNTS
  public  static string levelKey = "levelKey";

// Timer CountDown
  private int TimerCount(int value, byte mode){
    // Mode 0 stores now plus value minutes, truncated to whole seconds, in the stamp fields and
    // returns the gap in seconds of the day: at 10:15:20 with value 3, the end is 10:18:20 and the
    // result is 37100 - 36920 = 180. Mode 1 recomputes that gap from the stamps on the same day
    // while the hour has not passed, returns 5 for a later hour or a later day, and returns 0 for
    // an earlier day.
    int timer = 0;
    System.DateTime now;
    switch(mode){
        case 0:
          System.DateTime tempTime = new System.DateTime(System.DateTime.Now.Year,System.DateTime.Now.Month,System.DateTime.Now.Day,System.DateTime.Now.Hour,System.DateTime.Now.Minute,System.DateTime.Now.Second).AddMinutes(value);
          now = System.DateTime.Now;
          stampTime = tempTime;
          stampYear = tempTime.Year;
          stampMonth = tempTime.Month;
          stampDay = tempTime.Day;
          stampHour = tempTime.Hour;
          stampMinute = tempTime.Minute;
          stampSecond = tempTime.Second;
          int currentTimeInSecond = (now.Hour*60*60)+(now.Minute*60)+now.Second;
          int endTimeInSecond = (tempTime.Hour*60*60)+(tempTime.Minute*60)+tempTime.Second;
          int finalTime = endTimeInSecond-currentTimeInSecond;
          timer = finalTime;
        break;

        case 1:
        now = System.DateTime.Now;
        
          if(now.Day == stampDay){
            if(now.Hour <= stampHour){
              int currentTimeInSecond1 = (now.Hour*60*60)+(now.Minute*60)+now.Second;
              int endTimeInSecond1 = (stampHour*60*60)+(stampMinute*60)+stampSecond;
              int finalTime1 = endTimeInSecond1-currentTimeInSecond1;
              timer = finalTime1;
            }else{
              timer = 5;
            }
          }else if(now.Day > stampDay){
            timer = 5;
          }
        break;
    }
    return timer;
  }

  /// <summary>
  /// Decrements countDownTime once per second, copies it into monitor, and stops after the value
  /// first drops below 0, one wait after it reaches -1.
  /// </summary>
  IEnumerator CountDownRefresh () {
    bool initiate0 = true;
    while (initiate0 == true) {
      countDownTime--;
      monitor = countDownTime;
      if(countDownTime < 0){
        initiate0 = false;
      }
      yield return new WaitForSeconds(1);
    }
  }
  
  /// <summary>
  /// Starts a new countdown of tempMinute minutes, which is 180 seconds with the value 3 set in
  /// Starting.
  /// </summary>
  public void StartCount(){
    countDownTime = TimerCount(tempMinute,0);
    StartCoroutine (CountDownRefresh ()); // star and refresh count down
  }

  // create check for arena tutorial to instantiate correctly
  public  void SpawnLevelSelect (bool toBattlePrep, int level) {
    // The toBattlePrep parameter, not the field of the same name, chooses the arena overload with
    // level or the plain one, which ignores level.
    if (toBattlePrep) {
      StartCoroutine (ToLevelSelect (level));
    } else {
      StartCoroutine (ToLevelSelect ());
    }
  }
  
  /// <summary>
  /// Waits until IsGoToBattlePrep has been set, consumes that signal, then uses the toBattlePrep
  /// field to choose the overload.
  /// </summary>
  public  void SpawnLevelSelect (int level) {
    StartCoroutine (SpawningLevelSelect (level));
  }

  private IEnumerator SpawningLevelSelect (int level) {
    while (!canContinue) {
      yield return null;
    }

    canContinue = false;
    
    if (toBattlePrep) {
      yield return StartCoroutine (ToLevelSelect (level));
    } else {
      yield return StartCoroutine (ToLevelSelect ());
    }
  }

  /// <summary>
  /// Does nothing while the connection-error popup is up. Otherwise, if a map exists, it waits one
  /// second and then until the map objects are loaded, opens the popup, waits half a second and
  /// snaps the level list with true.
  /// </summary>
  private IEnumerator ToLevelSelect () {
    if (reconAct) {
      yield break;
    }

    if (MapManager.instance != null) {
      yield return new WaitForSeconds (1f);

      while (!MapManager.instance.IsMapObjectLoaded) {
        yield return null;
      }

      MapManager.instance.EnablePopUp ();
      yield return new WaitForSeconds (0.5f);

      MenuLevelData.instance.SnapToLast (true);
    }
  }

  /// <summary>
  /// Same sequence, but it snaps with false and then instantiates the hero preparation for arena.
  /// </summary>
  private IEnumerator ToLevelSelect (int arena) {
    if (reconAct) {
      yield break;
    }

    if (MapManager.instance != null) {
      yield return new WaitForSeconds (1f);

      while (!MapManager.instance.IsMapObjectLoaded) {
        yield return null;
      }

      MapManager.instance.EnablePopUp ();
      yield return new WaitForSeconds (0.5f);
      MenuLevelData.instance.SnapToLast (false);

        MenuLevelData.instance.InstantiateHeroPrep (arena);
    }
  }

  /// <summary>
  /// Both unlock coroutines poll MapManager.instance every frame until its objects are loaded, so
  /// the instance must exist when they start.
  /// </summary>
  public  void UnlockDifficulty (int index, int idx, int difficulty, int value) {
    StartCoroutine (UnlockNewDifficulty (index, idx, difficulty, value));
  }

  public  IEnumerator UnlockNewDifficulty (int index, int idx, int difficulty, int value) {
    while (!MapManager.instance.IsMapObjectLoaded) {
      yield return null;
    }

    yield return StartCoroutine (MapManager.instance.UnlockNewDifficulty (index, idx, difficulty, value));
  }

  public  void UnlockArea (int index) {
    StartCoroutine (UnlockNextArea (index));
  }

  public  IEnumerator UnlockNextArea (int index) {
    while (!MapManager.instance.IsMapObjectLoaded) {
      yield return null;
    }

    yield return StartCoroutine (MapManager.instance.UnlockNextArea (index));
  }

  /// <summary>
  /// Updates the battery every 2.5 seconds without end: each run starts the next and waits on it,
  /// so it stops only when its coroutines are stopped or this object is destroyed.
  /// </summary>
  public  IEnumerator SetBattery () {
    yield return new WaitForSeconds (2.5f);
    BatteryAndPingManager.SetBattery ();
    yield return StartCoroutine (SetBattery ());
  }

  /// <summary>
  /// Tears the session down in steps a fixed update apart: goes home, shows the title screen,
  /// clears the monsters, logs out and hides the main menu, then destroys the registered screens
  /// and clears the caches and stored login prefs. It then creates a new session, resets the flags,
  /// and clears requests, reinitialises login and cleans the connection. logOut stays true, so the
  /// next InitiateUI takes the rebuild path.
  /// </summary>
  public  IEnumerator ResetOnLogout () {
    logOut = true; // temp use for tutorial
    isTutorialOn = false;

    if (WorldMap.instance != null && MapManager.instance.IsMapObjectLoaded) {
      WorldMap.instance.Back ();
    }
    this.ToHome ();
    yield return new WaitForSeconds(0.1f);
    titleScreen.gameObject.SetActive (true);
    titleScreen.HideStartButton ();
    titleScreen.GetComponent<LeantweenHelper> ().Play ("reset");

    MonsterSpawner.instance.RemoveAll();

    yield return new WaitForFixedUpdate ();

    mainMenu.GetComponent<MainMenu>().LogOut ();

    yield return new WaitForFixedUpdate ();

    mainMenu.SetActive (false);
    yield return new WaitForFixedUpdate ();

    // The loop stops before the last entry; in LoadAllUI's order that entry is the main menu,
    // which is registered without being instantiated and is only hidden above.
    for (int i = 0; i < listObjects.Count - 1; i++) {
      listObjects [i].SetActive (false);
      yield return new WaitForFixedUpdate ();
      Destroy (listObjects [i]);
    }

    yield return new WaitForFixedUpdate ();

    // The collections are cleared only after the loop, so indices stay stable while objects are
    // destroyed one per fixed update.
    dictionary.Clear ();
    listNameofObjects.Clear ();
    listObjects.Clear ();

    yield return new WaitForFixedUpdate ();

    for (int i = 0; i < ids.Length; i++) {
      ids [i] = -1;
    }

    for (int i = 0; i < idsMonster.Length; i++) {
      idsMonster [i] = null;
    }

    yield return new WaitForFixedUpdate ();

    BattleMaster.GetMaster().ResetWhileLogout ();
    yield return new WaitForFixedUpdate ();
    // Stored login values are deleted before the new session is created.
    PlayerPrefs.DeleteKey("Unique ID");
    PlayerPrefs.DeleteKey("Saved_Token");

    yield return new WaitForFixedUpdate ();

    PlayerPrefs.DeleteKey("dntshw");
    PlayerPrefs.DeleteKey("iab");

    yield return new WaitForFixedUpdate ();
    
    SessionManager.CreateNewUserSession ();

    yield return new WaitForFixedUpdate ();

    wasOpened = false;
    isReqMatch = false;
    isUsingAssetBundle = false;
    isTutorialOn = false;
    nameExist = false;

    fromPvp = false;
    unlockNewArea = false;
    toBattlePrep = false;
    canContinue = false;
    eventLogin = false;

    isLoading = false;
    yield return new WaitForFixedUpdate ();

    areaChoosen = 0;
    System.Array.Resize (ref idsTournament, 0);
    System.Array.Resize (ref prizesId, 0);
    indexMonsterHasUpgrade.Clear ();

    boxModels = new BoxModel[3];

    indexBefore = -1;
    oldIndex = -1;

    // Requests are removed before InitLogin, and the connection is cleaned last.
    NetworkManager.instance.RemoveAllRequest ();
    NewLogin.instance.InitLogin ();
    NetworkManager.instance.CleanConnection();
  }

  /// <summary>
  /// Set in Awake and read in Starting; being static, it outlives any single UiManager.
  /// </summary>
  public  static bool isXRes = false;

  /// <summary>
  /// countRate counts SetRatePopUp(bool) calls since the last day rollover; with limitRate 1, only
  /// the first of them can show the popup.
  /// </summary>
  [SerializeField]
  private int countRate = 0;
  private int limitRate = 1;
 
  [SerializeField]
  private CPMenu cpMenu;
  [SerializeField]
  private CanvasScaler cs;
  [SerializeField]
  private ContentFitter cf;

  /// <summary>
  /// Escape is ignored while isLoading. Otherwise the first match in this order handles it: the top
  /// dropdown, the ad reward popup, then a guard that stops on the network overlay, connection
  /// popup or tutorial. After that come settings, the rate popup, help, ad reward, the tournament
  /// holder and the tooltip, and finally backClick unless LoadingProgress is active.
  /// </summary>
  void Update () {
    if (Input.GetKeyDown (KeyCode.Escape) && !isLoading) {
      if (DropDownTopMenu.isOpened) {
        DropDownTopMenu.instance.PullUp();
        return;
      }

      if(PopupAdReward.isActive){
        PopupAdReward.Close();
        return;
      }

      if(Loading.activeInHierarchy || PopUpConn.activeInHierarchy || isTutorialOn){
        return;
      }

      if (!isTutorialOn) {
        if (backClick != null) {
          if(settingOpen){
            Setting.CloseStatic();
          }else if(PopupRate.isActive){
            PopupRate.Deactive();
          }else if(HelpManager.isShowed){
            HelpManager.Reset();
          } 
          else if (PopupAdReward.isActive){
            PopupAdReward.Close();
          }else if(TournamentHolder.isActive){
            TournamentHolder.instance.Close();
          }else if(ItemTooltip.isActive){
            ItemTooltip.Close();
          }else{
            if(LoadingProgress.isActive){
              return;
            }
            backClick();
          }
        }
      } else {
        if (!PopUpUniversal.activeSelf) {
          TwoOptionPopup (quitTxt, noTxt, null, yesTxt, Application.Quit);
        } else {
          popupUniversal.gameObject.SetActive(false);
        }
      }
    }
  }

  /// <summary>
  /// Hides the main menu and shows the title screen before quitting.
  /// </summary>
  void Quit () {
    mainMenu.SetActive (false);
    titleScreen.gameObject.SetActive (true);
    Application.Quit ();
  }

  /// <summary>
  /// Total prefab slots in both arrays, null ones included, or 0 before an instance exists.
  /// </summary>
  public  static int GetAllPrefabsCount {
    get {
      if (!instance) {
        return 0;
      }
      return instance.prefabImportantUIs.Length + instance.prefabUIs.Length;
    }
  }

  /// <summary>
  /// After waitTime seconds, moves each rect down by ySize in local space; a negative ySize moves
  /// them up.
  /// </summary>
  public  static IEnumerator SetPosRect (RectTransform[] rects, float ySize, float waitTime) {
    yield return new WaitForSeconds(waitTime);
    for(int i = 0; i < rects.Length; i++){
      Vector2 temp = new Vector2(rects[i].localPosition.x, rects[i].localPosition.y-ySize);
      rects[i].localPosition = temp;
    }
  }
  /// <summary>
  /// LoadAllUI places prefabUIs under parents[0] and prefabImportantUIs under parents[1].
  /// </summary>
  [SerializeField]
  private GameObject[] prefabUIs;
  [SerializeField]
  private GameObject[] prefabImportantUIs;

  #region INAPP UI
	/// <summary>
	/// Builds the two-offer popup and does nothing during the tutorial. rand comes from
	/// Random.Range(randMin, ranMax), whose upper bound is excluded, and picks a consecutive pair
	/// of OFFER ids: 0 gives OFFER1 and OFFER2, and 5 gives OFFER6 and OFFER1. Any other value
	/// keeps OFFER1 and OFFER2.
	/// </summary>
	public void RequestIap (int randMin, int ranMax) {
    if(isTutorialOn){
      return;
    }
		int rand = Random.Range(randMin,ranMax);
		int shopType = 0, shopType2 = 0;
		ItemModel modelItem1 = null;
		ShopModelItem modelItem3 = null;
		ItemModel modelItem2 = null;
		ShopModelItem modelItem4 = null;

    string itemToGet = "OFFER1";
    string itemToLock = "OFFER1";
    string itemToLock2 = "OFFER2";
		switch(rand){
			case 0:
        itemToLock = "OFFER1";
        itemToLock2 = "OFFER2";
			break;
			case 1:
        itemToLock = "OFFER2";
        itemToLock2 = "OFFER3";
			break;
			case 2:
        itemToLock = "OFFER3";
        itemToLock2 = "OFFER4";
			break;
			case 3:
        itemToLock = "OFFER4";
        itemToLock2 = "OFFER5";
			break;
			case 4:
        itemToLock = "OFFER5";
        itemToLock2 = "OFFER6";
			break;
			case 5:
        itemToLock = "OFFER6";
        itemToLock2 = "OFFER1";
			break;
		}

    // Each lookup returns null while its offer falls within seven days of its last purchase, and a
    // null falls back to OFFER1's entry.
    modelItem1 = GetModelItem(itemToLock);
    modelItem3 = GetModelShop(itemToLock);
    modelItem2 = GetModelItem(itemToLock2);
    modelItem4 = GetModelShop(itemToLock2);

    if(modelItem1 == null){
      modelItem1 = GetModelItem(itemToGet);
    }

    if(modelItem3 == null){
      modelItem3 = GetModelShop(itemToGet);
    }

    if(modelItem2 == null){
      modelItem2 = GetModelItem(itemToGet);
    }

    if(modelItem4 == null){
      modelItem4 = GetModelShop(itemToGet);
    }

    // rand + 11 is the IAP config index of the first offer and rand2 that of the second, with 16
    // wrapping to 11: rand 2 gives 13 and 14, and rand 5 gives 16 and 11.
    shopType = 2;
    shopType2 = 2;
    int rand2 = 0;
    rand += 11;
    if(rand == 16){
      rand2 = 11;
    } else {
      rand2 = rand + 1;
    }

//fail safe
    bool activateFirst = true;
    bool activateSecond = true;
    // If the first offer has no shop item, the second pair moves into the first slot, and if that
    // is also missing, no popup is shown. A missing second shop item is looked up again by
    // itemToLock2 and its button is marked inactive.
    if(modelItem3 == null){
      modelItem1 = modelItem2;
      modelItem3 = modelItem4;

      modelItem2 = null;
      modelItem4 = null;
      if(modelItem3 == null){
        activateFirst = false;
        return;
      }
    }

    if(modelItem4 == null){
      modelItem2 = GetModelItem(itemToLock2);
      modelItem4 = GetModelShop(itemToLock2);
      activateSecond = false;
    }


    PopupOffer.SetPopUp(itemToLock, itemToLock2, modelItem1.ResourceName,
      modelItem2.ResourceName,"[" + Config.IAPItems[rand].productTitle + "]","[" + Config.IAPItems[rand2].productTitle + "]",
      Config.IAPItems[rand].description, Config.IAPItems[rand2].description,
      Config.GetIAPItemWithID(modelItem3.ToId).price, Config.GetIAPItemWithID(modelItem4.ToId).price,
     
      ()=>{ToShop(modelItem3, shopType);},
      ()=>{
        ToShop(modelItem4, shopType2);},activateFirst,activateSecond);
  }

  /// <summary>
  /// Sets the static shop type before buying, so BuyIAP runs under type 2 for both offer buttons.
  /// </summary>
  private void ToShop(ShopModelItem item,int shoptype){
		ShopManager.ShopType = shoptype;
		ShopManager.instance.BuyIAP(item);
  }

  /// <summary>
  /// Looks the id up in shop list 2 and returns the item only if its ToId is one of OFFER1 to
  /// OFFER6 and the matching pr_pack_momon SKU is outside its seven-day window; any other ToId
  /// gives null.
  /// </summary>
  private ShopModelItem GetModelShop(string model) {
    ShopModelItem item = GameData.Instance.Shops.List[2].GetShopModelItem(model,false);
    if(item == null){
      return null;
    }
    //available status 1, else 0
    if(UpdateHiddenSKU("pr_pack_momon_1") == 0 && item.ToId == "OFFER1"){
      return item;
    } else if(UpdateHiddenSKU("pr_pack_momon_2") == 0 && item.ToId == "OFFER2"){
      return item;
    } else if(UpdateHiddenSKU("pr_pack_momon_3") == 0 && item.ToId == "OFFER3"){
      return item;
    } else if(UpdateHiddenSKU("pr_pack_momon_4") == 0 && item.ToId == "OFFER4"){
      return item;
    } else if(UpdateHiddenSKU("pr_pack_momon_5") == 0 && item.ToId == "OFFER5"){
      return item;
    } else if(UpdateHiddenSKU("pr_pack_momon_6") == 0 && item.ToId == "OFFER6"){
      return item;
    }

    //has bought have to wait 7 days
    return null;
  }

  //returns 0 if not yet bought, returns 1 if already bought
  private int UpdateHiddenSKU(string sku){
    // The preference holds a DateTime.ToBinary value as text, and a purchase counts for seven
    // days: one stored six days ago returns 1, and one stored eight days ago returns 0. A
    // non-numeric value makes Convert.ToInt64 throw FormatException.
    if(!PlayerPrefs.GetString(sku, string.Empty).Equals(string.Empty)){
        long time = System.Convert.ToInt64(PlayerPrefs.GetString(sku));
        System.DateTime buyTime = System.DateTime.FromBinary(time);
        System.DateTime buyTimeWeekLater = buyTime.AddDays(7);
        if(System.DateTime.Compare(System.DateTime.Now, buyTimeWeekLater) < 0){
            return 1;
        }else{
            return 0;
        }
    }else{
        return 0;
    }
  }
	
	/// <summary>
	/// Same gating as GetModelShop, but keyed on the requested id instead of the item's ToId, with
	/// the item taken from GameData's item list.
	/// </summary>
	private ItemModel GetModelItem (string model) {
		ItemModel item = GameData.Instance.Items.GetItemWithID(model);
		if(UpdateHiddenSKU("pr_pack_momon_1") == 0 && model == "OFFER1"){
			return item;
		} else if(UpdateHiddenSKU("pr_pack_momon_2") == 0 && model == "OFFER2"){
			return item;
		} else if(UpdateHiddenSKU("pr_pack_momon_3") == 0 && model == "OFFER3"){
			return item;
		} else if(UpdateHiddenSKU("pr_pack_momon_4") == 0 && model == "OFFER4"){
			return item;
		} else if(UpdateHiddenSKU("pr_pack_momon_5") == 0 && model == "OFFER5"){
			return item;
		} else if(UpdateHiddenSKU("pr_pack_momon_6") == 0 && model == "OFFER6"){
			return item;
		}

		return null;
	}
	#endregion
}
