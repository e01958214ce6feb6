/*
 * Drives the main menu screen: it wires the menu buttons to UiManager actions, spawns the player's
 * formation monsters, shows notification dots and event banners, and lets the player view their
 * profile and change their avatar. Awake creates the chat panel and reads the formation ids, Start
 * wires the listeners and sets started, and each OnEnable runs the checks again and subscribes
 * Exit to the back button until OnDisable removes it. The cached idsMonster and idsBox lists are
 * compared against UiManager's arrays so the monsters are only respawned when the formation
 * changes. Event and boss banners come from chained network requests whose success callbacks
 * switch the banner objects on or off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PRIRONOR.ThirdParty;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the most recent MainMenu; every static member here reads through it, so they
    /// need a live menu.
    /// </summary>
    public static MainMenu instance;
    
    [SerializeField] private GameObject chatRoom;
    /// <summary>
    /// Set to true only as the last step of the SetProfile coroutine; cSetProfile waits on it and
    /// then clears it, so each profile opening waits for a fresh pass.
    /// </summary>
    private bool isIapShowed;

    UiManager ui;
    
    [Header("Main Menu")]
    [SerializeField] private TextMeshProUGUI usernameMainMenu;
    [SerializeField] private TextMeshProUGUI rankTitleMainMenu;

    [Header("Extra Buttons")]
    [SerializeField] private Button adButton;
    [SerializeField] private Button fbButton;
    [SerializeField] private Button contactButton;
    [SerializeField] private Button rateButton;

    [SerializeField] private Button xpromoButton;
    [SerializeField] private Button newsButton;

    [Header("Others")]
    [SerializeField] private Image avatarImage1;
    [SerializeField] private Image titleImageMainMenu;
    [SerializeField] private GameObject panelBG;
    [SerializeField] private Transform[] shines;
    [SerializeField] private GameObject tournamentEventInfo;
    [SerializeField] private GameObject bossEventInfo;
    [SerializeField] private GameObject battleEventTournament;

    public Transform helpButton;
    public GameObject notificationDropDown;
    public GameObject achievementNotification;
    public GameObject dailyQuestNotification;
    public GameObject chatNotification;

    public GameObject textUserName;
    
    public GameObject _Adventure;
    public GameObject _MainInventory;
    public GameObject _GachaSummon;
    public GameObject _HeroMenu;
    public GameObject _DailyLogin;
    public GameObject _Encyclopedia;
    public GameObject _Social;
    public GameObject _Quest;
    public GameObject _Shop;
    public GameObject _event;

    [SerializeField] private GameObject chatButtonObj;
    [SerializeField] public GameObject chatPanel;
    [SerializeField] public Button ktptExchg;

    private Button btnAdventure;
    private Button btnInventory;
    private Button btnSummon;
    private Button btnHeroMenu;
    private Button btnDailyLogin;
    private Button btnEncy;
    private Button btnSocial;
    private Button btnQuest;
    private Button btnShop;
    private Button btnEvent; 

    [Header("User Info")]
    [SerializeField] private GameObject panelPlayerProfile;
    [SerializeField] private GameObject panelAvatar;
    [SerializeField] private Image[] avatars;
    [SerializeField] private Image titleImageUserInfo;
    [SerializeField] private Transform sign;

    [SerializeField] private Image avatarImage2;
    [SerializeField] private TextMeshProUGUI playerName;
    [SerializeField] private TextMeshProUGUI rankTitlePopup;
    [SerializeField] private TextMeshProUGUI textRating;

    [SerializeField] private LeantweenHelper anim;
    [SerializeField] private TextMeshProUGUI textNews; 
    [SerializeField] private TextMeshProUGUI ChatText;

    /// <summary>
    /// Copies of UiManager.MonsterIds and UiManager.BoxIdMonster, taken at Awake, LogIn and on
    /// change. CheckIdMonster compares against them to decide whether to respawn.
    /// </summary>
    [SerializeField] private List<string> idsMonster = new List<string>();
    [SerializeField] private List<int> idsBox = new List<int>();

    [SerializeField] private PrefabMaterial[] monstersSlot;

    [SerializeField] private Button adventureButton;

    /// <summary>
    /// isSpawned turns true on the first InstantiateNewMomon; until then CheckIdMonster spawns the
    /// whole formation without comparing.
    /// </summary>
    bool initcam;
    bool isSpawned;
    private bool newAchievement;
    
    /// <summary>
    /// activeId is the avatar index currently shown, used to index avatars; idBefore is the last
    /// committed index that Cancel restores.
    /// </summary>
    int activeId;
    int idBefore;
    string idAvatar;

    UserModel user;

    GameObject chat;
    private Material bwShader;

    private string subject;
    string body = string.Empty;
    /// <summary>
    /// Set to null on each OnEnable; ClosePanelAvatar creates it again when needed before sending.
    /// </summary>
    ChangeAvatarModel mAvatar = new ChangeAvatarModel();

    /// <summary>
    /// Guards the OnEnable branch. On the first activation Unity runs OnEnable before Start, so
    /// that branch is skipped until Start, or LogIn after a LogOut, sets this to true.
    /// </summary>
    bool started;
    [SerializeField]
    RectTransform playerInfo;
    [SerializeField]
    RectTransform inventoryTxt;

    public static bool initReqIap;

    private List<string> idsMonsters2 = new List<string>();

	[SerializeField]
	RectTransform[] forRepositionDown;

	/// <summary>
	/// Holds a reference to the session's achievements dictionary, not a copy; values of -1 mark
	/// achievements the player has not yet seen.
	/// </summary>
	private Dictionary<int, int> dictAchieve = new Dictionary<int, int>();

    private DateTime defaultTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);

    /// <summary>
    /// Set when a chat message arrives and cleared by OpenChat. ShowRedNotif only shows the dot
    /// while this is set.
    /// </summary>
    bool chatNotif;
    bool rateEnable;
    bool xproEnable;

    bool isProfileSet;

    public bool playerProfileActv;

    bool shwAvt;

    /// <summary>
    /// Sets instance before anything else can read it. It loads the formation caches, creates the
    /// chat room as a child of this menu, and loads the black-and-white material that GreyShader
    /// returns.
    /// </summary>
    void Awake()
    {
        ui = UiManager.instance;
        StartCoroutine(GetCamera(0.5f));
        instance = this;
        idsBox = UtilStatic.ToList(UiManager.BoxIdMonster);
        idsMonster = UtilStatic.ToList(UiManager.MonsterIds);
        chat = Instantiate(chatRoom, this.transform.position, transform.rotation, transform);
        chatPanel = chat;
        bwShader = Resources.Load<Material>("Shader/MatBW");
    }


    /// <summary>
    /// Clears the formation caches and sets started to false, so the next OnEnable skips its
    /// started-only branch until LogIn runs.
    /// </summary>
    public void LogOut()
    {
        idsMonster.Clear();
        idsBox.Clear();
        chatNotification.SetActive(false);
        started = false;
    }

    /// <summary>
    /// Re-reads the formation caches and the avatar for the new session, then sets started to true
    /// again.
    /// </summary>
    public void LogIn()
    {
        idsBox = UtilStatic.ToList(UiManager.BoxIdMonster);
        idsMonster = UtilStatic.ToList(UiManager.MonsterIds);
        idBefore = activeId;
        GetAvatarId();
        SetAvatarImage();
        started = true;
        AdsManager.AddButton(adButton, 0);
    }

    IEnumerator GetCamera(float delay)
    {
        yield return new WaitForSeconds(delay);
    }

    /// <summary>
    /// Each listener is added once here. Start runs once per component lifetime, so the buttons do
    /// not get duplicate handlers across OnEnable cycles.
    /// </summary>
    void Start()
    {
        AdsManager.AddButton(adButton, 0);
        idBefore = activeId;
        GetAvatarId();
        SetAvatarImage();
        
        adButton.onClick.AddListener(ShowAd);
        fbButton.onClick.AddListener(ToFacebookPage);
        contactButton.onClick.AddListener(SendSupportEmail);
        rateButton.onClick.AddListener(EnableRatePopUp);
        xpromoButton.onClick.AddListener(EnableXPromo);
        
        btnAdventure = _Adventure.GetComponent<Button>();
        btnAdventure.onClick.AddListener(UiManager.instance.ClickAdventure);

        btnDailyLogin = _DailyLogin.GetComponent<Button>();
        btnDailyLogin.onClick.AddListener(UiManager.instance.ClickDailyLogin);

        btnEncy = _Encyclopedia.GetComponent<Button>();
        btnEncy.onClick.AddListener(UiManager.instance.ClickEncyClopedia);

        btnHeroMenu = _HeroMenu.GetComponent<Button>();
        btnHeroMenu.onClick.AddListener(UiManager.instance.ClickHeroMenu);

        btnInventory = _MainInventory.GetComponent<Button>();
        btnInventory.onClick.AddListener(UiManager.instance.ClickInventory);

        btnQuest = _Quest.GetComponent<Button>();
        btnQuest.onClick.AddListener(UiManager.instance.ClickQuest);

        btnShop = _Shop.GetComponent<Button>();
        btnShop.onClick.AddListener(UiManager.instance.ClickStoreDirect);

        btnSocial = _Social.GetComponent<Button>();
        btnSocial.onClick.AddListener(UiManager.instance.ClickSocial);

        btnSummon = _GachaSummon.GetComponent<Button>();
        btnSummon.onClick.AddListener(UiManager.instance.ClickSummon);

        btnEvent = _event.GetComponent<Button>();
        btnEvent.onClick.AddListener(UiManager.instance.ClickEvent);
        
        ktptExchg.onClick.AddListener(()=>
        {
            UiManager.instance.SimplyShowUI("RankPoint"); 
        });

        newsButton.onClick.AddListener(ShowNews);
        
        initcam = true;
        started = true;

        subject = GameData.Instance.UIContent.Get("txt_SUPPORT").Content;

        achievementNotification.SetActive(false);

        // On screens where UiManager.isXRes is set, playerInfo moves down 19 units, each
        // forRepositionDown entry moves down 40, and inventoryTxt moves left 8.5. These are
        // applied once to the local positions.
        if(UiManager.isXRes)
		{
			var pos2 = new Vector2(playerInfo.localPosition.x, playerInfo.localPosition.y - 19f);
			playerInfo.localPosition = pos2;
			for(int i = 0, iLen = forRepositionDown.Length; i < iLen; i++)
			{
				var pos = new Vector2(forRepositionDown[i].localPosition.x, forRepositionDown[i].localPosition.y - 40f);
				forRepositionDown[i].localPosition = pos;
			}

			var pos3 = new Vector2(inventoryTxt.localPosition.x - 8.5f, inventoryTxt.localPosition.y);
			inventoryTxt.localPosition = pos3;
		}
    }

    /// <summary>
    /// Static entry for incoming chat text. It needs a live instance, records that there is unread
    /// chat and then refreshes the red dot.
    /// </summary>
    public static void SetTextChat(string txt)
    {
        instance.chatNotif = true;
        instance.ChatText.text = txt;
        instance.ShowRedNotif();
    }

    /// <summary>
    /// The dot stays hidden while ChatManager reports the chat as open, even if chatNotif is set.
    /// When the chat is closed it is shown only if chatNotif is set.
    /// </summary>
    void ShowRedNotif()
    {
        if (!ChatManager.isActive)
        {
            if(chatNotif)
                chatNotification.SetActive(true);
        }
        else
        {
            chatNotification.SetActive(false);
        }
    }

    /// <summary>
    /// Moves the chat button under another transform. OnEnable moves it back under this menu when
    /// StartGame.Game is false.
    /// </summary>
    public static void SetChatIcon(Transform go)
    {
        instance.chatButtonObj.transform.SetParent(go);
    }

    void ShowNews()
    {
        NewsManager.OpenNews();
    }

    void Update()
    {
        // Spins each shine around its z axis at 20 degrees per second, so the speed does not
        // depend on frame rate.
        foreach (Transform shine in shines)
        {
            shine.Rotate(0, 0, 20 * Time.deltaTime);
        }
    }

    private void ShowAd()
    {
        AdsManager.ShowAd(AD_PLACE.MAIN_MENU, adButton);
    }

    private void ToFacebookPage()
    {
        Application.OpenURL("https://social.example/gamepage/");
    }

    private void SendSupportEmail()
    {
        ThirdParty.Instance.SendEmail();
    }

    /// <summary>
    /// rateEnable and xproEnable record which overlay is open, so that Exit closes that overlay
    /// first on a back press.
    /// </summary>
    private void EnableRatePopUp()
    {
        UiManager.instance.SetRatePopUp(1);
        rateEnable = true;
    }

    private void EnableXPromo()
    {
        xproEnable = true;
        UiManager.instance.OpenCrossPromotionMenu();
    }

    private void DisableXPromo()
    {
        UiManager.instance.CloseCrossPromotionMenu();
    }

    void SendMail()
    {
        subject = WWW.EscapeURL(subject);
        body = WWW.EscapeURL(body);
        Application.OpenURL("mailto:support@studio.example" + "?subject=" + subject + "&body=" + body);
    }

    /// <summary>
    /// Each activation hides the world map, resets any replay flag, shows and idles the formation
    /// monsters, and starts the monster, achievement and event checks. Exit is added to backClick
    /// here and removed in OnDisable, so only one subscription exists while the menu is active.
    /// </summary>
    void OnEnable()
    {
        if (started)
        {
            UiManager.instance.GetObjFromDict("Worldmap").SetActive(false);

            if(!StartGame.Game)
            {
                chatButtonObj.transform.SetParent(gameObject.transform);
                chatPanel.transform.SetParent(gameObject.transform);
            }

        }

        if(HistoryManager.instance != null &&HistoryManager.IsReplay)
        {
            HistoryManager.IsReplay = false;
        }
        BroadcastMessageManager.ChangePos(false);
        MonsterSpawner.GetMonsterContainer.SetActive(true);
        MonsterSpawner.instance.EnableFormationMonster();
        MonsterSpawner.instance.BackToIdleAll();
        StartCoroutine(CheckIdMonster());
        StartCoroutine(CheckAchievement());
        user = SessionManager.CurrentSession.GetUserModel();
        SetTitleImage();

        StartCoroutine(CheckEvent());
        
        UiManager.instance.backClick += Exit;

        // If the session has no avatar name, "fire" is filled in, so that AvatarNames.AvatarId
        // later gets a name to look up.
        if (SessionManager.CurrentSession.GetUserModel().Avatar == null)
        {
            SessionManager.CurrentSession.GetUserModel().Avatar = "fire";
        }

        mAvatar = null;
    }

    /// <summary>
    /// Back-button handler. Only the first open overlay in this order is closed per press: rate
    /// popup, cross-promo, chat, feedback, news, language, profile, rank points, offer. For
    /// example, with both the rate popup and the chat open, one press closes only the rate popup.
    /// </summary>
    void Exit()
    {
        if(rateEnable)
        {
            UiManager.instance.SetRatePopUp(0);
            AudioManager.instance.PlayUISFX(UISFX.CLOSE_WINDOW);
            rateEnable = false;
        }
        else if (xproEnable)
        {
            DisableXPromo();
            AudioManager.instance.PlayUISFX(UISFX.BACK);
            xproEnable = false;
        }
        else if (ChatManager.isActive)
        {
            ChatManager.DisableThis();
        }
        else if (FeedbackManager.isActive)
        {
            FeedbackManager.Disable();
        }
        else if (NewsManager.instance.gameObject.activeInHierarchy)
        {
            NewsManager.CloseNews();
        }
        else if(LanguageMenu.isActive)
        {
            UiManager.instance.HideLang();
            AudioManager.instance.PlayUISFX(UISFX.CLOSE_WINDOW);
        }
        else if(playerProfileActv)
        {
            ClosePlayerProfile();
            AudioManager.instance.PlayUISFX(UISFX.CLOSE_WINDOW);
        }
        else if (RankPoint.isActive)
        {
            RankPoint.Close();
        }
        else if (PopupOffer.isActive)
        {
            PopupOffer.CloseStatic();
        }
        else if (!PopupUniversal.isActive)
        {
            UiManager.instance.TwoOptionPopup(GameData.Instance.UIContent.Get("pop_QUIT").Content,
                                        GameData.Instance.UIContent.Get("txt_NO").Content, null,
                                        GameData.Instance.UIContent.Get("txt_YES").Content, Application.Quit);
        }
        else
        {
            UiManager.instance.HidePopup();
            AudioManager.instance.PlayUISFX(UISFX.CLOSE_WINDOW);
        }
    }

    void OnDisable()
    {
        BroadcastMessageManager.ChangePos(true);
        UiManager.instance.backClick -= Exit;
        // Cancels every running LeanTween tween, not only the ones this menu started.
        LeanTween.cancelAll();
    }

    /// <summary>
    /// Raises the stored PVP points to BattleMaster's rankStatic when they are lower, then shows
    /// the title for that value. For example, 1200 points with rankStatic 1350 become 1350 before
    /// the title is picked.
    /// </summary>
    public void SetTitleImage()
    {
        if (CheckPoint())
        {
            user.PVPPoint = BattleMaster.GetMaster().rankStatic;
        }

        Sprite title = null;
        rankTitleMainMenu.text = RatingPoint.GetTitle(user.PVPPoint, out title);
        titleImageMainMenu.sprite = title;
    }

    bool CheckPoint()
    {
        return user.PVPPoint < BattleMaster.GetMaster().rankStatic;
    }
    
    /// <summary>
    /// AvatarNames.AvatarId turns the stored avatar name into an index into avatars. Both activeId
    /// and idBefore take that index, so a later Cancel returns to it.
    /// </summary>
    private void GetAvatarId()
    {
        user = SessionManager.CurrentSession.GetUserModel();
        idAvatar = user.Avatar;
        activeId = AvatarNames.AvatarId(idAvatar);
        idBefore = activeId;
    }

    /// <summary>
    /// The selection sign is moved onto the chosen avatar's icon so the picker highlights it.
    /// </summary>
    private void SetAvatarImage()
    {
        avatarImage1.sprite = avatars[activeId].sprite;
        sign.localPosition = avatars[activeId].transform.localPosition;
    }

    /// <summary>
    /// Fills the profile popup with the same text as SetPlayerProfile, but yields one frame per
    /// formation slot and sets isProfileSet at the end. Slot i of monstersSlot uses MonsterIds[i]
    /// and BoxModels[i]; slots whose id is empty are left as they were.
    /// </summary>
    IEnumerator SetProfile()
    {

        int pvpPoint = SessionManager.CurrentSession.GetUserModel().PVPPoint;

        usernameMainMenu.text = SessionManager.CurrentSession.GetUserModel().UserName;

        playerName.text = usernameMainMenu.text;

        Sprite title = null;
        rankTitleMainMenu.text = RatingPoint.GetTitle(pvpPoint, out title);
        rankTitlePopup.text = rankTitleMainMenu.text;
        titleImageUserInfo.sprite = title;

        textRating.text = pvpPoint.ToString();

        avatarImage2.sprite = avatars[activeId].sprite;

        int iLen = UiManager.MonsterIds.Length;

        for (int i = 0; i < iLen; i++)
        {
            if (UiManager.MonsterIds[i].Length > 0)
            {
                monstersSlot[i].gameObject.SetActive(true);
                monstersSlot[i].SetStatusMonster(UiManager.BoxModels[i].Model);
            }

            yield return null;
        }

        isProfileSet = true;
    }

    void SetPlayerProfile()
    {
        int pvpPoint = SessionManager.CurrentSession.GetUserModel().PVPPoint;

        usernameMainMenu.text = SessionManager.CurrentSession.GetUserModel().UserName;

        playerName.text = usernameMainMenu.text;

        Sprite title = null;
        rankTitleMainMenu.text = RatingPoint.GetTitle(pvpPoint, out title);
        rankTitlePopup.text = rankTitleMainMenu.text;
        titleImageUserInfo.sprite = title;

        textRating.text = pvpPoint.ToString();

        avatarImage2.sprite = avatars[activeId].sprite;

        int iLen = UiManager.MonsterIds.Length;

        for (int i = 0; i < iLen; i++)
        {
            if (UiManager.MonsterIds[i].Length > 0)
            {
                monstersSlot[i].gameObject.SetActive(true);
                monstersSlot[i].SetStatusMonster(UiManager.BoxModels[i].Model);
            }
        }
    }

    void DisableMonsterSlot()
    {
        foreach (PrefabMaterial model in monstersSlot)
        {
            model.gameObject.SetActive(false);
        }
    }

    public void FunctCheck()
    {
        StartCoroutine(InstantiateNewMomon());
    }

    /// <summary>
    /// Clears the menu background name, waits one frame, then decides whether to respawn. Before
    /// the first spawn it always spawns. After that it walks the slots one frame apart, and at the
    /// first slot whose monster id or box id differs from the cache it refreshes both caches and
    /// respawns the whole formation once.
    /// </summary>
    public IEnumerator CheckIdMonster()
    {
        CheckBackground();
        yield return new WaitForEndOfFrame();

        if(!isSpawned)
        {
            yield return StartCoroutine(InstantiateNewMomon());
            yield break;
        }
        

        // With no box ids from UiManager, the cached first three box ids are written back to the
        // user's Monster1..3. UiManager.GetMonsters is asked to reload, and a respawn starts
        // without waiting for it.
        if (UiManager.BoxIdMonster.Length <= 0)
        {
            user = SessionManager.CurrentSession.GetUserModel();
            if (idsBox.Count > 0)
            {
                user.Monster1 = idsBox[0];
                user.Monster2 = idsBox[1];
                user.Monster3 = idsBox[2];
                UiManager.instance.GetMonsters();
                StartCoroutine(InstantiateNewMomon());
            }
            yield break;
        }

        for (int i = 0; i < UiManager.MonsterIds.Length; i++)
        {
            if (UiManager.MonsterIds[i] != null)
            {
                if(UiManager.MonsterIds[i] != idsMonster[i] || UiManager.BoxIdMonster[i] != idsBox[i])
                {
                    idsMonster = UtilStatic.ToList(UiManager.MonsterIds);
                    idsBox = UtilStatic.ToList(UiManager.BoxIdMonster);
                    yield return StartCoroutine(InstantiateNewMomon());
                    break;
                }
            }
            yield return new WaitForEndOfFrame();
        }
    }

    void CheckBackground()
    {
        if (MenuLevelData.instance != null)
        {
            MenuLevelData.BackgroundLoading = string.Empty;
        }
    }

    public void CloseInfo()
    {
        anim.PlayUISFX(3);
        panelBG.SetActive(false);
    }

    /// <summary>
    /// Marks the formation as spawned, gathers the non-empty ids one frame apart, then loads each
    /// one with a physics step between loads.
    /// </summary>
    public IEnumerator InstantiateNewMomon()
    {
        isSpawned = true;

        idsMonsters2.Clear();

        for(int i = 0; i < UiManager.MonsterIds.Length; i++)
        {
            if (UiManager.MonsterIds[i] != null && UiManager.MonsterIds[i].Length > 0)
            {
                idsMonsters2.Add(UiManager.MonsterIds[i]);
            }
            yield return new WaitForEndOfFrame();
        }
        int idsLen = idsMonsters2.Count;

        if (idsLen > 0)
        {
            if (idsMonsters2[0] == null)
                yield break;
        }

        // Compares only neighbours in the gathered list. For example, {"a","a"} gives l = 1, and i
        // = 0 finds a match and shows HeroMenu if it exists, while {"a","b","a"} has no equal
        // neighbours and shows nothing.
        int l = idsMonsters2.Count - 1;

        for (int i = 0; i < l; i++)
        {
            if (idsMonsters2[i] == idsMonsters2[i + 1])
            {
                if (HeroMenu.instance != null)
                    UiManager.instance.ShowUI("HeroMenu");
            }
        }

        for(int i = 0; i < idsLen; i++)
        {
            if (idsMonsters2[i] != null)
            {
                // The id passed to LoadMonster is read from the filtered idsMonsters2, so empty
                // slots are skipped and the index matches the monster that passed the check.
                MonsterSpawner.LoadMonster(idsMonsters2[i], (MonsterAt)i);
                yield return new WaitForFixedUpdate();
            }
        }
    }

    public void PlayAnimation(int index)
    {
        if(MonsterSpawner.instance != null)
            MonsterSpawner.instance.PlayAnimation(index);

    }

    public void PlayUISfx(int index)
    {
        AudioManager.instance.PlayUISFX(index);
    }

    public void PlayUISfx(UISFX sfx)
    {
        PlayUISfx((int)sfx);
    }

    /// <summary>
    /// Runs SetProfile to its end and waits until the flag is set. It then shows the profile
    /// background, hides the avatar picker and clears the flag for the next opening.
    /// </summary>
    IEnumerator cSetProfile()
    {
        yield return StartCoroutine(SetProfile());
        while (!isProfileSet)
        {
            yield return null;
        }
        panelBG.SetActive(true);
        panelAvatar.SetActive(false);
        isProfileSet = false;
    }

    public void ShowPlayerProfile()
    {
        playerProfileActv = true;
        StartCoroutine(cSetProfile());
    }

    /// <summary>
    /// Detaching panelBG and attaching it again makes it the last child of this menu, so UI drawn
    /// by sibling order puts it in front. Its local position is then reset to the centre.
    /// </summary>
    public void SetPanelBGInFront()
    {
        panelBG.transform.parent = null;
        panelBG.transform.parent = this.transform;
        panelBG.transform.localPosition = Vector3.zero;
    }

    public void ClosePlayerProfile()
    {
    }

    public void ShowAvatars()
    {
        shwAvt = true;
        panelAvatar.SetActive(true);
        anim.Play("Out Profile");
        AudioManager.instance.PlayUISFX(UISFX.SELECT);
        SetAvatarImage();
    }

    /// <summary>
    /// Only previews the choice by changing activeId, idAvatar and the image. Nothing is sent until
    /// ClosePanelAvatar, and Cancel can still undo it.
    /// </summary>
    public void RegisterNewAvatar(int id)
    {
        activeId = id;
        idAvatar = AvatarNames.AvatarName(id);
        SetAvatarImage();
    }

    /// <summary>
    /// Commits the selected avatar. idBefore takes the new index, the profile image updates, and an
    /// "r" request carries the avatar name. The session's Avatar changes only when the request
    /// succeeds; a failure shows the server message in a one-button popup.
    /// </summary>
    public void ClosePanelAvatar()
    {
        anim.Play("In");
        anim.PlayUISFX(5);
        idBefore = activeId;

        panelPlayerProfile.SetActive(true);
        panelAvatar.SetActive(false);
        avatarImage2.sprite = avatars[activeId].sprite;

        NetworkRequest request = new NetworkRequest("r");
        if (mAvatar == null)
            mAvatar = new ChangeAvatarModel();
        mAvatar.Avatar = idAvatar;
        request.PutModel(mAvatar);
        request.OnSuccess += (object result) =>
        {
            SessionManager.CurrentSession.GetUserModel().Avatar = idAvatar;
        };
        request.OnFailure += (string msg) =>
        {
            UiManager.instance.OneOptionPopup(msg, GameData.Instance.UIContent.Get("txt_OK").Content, null);
        };
        NetworkManager.instance.AssignImportantRequest(request);
        NetworkManager.Instance.SendRequest(request);
    }

    /// <summary>
    /// Undoes a preview by going back to idBefore and rebuilding the avatar name from that index,
    /// then returns to the profile panel.
    /// </summary>
    public void Cancel()
    {
        shwAvt = false;
        activeId = idBefore;
        idAvatar = AvatarNames.AvatarName(activeId);
        SetAvatarImage();
        panelPlayerProfile.SetActive(true);
        panelAvatar.SetActive(false);
        anim.PlayUISFX(3);
        anim.Play("In");
        avatarImage2.sprite = avatars[activeId].sprite;
    }

    public void DisableNotif()
    {
        achievementNotification.SetActive(false);
        dailyQuestNotification.SetActive(false);
    }

    /// <summary>
    /// Resets the last-index values of the hero and skill menus, then scans achievements, daily
    /// quests and the inbox one frame apart to set their notification dots. It stops early when the
    /// session has no achievements, so the quest and mail dots are left as they were.
    /// </summary>
    IEnumerator CheckAchievement()
    {
        if (HeroMenu.instance != null)
        {
            HeroMenu.LastIndex = 0;
        }

        if(CharacterManagerSkill.instance != null)
        {
            CharacterManagerSkill.LastIndex = 0;
        }

        
        int length = SessionManager.CurrentSession.AchievementsDictionary.Count;

        if (length > 0)
        {
            dictAchieve = SessionManager.CurrentSession.AchievementsDictionary;
        }
        else
        {
            yield break;
        }

        int count = 0;

        if (dictAchieve != null)
        {
            foreach(int num in dictAchieve.Keys)
            {
                // Once any value of -1 is found, count stays above zero and the dot stays on. Keys
                // seen before that turn it off. For example, values {5, -1, 3} give off, on, on,
                // so the dot ends shown.
                if (dictAchieve[num] == -1)
                {
                    count++;
                    newAchievement = true;
                    UiManager.instance.achievementNotif.SetActive(true);
                }

                if (count <= 0)
                {
                    newAchievement = false;
                    UiManager.instance.achievementNotif.SetActive(false);
                }
            
                yield return new WaitForEndOfFrame();
            }
        }

        count = 0;

        int dailyQuestTabCount = GameData.Instance.DailyQuests.GetCount();

        // Daily quests are checked by tab index from 0 up to the quest count; a status of -1
        // counts as unclaimed and turns on the quest dot.
        for(int i = 0; i < dailyQuestTabCount; i++)
        {
            if(SessionManager.CurrentSession.GetQuestStatus(i) == -1)
            {
                count++;
            }
            yield return new WaitForEndOfFrame();
        }

        dailyQuestNotification.SetActive(count > 0);

        count = SessionManager.CurrentSession.GetInbox().List.Count;

        UiManager.instance.mailNotification.SetActive(count > 0);
        UiManager.instance.dropDownNotification.SetActive(count > 0);
    }

    public static bool NewAchievement
    {
        get
        {
            return instance.newAchievement;
        }
        set
        {
            instance.newAchievement = value;
        }
    }

    /// <summary>
    /// Registers the "E" callbacks first, waits one frame, then sends the battle-event request
    /// before sending "E". Events are handled in list order, so when several events share a type
    /// the last one decides that banner.
    /// </summary>
    IEnumerator CheckEvent()
    {
        NetworkRequest request = new NetworkRequest("E");
        request.OnSuccess += (object o) =>
        {
            EventModelList eventStatus = (EventModelList)o;

            if (eventStatus.List.Count > 0)
            {
                int iLen = eventStatus.List.Count;

                for (int i = 0; i < iLen; i++)
                {
                    long startEventTime = eventStatus.List[i].StartTime - GameData.GameTime;
                    long endEventTime = eventStatus.List[i].EndTime - GameData.GameTime;
                    // The window, measured from the current GameTime to the event's start, runs
                    // from -60*60*1000000 = -3,600,000,000 to 30*60*1000000 = 1,800,000,000 in
                    // GameData.GameTime units. For example, a start 1,000,000,000 ahead of
                    // GameTime is inside, so boss details are requested.
                    long startTimeLimit = -60 * 60 * 1000000L;
                    long endTimeLimit = 30 * 60 * 1000000L;

                    if (eventStatus.List[i].EventType == 1)
                    {
                        if (eventStatus.List[i].EndTime > GameData.GameTime)
                        {
                            tournamentEventInfo.SetActive(true);
                        }
                        else
                        {
                            tournamentEventInfo.SetActive(false);
                        }
                    }
                    else if (eventStatus.List[i].EventType == 3)
                    {
                        if (startEventTime <= endTimeLimit && startEventTime >= startTimeLimit)
                        {
                            GetBossModel();
                        }
                        else
                        {
                            bossEventInfo.SetActive(false);
                        }
                    }
                }
            }
            else
            {
                tournamentEventInfo.SetActive(false);
                bossEventInfo.SetActive(false);
            }

            eventStatus = null;
        };

        request.OnFailure += (string s) =>
        {
            tournamentEventInfo.SetActive(false);
            bossEventInfo.SetActive(false);
        };

        yield return new WaitForEndOfFrame();

        GetBattleEvent();

        NetworkManager.instance.AssignImportantRequest(request);
        NetworkManager.instance.SendRequest(request);
    }

    /// <summary>
    /// Static so other code can refresh the battle-event banner. The success callback goes through
    /// instance, so a MainMenu must still exist when the response arrives.
    /// </summary>
    public static void GetBattleEvent()
    {
        NetworkRequest request = new NetworkRequest("X");
        request.OnSuccess += (object o) =>
        {
            BattleEventModel model = (BattleEventModel)o;
            instance.CheckBattleEvent(model.EndTime); 
            model = null;
        };

        request.OnFailure += (string msg) =>
        {

        };

        NetworkManager.instance.AssignImportantRequest(request);
        NetworkManager.instance.SendRequest(request);
    }

    void CheckBattleEvent(long num)
    {
        if(num > GameData.GameTime)
        {
            battleEventTournament.SetActive(true);
        }
        else
        {
            battleEventTournament.SetActive(false);
        }
    }

    /// <summary>
    /// Returns the instance's field, or a new DateTime with the same value when no menu exists, so
    /// callers always get that fixed value.
    /// </summary>
    public static DateTime DefaultTime
    {
        get
        {
            return instance != null ? instance.defaultTime : new DateTime(1970, 1, 1, 0, 0, 0, 0);
        }
    }

    /// <summary>
    /// For each boss, it counts those starting within 108000 GameTime units ahead. For the first
    /// boss that has started and not ended, it asks for live boss data and stops the scan. Example:
    /// start 500 units ago with ActiveDuration 10 gives endTime -500 + 10*1000 = 9500, so the
    /// update request is sent.
    /// </summary>
    void GetBossModel()
    {
        NetworkRequest request = new NetworkRequest("F");

        request.OnSuccess += (object o) =>
        {
            BossModelList bossList = (BossModelList)o;
            int bossLen = bossList.List.Count;
            int count = 0;

            for (int i = 0; i < bossLen; i++)
            {
                BossModel boss = bossList.List[i];

                long startTime = boss.StartTime -  GameData.GameTime;
                long endTime = boss.StartTime + (boss.ActiveDuration * 1000) - GameData.GameTime;

                if (startTime > 0)
                {

                    if (startTime < 108000)
                    {
                        count++;
                    }

                }
                else if (endTime > 0)
                {
                    GetUpdateBossModel(i);
                    break;
                }
            }

            // This banner setting uses only the upcoming bosses counted before any break. A later
            // GetUpdateBossModel response sets the banner again.
            bossEventInfo.SetActive(count > 0);
        };

        request.OnFailure += (string msg) =>
        {
        };

        NetworkManager.instance.AssignImportantRequest(request);
        NetworkManager.instance.SendRequest(request);
    }

    public static GameObject BossEventInfo
    {
        get
        {
            return instance.bossEventInfo;
        }
    }

    public static GameObject TournamentEventInfo
    {
        get
        {
            return instance.tournamentEventInfo;
        }
    }

    /// <summary>
    /// Only the update entry whose position equals the boss index is checked, so count ends as 0 or
    /// 1. The banner is shown only if that boss still has HP left.
    /// </summary>
    void GetUpdateBossModel(int index)
    {
        NetworkRequest i = new NetworkRequest("N");
        i.OnSuccess += (object o) =>
        {
            BossUpdateModelList bossUpdateList = (BossUpdateModelList)o;
            int modelLen = bossUpdateList.l.Count;
            int count = 0;

            for(int j = 0; j < modelLen; j++)
            {
                BossUpdateModel update = bossUpdateList.l[j];

                if(j == index)
                {
                    if(update.RemainingHP > 0)
                    {
                        count++;
                    }
                }
            }

            bossEventInfo.SetActive(count > 0);
        };

        i.OnFailure += (string msg) =>
        {
        };

        NetworkManager.instance.AssignImportantRequest(i);
        NetworkManager.instance.SendRequest(i);
    }

    public static GameObject ChatButtonObject
    {
        get
        {
            return instance.chatButtonObj;
        }
    }

    /// <summary>
    /// Clears the unread flag and the dot before showing the chat panel that Awake created.
    /// </summary>
    public void OpenChat()
    {
        chatNotif = false;
        chatNotification.SetActive(false);
        chat.SetActive(true);
    }

    public static GameObject ChatNotif
    {
        get
        {
            return instance.chatNotification;
        }
    }

    public static Material GreyShader
    {
        get
        {
            return instance.bwShader;
        }
    }

    public void AccessAdventure(bool ok)
    {
    }
}
