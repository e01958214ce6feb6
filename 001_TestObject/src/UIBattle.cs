/*
 * Drives the battle screen's HUD. It loads the player's team and the enemy lineup into portrait
 * slots, fills the skill and item bars, and animates the health bars, skill banners, hit icons and
 * pooled floating damage numbers. It also shows the pause and result panels. Awake stores the
 * single instance that the static entry points (ShowPop, FloatingTexts, SkillInitialized,
 * ItemCount) depend on; Start does first-time setup, and later re-enables go through OnEnable and
 * _Reset, which repeat most of it. BattleMaster supplies the mode flags and id arrays that choose
 * between regular, boss and history setup, and TurnManager supplies health values. OnDisable
 * undoes per-battle state so the next enable starts from zeroed counters and the original portrait
 * parents.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections;
using System.Collections.Generic;
using TMPro;

/// <summary>
/// Unity's Awake, OnEnable, Start and OnDisable callbacks drive setup and teardown, and the class
/// relies on StartCoroutine and Invoke, so its GameObject has to be active for the timed steps to
/// run.
/// </summary>
public class UIBattle : IUIObject
{

    /// <summary>
    /// Set in Awake. The static methods below dereference it, so they only work after this
    /// component has awoken.
    /// </summary>
    public static UIBattle instance;
    [SerializeField]
    private TextMeshProUGUI nameMonster;
    /// <summary>
    /// The three player-side portraits. SetNextMonster moves them between the framesMonster
    /// parents, and ResetMonster puts portrait i back under frame i.
    /// </summary>
    [SerializeField]
    private PrefabMaterial[] monstersBattle;
    [SerializeField]
    int totalSlot;
    /// <summary>
    /// Enemy portrait slots. GetRef resizes this to one entry (the boss slot) in boss events and to
    /// three entries taken from slotEnemy otherwise, so its length changes per battle.
    /// </summary>
    [SerializeField]
    private PrefabMaterial[] monstersTop;
    [SerializeField]
    private Image[] Item;
    [SerializeField]
    private GameObject[] ItemFrames;
    /// <summary>
    /// Index 0 is the versus overlay used by ShowVersus, index 1 is the campaign result panel, and
    /// index 2 is the panel shown for PvP results and closed by CloseLose.
    /// </summary>
    [SerializeField]
    private GameObject[] winLoseDimmerObject;

    /// <summary>
    /// Parent frames for the player portraits. A portrait's on-screen position follows whichever
    /// frame currently holds it.
    /// </summary>
    [SerializeField]
    private Transform[] framesMonster;

    [SerializeField]
    private LeantweenHelper[] monsterAnimations;
    [SerializeField]
    private LeantweenEditor leanEditor;

    /// <summary>
    /// Team order, with the active monster at index 0. SetNextMonster rotates it, and OnDisable
    /// sets it to null.
    /// </summary>
    public MonsterModel[] monsters;
    /// <summary>
    /// Parallel to monsters and rotated with it, except in history replays, where it is neither
    /// filled nor rotated. SetSkill reads the skill list from boxs[0].
    /// </summary>
    public BoxModel[]     boxs;



    [HeaderAttribute("Battle Required")]
	[SerializeField]
	GameObject goTimer;
	[SerializeField]
	GameObject goFramebatt;
	[SerializeField]
	GameObject goFrameWave;
	[SerializeField]
	GameObject skillInfo;
	[SerializeField]
	GameObject skillInfoEn;
	/// <summary>
	/// Static so that the static SkillInitialized can write to them. Start and _Reset assign them
	/// from skillInfo and skillInfoEn.
	/// </summary>
	static TextMeshProUGUI txtSkillPlayer;
	static TextMeshProUGUI txtSkillEnemy;
	[SerializeField]
    Image healthPlayer;
	[SerializeField]
    Image healthEnemy;
	[SerializeField]
    Image bargreyE;
	[SerializeField]
    Image bargreyP;
	[SerializeField]
    TextMeshProUGUI enemyName;
	[SerializeField]
    TextMeshProUGUI enemyWaveCount;
    [SerializeField]
    TextMeshProUGUI turnPlayer;
    [SerializeField]
    TextMeshProUGUI endStatus;
    [SerializeField]
    Image[] AlphaBlack;
    /// <summary>
    /// Current fill of the grey trailing bars. chkE and chkP lower these step by step toward the
    /// real health fill.
    /// </summary>
    float backgreyE, backgreyP;
    /// <summary>
    /// Set once a two-monster team has swapped. After that, SetNextMonster does nothing until
    /// OnDisable clears the flag.
    /// </summary>
    bool isFull;
    /// <summary>
    /// Number of times the player's team has been rotated. It guards SetNextMonster and picks the
    /// Roll animation name.
    /// </summary>
    int timerPlayerMonster = 0;
    /// <summary>
    /// Index of the current enemy slot. SetNextEnemyMonster greys that slot and advances the index.
    /// </summary>
    int timerEnemyMonster = 0;
    /// <summary>
    /// Number of player team members loaded. SetMonsterModel() increments it without resetting it,
    /// so it depends on OnDisable setting it back to 0 between battles.
    /// </summary>
    private int monsterLength = 0;
    private int enemyLength = 0;
    /// <summary>
    /// Number of chosen items that SetItem found in the inventory, exposed through the static
    /// ItemCount.
    /// </summary>
    private int itemCount = 0;

	private MonsterModelList listMonster;
	private ItemModelList listItem;
	GameObject helpButton;

    public GameObject[] battleFonts;
    public GameObject[] battleFontsCrit;
    [SerializeField] static RectTransform rectPopUp;
    [SerializeField] GameObject rectObj;
    [SerializeField] bool Monitor;
    [SerializeField] LeantweenHelper anim;
    [SerializeField] LeantweenHelper anim2;
    [SerializeField] LeantweenHelper anim3;
    [SerializeField] Button toMainMenu;
    [SerializeField] TextMeshProUGUI percentagePl;
    [SerializeField] TextMeshProUGUI percentageEn;

    [HeaderAttribute("WITHOUT EVENTS")]
	[SerializeField] GameObject healthObject;
	[SerializeField] GameObject[] slotEnemy;
	[SerializeField] GameObject backgroundTopReg;
	[SerializeField] GameObject percentEnemy;

    [HeaderAttribute("BOSS EVENT INIT")]
	[SerializeField] GameObject healthBoss, slotBoss, BackgroudTopBoss;
	[SerializeField] GameObject percentBoss;

	[HeaderAttribute("SKILL REQ")]
	[SerializeField] GameObject[] skillIndicator;
	/// <summary>
	/// Every pooled floating-text object, normal and critical, so that InitTextPopUp can set all
	/// font sizes in one pass.
	/// </summary>
	[SerializeField] List<GameObject> child = new List<GameObject> ();
	[SerializeField] string[] skillId;
	[SerializeField] string[] skillName;
	/// <summary>
	/// Pools of normal and critical floating-text objects. They are stored untyped and cast back to
	/// GameObject when used.
	/// </summary>
	[SerializeField] ArrayList goText = new ArrayList ();
	[SerializeField] ArrayList goTextCrit = new ArrayList ();
	[SerializeField] Image[] skillImage;
	[SerializeField] GameObject[] skillLock;
	[SerializeField] GameObject[] goSkillBanner;
	[SerializeField] TextMeshProUGUI[] skillText;
	[SerializeField] Sprite[] playerSkillType;
	[SerializeField] Sprite[] enemySkillType;
	[SerializeField] bool whoIsSkilling;

	[HeaderAttribute("SKILL ANIMATOR")]
	[SerializeField] LeantweenEditor leanContainer;
	[SerializeField] GameObject[] skill;
	[SerializeField] GameObject skillContainer;
	[SerializeField] Material blckWhite;


	[HeaderAttribute("Pause")]
	[SerializeField] GameObject goPopupPause;
	[SerializeField] GameObject pauseButton;
	[SerializeField] GameObject resumeButton;
	[SerializeField] GameObject exitButton;
	[SerializeField] GameObject retryButton;
	Button pause;
	Button resume;
	Button exit;
	Button retry;

	[SerializeField] GameObject kill;

	[SerializeField] TextMeshProUGUI resumeTxt;
	[SerializeField] TextMeshProUGUI exitTxt;
	[SerializeField] TextMeshProUGUI retryTxt;

	[HeaderAttribute("FastForward Button")]
	[SerializeField] Button fastForward;
	[SerializeField] GameObject ffGo;
	[SerializeField] GameObject nfGo;
	[SerializeField] Button normalForward;

	[HeaderAttribute("Damage Float text")]
	GameObject floatText;
	[SerializeField] float dividerH, dividerW;// for position checking
	[SerializeField] GameObject floatTextCrit;
	/// <summary>
	/// A single cursor shared by both pools: whichever pool ProcessFloatingTexts is handed advances
	/// the same counter.
	/// </summary>
	[SerializeField] int indexPos;// index pos for object poolin	


	protected bool goTextCreated;
	protected bool isStart = false;

    bool isHistory = false, isHistoryTourney = false, isBossEvent = false;

    [HeaderAttribute("TRY AGAIN")]
    [SerializeField] Button tryAgainLose;
    public float offsetPos = 2;
    [SerializeField] Sprite[] hitSprite;
    [SerializeField] GameObject[] hitImage;
    /// <summary>
    /// t1 is the screen height relative to a 638-unit reference; InitTextPopUp scales the
    /// floating-text font size by it.
    /// </summary>
    float t1, t2;
    int thressoldScale;

    [HeaderAttribute("FASTFORW")]
    [SerializeField] GameObject fastForBtn;
    [SerializeField] GameObject normalBtn;
    RectTransform turnsE;
    RectTransform rectPause, rectFf, rectNorm;
    [SerializeField] RectTransform rectHelp;
    [SerializeField] RectTransform rectwave;
    [SerializeField] RectTransform rectIndicator;
    [SerializeField] RectTransform rectSkillCont;

    bool isActivateIndicator;
    /// <summary>
    /// The skill slot most recently deactivated. ClickExit uses it to restore that indicator if a
    /// player banner is still showing.
    /// </summary>
    int tempidxsk = 0;
    /// <summary>
    /// Cursor into UiManager.instance.itemChoosen for DeleteOnUse; OnEnable resets it to 0.
    /// </summary>
    int count = 0;
    /// <summary>
    /// Counts pause requests so that only the first one opens the popup. Resume and ClickExit set
    /// it back to 0.
    /// </summary>
    int countClick = 0;
    protected bool isPause = false;

    /// <summary>
    /// True while that side's skill banner is on screen; the DamageStaticReset coroutines clear it.
    /// </summary>
    bool skillInitP = false;
    bool skillInitE = false;

    /// <summary>
    /// Runs before OnEnable and Start, so instance and the catalogue references exist before any
    /// setup. It also caches the help button found among the children.
    /// </summary>
    void Awake()
    {
        instance = this;
		listMonster = GameData.Instance.Monsters;
		listItem = GameData.Instance.Items;
        helpButton = GetComponentInChildren<HelpButton>().gameObject;
    }

   
    /// <summary>
    /// First-time setup. Unity calls OnEnable before Start, and OnEnable skips _Reset while isStart
    /// is false, so this method alone prepares the first battle; every later enable goes through
    /// _Reset.
    /// </summary>
    void Start()
    {
        // GetRef has to come first. It sizes monstersTop and picks healthEnemy and percentageEn
        // for the boss or regular layout, and EnableAllMonster and the monster setup below depend
        // on both.
        GetRef();

		isStart = true;
        EnableAllMonster();

        isHistory = BattleMaster.GetMaster().onHistory();
        isHistoryTourney = BattleMaster.GetMaster().onHistoryTourney();
        isBossEvent = BattleMaster.GetMaster().isBossEvent;
        // Regular battles read the team from the user's saved slots. Boss events read all three
        // slots. History replays rebuild the team from BattleMaster ids without box data.
        if (!isHistory && !isBossEvent && !isHistoryTourney)
        {
            SetMonsterModel();
        }
        else if(isBossEvent)
        {
            SetMonsterModel(BattleMaster.GetMaster()._monsterID);
        }
        else if(isHistory || isHistoryTourney)
        {
            SetVariableHistory();
        }

        // The grey trailing bars start from whatever fill they currently show.
        backgreyE = bargreyE.fillAmount;
        backgreyP = bargreyP.fillAmount;

        resume = resumeButton.GetComponent<Button>();
        pause = pauseButton.GetComponent<Button>();
        exit = exitButton.GetComponent<Button>();
        retry = retryButton.GetComponent<Button>();

        // Pause is also reached through the back-key subscription made in OnEnable; both paths
        // pass through the countClick guard.
        resume.onClick.AddListener(Resume);
        pause.onClick.AddListener(Pause);
        exit.onClick.AddListener(ClickExit);
        retry.onClick.AddListener(BattleMaster.GetMaster().Retry);
        tryAgainLose.onClick.AddListener(BattleMaster.GetMaster().Retry);

        resumeTxt.text = GameData.Instance.UIContent.Get("txt_RESUME_PAUSE").Content;
        exitTxt.text = GameData.Instance.UIContent.Get("txt_EXIT_PAUSE").Content;
        retryTxt.text = GameData.Instance.UIContent.Get("txt_TRY_AGAIN").Content;

        fastForward.onClick.AddListener(FastForward);
        normalForward.onClick.AddListener(NormalForward);

        kill.GetComponent<Button>().onClick.AddListener(BattleMaster.GetMaster().GameEnd);
        kill.SetActive(false);
        bargreyE.gameObject.SetActive(true);

        // Items are shown only in campaign. Every other mode empties the chosen-item list so that
        // nothing carries over into the battle.
        if (BattleMaster.GetMaster().isCampaign)
        {
            SetItem();
        }
        else
        {
            UiManager.instance.itemChoosen.Clear();
        }
        
        // Retry is disabled for PvP, history replays, tournament history and social battles. The
        // lose panel's try-again button gets its Retry listener in every mode.
        if (BattleMaster.GetMaster().isPvp || 
            BattleMaster.GetMaster().onHistory() || 
            BattleMaster.GetMaster().onHistoryTourney() ||
            BattleMaster.GetMaster().isSocial  )
        {
            retry.interactable = false;
        }
        else
        {
            retry.interactable = true;
        }

        // Boss events hide the enemy grey bar and the pause button, and OnEnable also skips the
        // back-key pause subscription for them.
        if (BattleMaster.GetMaster().isBossEvent)
        {
            bargreyE.gameObject.SetActive(false);
            pauseButton.SetActive(false);
        }

        // Example: on a screen 1276 pixels high, t1 is 1276 / 638 = 2, so InitTextPopUp gives
        // floating text a font size of 30 * 2 = 60.
        dividerH = Screen.height;
        dividerW = Screen.width;
        t1 = dividerH / 638f;
        t2 = dividerW / 399f;

        // rectPopUp has to be set before InitTextPopUp runs, because the pooled texts are parented
        // under it.
        rectPopUp = rectObj.GetComponent<RectTransform>();
        txtSkillPlayer = skillInfo.GetComponent<TextMeshProUGUI>();
        txtSkillEnemy = skillInfoEn.GetComponent<TextMeshProUGUI>();
        DeactivateSkillindicator();

        // The versus overlay appears 0.7 seconds later, plays its Out animation two seconds after
        // that, and is hidden 0.4 seconds later still.
        Invoke("ShowVersus", 0.7f);
        InitTextPopUp();
        ffGo.SetActive(false);
        nfGo.SetActive(true);
        offsetPos = 2;
        // ShowPop's statImg argument indexes this array in the order filled here: 0 stun, 1
        // freeze, 2 sleep, 3 critical, 4 poison, 5 dodge, 6 reflect, 7 splash, 8 root, 9 counter,
        // 10 curse.
        System.Array.Resize(ref hitSprite, 11);
        hitSprite[0] = SpriteManager.GetSprite("hit_stun");
        hitSprite[1] = SpriteManager.GetSprite("hit_freeze");
        hitSprite[2] = SpriteManager.GetSprite("hit_sleep");
        hitSprite[3] = SpriteManager.GetSprite("hit_critical");
        hitSprite[4] = SpriteManager.GetSprite("hit_poison");
        hitSprite[5] = SpriteManager.GetSprite("hit_dodge");
        hitSprite[6] = SpriteManager.GetSprite("hit_reflect");
        hitSprite[7] = SpriteManager.GetSprite("hit_splash");
        hitSprite[8] = SpriteManager.GetSprite("hit_root");
        hitSprite[9] = SpriteManager.GetSprite("hit_counter");
        hitSprite[10] = SpriteManager.GetSprite("hit_curse");
        // Restores the fast-forward state kept on BattleMaster, which also swaps which speed
        // button is visible.
        if (BattleMaster.GetMaster().isFastForward)
        {
            FastForward();
        }

        // Tall-screen layout. The timer and the wave panel are re-anchored near the top (y 0.95).
        // The pause, speed, help, wave and indicator controls move down 70 units, and the skill
        // container moves right 35.
        if (UiManager.isXRes)
        {
            turnsE = goTimer.GetComponent<RectTransform>();
            rectPause = pauseButton.GetComponent<RectTransform>();
            rectFf = fastForBtn.GetComponent<RectTransform>();
            rectNorm = normalBtn.GetComponent<RectTransform>();

            Vector2 vec = new Vector2(1, 0.95f);

            turnsE.anchorMax = vec;
            turnsE.anchorMin = vec;

            vec = new Vector2(rectPause.localPosition.x, rectPause.localPosition.y - 70);
            rectPause.localPosition = vec;
            vec = new Vector2(rectFf.localPosition.x, rectFf.localPosition.y - 70);
            rectFf.localPosition = vec;
            vec = new Vector2(rectHelp.localPosition.x, rectHelp.localPosition.y - 70);
            rectHelp.localPosition = vec;
            vec = new Vector2(rectwave.localPosition.x, rectwave.localPosition.y - 70);
            rectwave.localPosition = vec;
            vec = new Vector2(0, 0.95f);
            rectwave.anchorMax = vec;
            rectwave.anchorMin = vec;

            vec = new Vector2(rectIndicator.localPosition.x, rectIndicator.localPosition.y - 70);
            rectIndicator.localPosition = vec;

            vec = new Vector2(rectNorm.localPosition.x, rectNorm.localPosition.y - 70);
            rectNorm.localPosition = vec;

            vec = new Vector2(rectSkillCont.localPosition.x + 35, rectSkillCont.localPosition.y);
            rectSkillCont.localPosition = vec;

        }
    }

	/// <summary>
	/// Switches the enemy HUD between the single-slot boss layout and the three-slot layout. It
	/// rebinds healthEnemy, percentageEn and monstersTop so that later calls write to the visible
	/// objects, and each branch hides the other layout's objects.
	/// </summary>
	void GetRef()
    {
        if (BattleMaster.GetMaster().isBossEvent)
        {
            BackgroudTopBoss.SetActive(true);
            slotBoss.SetActive(true);
            healthBoss.SetActive(true);
            healthEnemy = healthBoss.GetComponent<Image>();
            System.Array.Resize(ref monstersTop, 1);
            monstersTop[0] = slotBoss.GetComponent<PrefabMaterial>();
            percentageEn = percentBoss.GetComponent<TextMeshProUGUI>();
            backgroundTopReg.SetActive(false);
            healthObject.SetActive(false);
            percentEnemy.SetActive(false);
            // slotEnemy must hold at least three entries; for a boss, all three are hidden.
            for (int i = 0; i < 3; i++)
			{
                slotEnemy[i].SetActive(false);
            }
        }
        else
        {
            healthObject.SetActive(true);
            backgroundTopReg.SetActive(true);
            percentEnemy.SetActive(true);
            healthEnemy = healthObject.GetComponent<Image>();

            System.Array.Resize(ref monstersTop, 3);
            for (int i = 0; i < 3; i++)
            {
                slotEnemy[i].SetActive(true);
                monstersTop[i] = slotEnemy[i].GetComponent<PrefabMaterial>();
            }

            percentageEn = percentEnemy.GetComponent<TextMeshProUGUI>();
            BackgroudTopBoss.SetActive(false);
            slotBoss.SetActive(false);
            healthBoss.SetActive(false);
        }
    }

	/// <summary>
	/// Leaves the battle from the pause menu. Campaign exits are reported to analytics,
	/// BattleMaster ends the game, and initExit is raised; _Reset lowers it again on the next
	/// entry.
	/// </summary>
	private void ClickExit()
	{
        if (BattleMaster.GetMaster().isCampaign)
        {
            StartGame.SendAnalytic(AnalyticType.player_exit);
        }
        BattleMaster.GetMaster().GameEnd();

        // Only non-boss battles subscribed Pause to the back key in OnEnable, so only they
        // unsubscribe here.
        if (!BattleMaster.GetMaster().isBossEvent)
        {
            UiManager.instance.backClick -= Pause;
        }
        // A player skill banner may still be showing. This closes it and returns the indicator
        // stored in tempidxsk to its greyed state and original sibling position, repeating the
        // steps DeactivateIndicator performs.
        if (skillInitP)
        {
            PlayAnimations("outbanner_p");
            leanContainer.Play("DeactivateSkill" + tempidxsk);
            skillIndicator[tempidxsk].SetActive(false);
            skillImage[tempidxsk].material = blckWhite;
            skill[tempidxsk].transform.SetSiblingIndex(tempidxsk);
        }
        if (skillInitE)
        {
            PlayAnimations("outbanner_en");
        }
        // Resetting the click counter lets the next battle's first Pause open the popup.
        countClick = 0;
        
        BattleMaster.GetMaster().initExit = true;
	}

    public override void OnEnableUI()
    {
    }

	/// <summary>
	/// Runs on every activation. On the first one, isStart is still false, so only counters, the
	/// help button and subscriptions are set and Start does the rest. On later activations, _Reset
	/// rebuilds the battle HUD.
	/// </summary>
	void OnEnable()
	{
        BroadcastMessageManager.DisableContainer();
        HelpManager.Reset();
        // SetItem counts upward from this value, so resetting it here keeps itemCount from
        // accumulating across battles.
        itemCount = 0;
        if (!BattleMaster.GetMaster().isBossEvent)
        {
            UiManager.instance.backClick += Pause;
        }
        count = 0;
        helpButton.SetActive(true);
        turnPlayer.transform.parent.gameObject.SetActive(true);
        if (isStart)
        {
            _Reset();
            leanEditor.Play("Reset");
        }
	}

    /// <summary>
    /// Fills the same eleven hit icons that Start loads, but spreads the lookups over several
    /// frames with an end-of-frame wait after every few.
    /// </summary>
    IEnumerator SetupHitSprite()
    {
        hitSprite = new Sprite[11];
        hitSprite[0] = SpriteManager.GetSprite("hit_stun");
        hitSprite[1] = SpriteManager.GetSprite("hit_freeze");
        hitSprite[2] = SpriteManager.GetSprite("hit_sleep");
        yield return new WaitForEndOfFrame();
        hitSprite[3] = SpriteManager.GetSprite("hit_critical");
        hitSprite[4] = SpriteManager.GetSprite("hit_poison");
        hitSprite[5] = SpriteManager.GetSprite("hit_dodge");
        hitSprite[6] = SpriteManager.GetSprite("hit_reflect");
        yield return new WaitForEndOfFrame();
        hitSprite[7] = SpriteManager.GetSprite("hit_splash");
        hitSprite[8] = SpriteManager.GetSprite("hit_root");
        hitSprite[9] = SpriteManager.GetSprite("hit_counter");
        yield return new WaitForEndOfFrame();
        hitSprite[10] = SpriteManager.GetSprite("hit_curse");
    }

    /// <summary>
    /// Shows the kill button, whose click Start wired to BattleMaster.GameEnd.
    /// </summary>
    public void ActivateBack()
    {
        kill.SetActive(true);
    }

	/// <summary>
	/// Re-entry counterpart of Start, run from OnEnable after the first battle. It repeats the
	/// layout, team, item and retry setup and restarts the versus overlay. It also calls the
	/// floating-text setup, which does nothing once the pools exist, resets the skill strip and
	/// clears initExit. Button listeners, hit sprites and tall-screen offsets are not reapplied,
	/// because Start's changes to them persist.
	/// </summary>
	private void _Reset()
	{
        GetRef();
        EnableAllMonster();

        isHistory = BattleMaster.GetMaster().onHistory();
        isHistoryTourney = BattleMaster.GetMaster().onHistoryTourney();
        isBossEvent = BattleMaster.GetMaster().isBossEvent;
        if (!isHistory && !isBossEvent && !isHistoryTourney)
        {
            SetMonsterModel();
        }
        else if(isBossEvent)
        {
            SetMonsterModel(BattleMaster.GetMaster()._monsterID);
        }
        else if(isHistory || isHistoryTourney)
        {
            SetVariableHistory();
        }
        // SetItem is called below for campaign only. OnEnable sets itemCount to 0 beforehand.

        bargreyE.gameObject.SetActive(true);
        backgreyE = bargreyE.fillAmount;
        backgreyP = bargreyP.fillAmount;

        kill.SetActive(false);

        if (BattleMaster.GetMaster().isCampaign)
        {
            SetItem();
        }
        else
        {
            UiManager.instance.itemChoosen.Clear();
        }

        if (BattleMaster.GetMaster().isPvp || BattleMaster.GetMaster().onHistory() || BattleMaster.GetMaster().onHistoryTourney() || BattleMaster.GetMaster().isSocial)
        {
            retry.interactable = false;
        }
        else
        {
            retry.interactable = true;
        }
        if (BattleMaster.GetMaster().isBossEvent)
        {
            bargreyE.gameObject.SetActive(false);
            pauseButton.SetActive(false);
        }

        rectPopUp = rectObj.GetComponent<RectTransform>();
        txtSkillPlayer = skillInfo.GetComponent<TextMeshProUGUI>();
        txtSkillEnemy = skillInfoEn.GetComponent<TextMeshProUGUI>();

        Invoke("ShowVersus", 0.7f);
        countClick = 0;
        InitTextPopUp();
        ffGo.SetActive(false);
        nfGo.SetActive(true);
        // Returns the skill strip's animation and every skill icon to the greyed state in their
        // original order.
        leanContainer.Play("reset");
        ResetSkillIndicator();
        BattleMaster.GetMaster().initExit = false;
        if (BattleMaster.GetMaster().isFastForward)
        {
            FastForward();
        }
	}

    /// <summary>
    /// Shows all player portraits and hides every enemy slot. SetStatusMonster then re-shows only
    /// as many slots as there are enemies.
    /// </summary>
    void EnableAllMonster()
    {
        foreach (var temp in monstersBattle)
        {
            temp.gameObject.SetActive(true);
        }
        foreach (var temp in monstersTop)
        {
            temp.gameObject.SetActive(false);
        }
    }

	/// <summary>
	/// Undoes per-battle state so the next OnEnable and _Reset start clean. Rotation counters and
	/// the swap flag go to zero, portraits are un-greyed and returned to their home frames, result
	/// overlays close, DisableWhileEnd(true) shows the HUD again, pooled texts are blanked, and the
	/// team arrays are dropped.
	/// </summary>
	void OnDisable()
	{
        timerPlayerMonster = 0;
        timerEnemyMonster = 0;
        monsterLength = 0;
        isFull = false;
        // Assumes three player portraits and three portrait animators.
        for (int i = 0; i < 3; i++)
        {
            monsterAnimations[i].Play("Reset");
            monstersBattle[i].SetWhiteColor();
        }
        // Enemy slots are shown again here, and EnableAllMonster hides them during the next setup.
        for (int i = 0, length = monstersTop.Length; i < length; i++)
        {
            (monstersTop[i] as PrefabMaterial).gameObject.SetActive(true);
            monstersTop[i].SetWhiteColor();
        }
        ResetMonster();

        foreach (var temp in winLoseDimmerObject)
        {
            temp.SetActive(false);
        }

        DisableWhileEnd(true);

        endStatus.text = string.Empty;
        goPopupPause.SetActive(false);
        pauseButton.SetActive(true);
        ResetText(goText.ToArray());
        ResetText(goTextCrit.ToArray());

        monsters = null;
        boxs = null;
    }

    /// <summary>
    /// Reparents portrait i under frame i, undoing the moves SetNextMonster made during the battle.
    /// </summary>
    private void ResetMonster()
    {
        for (int i = 0; i < 3; i++)
        {
            monstersBattle[i].gameObject.SetActive(true);
            monstersBattle[i].transform.SetParent(framesMonster[i]);
        }
    }


    public void SetTurn(string text)
    {
        turnPlayer.text = text;
    }

    /// <summary>
    /// Copies the first three team and box entries into indices 3 to 5, so both arrays must hold at
    /// least six entries when this runs.
    /// </summary>
    void SetTurnmonsters()
    {
        boxs[3] = boxs[0];
        boxs[4] = boxs[1];
        boxs[5] = boxs[2];

        monsters[3] = monsters[0];
        monsters[4] = monsters[1];
        monsters[5] = monsters[2];
    }

    public void DeactivateSkillindicator()
    {
        for (int i = 0, length = skillIndicator.Length; i < length; i++)
        {
            skillIndicator[i].SetActive(false);
        }
    }

    /// <summary>
    /// Starts the highlight sequence for skill slot idx; ActivateIndicator does the work.
    /// </summary>
    public void ActivateSkillIndicator(int idx)
    {
        StartCoroutine(ActivateIndicator(idx));
    }

    /// <summary>
    /// Highlights a skill. It plays the slot's Start animation, removes the black-and-white
    /// material so the icon shows in colour, and moves the slot to the end of its siblings so it
    /// draws on top. After 0.1 s it plays End and shows the indicator; after another 0.1 s the
    /// container returns to idle.
    /// </summary>
    IEnumerator ActivateIndicator(int idx)
    {
        isActivateIndicator = true;
        leanContainer.Play("ActivateSkill" + idx + "Start");
        skillImage[idx].material = null;
        skill[idx].transform.SetAsLastSibling();
        yield return new WaitForSeconds(0.1f);
        leanContainer.Play("ActivateSkill" + idx + "End");
        skillIndicator[idx].SetActive(true);
        yield return new WaitForSeconds(0.1f);
        leanContainer.Play("idle");
    }

    /// <summary>
    /// Reverses ActivateIndicator and records idx in tempidxsk. Restoring sibling index idx relies
    /// on slot i originally sitting at sibling position i, which ResetSkillIndicator also assumes.
    /// </summary>
    IEnumerator DeactivateIndicator(int idx)
    {
        tempidxsk = idx;
        leanContainer.Play("DeactivateSkill" + idx);
        skillIndicator[idx].SetActive(false);
        skillImage[idx].material = blckWhite;
        skill[idx].transform.SetSiblingIndex(idx);
        yield return new WaitForSeconds(0.1f);
        leanContainer.Play("idle");
        isActivateIndicator = false;
    }
    
    /// <summary>
    /// Puts every skill icon back to greyscale in its original sibling order, whichever one was
    /// highlighted.
    /// </summary>
    void ResetSkillIndicator(){
        for (int j = 0; j < skillImage.Length; j++)
        {
            skillImage[j].material = blckWhite;
            skill[j].transform.SetSiblingIndex(j);
        }
    }

    public void DeactivateSkillIndicator(int idx)
    {
        StartCoroutine(DeactivateIndicator(idx));
    }

    public void SetEnemyName(string text)
    {
        enemyName.text = text;
    }

    /// <summary>
    /// Example: SetWaveBar("2", "5") shows 2/5.
    /// </summary>
    public void SetWaveBar(string cnt, string total)
    {
        enemyWaveCount.text = cnt + "/" + total;
    }

    /// <summary>
    /// Builds the team from the user's three saved slots, where -1 marks an empty slot that stays
    /// null in monsters and boxs. Example: slots (12, -1, 7) give monsters [A, null, B] and add 2
    /// to monsterLength.
    /// </summary>
    private void SetMonsterModel()
    {
        UserModel user = SessionManager.CurrentSession.GetUserModel();
        MonsterBox box = SessionManager.CurrentSession.GetMonsterBox();
        monsters = new MonsterModel[3];
        boxs = new BoxModel[3];

        if (user.Monster1 != -1)
        {
            boxs[0] = box.Get(user.Monster1);
            monsters[0] = box.Get(user.Monster1).Model;
            monsterLength++;
        }
        if (user.Monster2 != -1)
        {
            boxs[1] = box.Get(user.Monster2);
            monsters[1] = box.Get(user.Monster2).Model;
            monsterLength++;
        }
        if (user.Monster3 != -1)
        {
            boxs[2] = box.Get(user.Monster3);
            monsters[2] = box.Get(user.Monster3).Model;
            monsterLength++;
        }

        // SetStatusMonster fills the portraits from BattleMaster's id arrays, not from the arrays
        // just built here.
        SetStatusMonster(monsterLength);

    }

    /// <summary>
    /// Boss-event team setup. It reads all three saved slots and fixes monsterLength at 3, so every
    /// slot is expected to hold a monster.
    /// </summary>
    private void SetMonsterModel(int[] monsterId)
    {
        MonsterBox box = SessionManager.CurrentSession.GetMonsterBox();
        UserModel model = SessionManager.CurrentSession.GetUserModel();

        monsters = new MonsterModel[3];
        boxs = new BoxModel[3];

        boxs[0] = box.Get(model.Monster1);
        monsters[0] = boxs[0].Model;

        boxs[1] = box.Get(model.Monster2);
        monsters[1] = boxs[1].Model;

        boxs[2] = box.Get(model.Monster3);
        monsters[2] = boxs[2].Model; 

        monsterLength = 3;
        SetStatusMonster(monsterLength);
    }

    /// <summary>
    /// Variant that fills the portraits from BattleMaster's integer spawn ids (_enemyIDforSpawn and
    /// _monsterID) instead of the string ids.
    /// </summary>
    private void SetStatusMonster()
    {
        int[] monsterIds = BattleMaster.GetMaster()._enemyIDforSpawn;
        int[] playerMonId = BattleMaster.GetMaster()._monsterID;
        enemyLength = monsterIds.Length;


        for (int i = 0; i < enemyLength; i++)
        {
            monstersTop[i].gameObject.SetActive(true);
            MonsterModel monsterModel = listMonster.Get(monsterIds[i]);
            monstersTop[i].SetStatusMonster(monsterModel);
        }

        for (int i = 0; i < 3; i++)
        {
            MonsterModel monster = listMonster.Get(playerMonId[i]);
            monstersBattle[i].SetStatusMonsterForBattle(monster);
        }

        SetNameMonster();
    }

    /// <summary>
    /// Shows one enemy slot per entry in BattleMaster._enemyID and loads the three player battle
    /// portraits from _playerID, then updates the name and skill strip. _enemyID must be no longer
    /// than monstersTop, which has one entry in boss events, and _playerID needs at least three
    /// entries.
    /// </summary>
    private void SetStatusMonster(int monsterCount)
    {
        string[] monsterIds = BattleMaster.GetMaster()._enemyID;
        string[] playerMonId = BattleMaster.GetMaster()._playerID;
        enemyLength = monsterIds.Length;


        for (int i = 0; i < enemyLength; i++)
        {
            monstersTop[i].gameObject.SetActive(true);
            MonsterModel monsterModel = listMonster.Get(monsterIds[i]);
            monstersTop[i].SetStatusMonster(monsterModel);
        }

        for (int i = 0; i < 3 ; i++)
        {
            MonsterModel monster = listMonster.Get(playerMonId[i]);
            monstersBattle[i].SetStatusMonsterForBattle(monster);
        }
        
        SetNameMonster();
    }


    /// <summary>
    /// Shows the front monster's name and unlocks all five skill slots. It then relocks and fills
    /// the slots from the front monster's box in live battles, or from recorded skill lists in
    /// history replays. SetNextMonster calls this after each rotation so the strip follows the new
    /// front monster.
    /// </summary>
    private void SetNameMonster()
    {
        if (monsters.Length > 0)
        {
            nameMonster.text = monsters[0].MonsterName;
        }

        ResetLockSkill();

        if (!BattleMaster.GetMaster().onHistory() && !BattleMaster.GetMaster().onHistoryTourney())
        {
            SetSkill();
        }
        else
        {
            SetSkillHistory();
        }
    }

    /// <summary>
    /// Fills the five-slot skill strip from boxs[0]'s skills. Example: with three skills, slots 3
    /// and 4 show the localized locked label, and slots 0 to 2 get a sprite, a name and an id. The
    /// id list then goes to BattleMaster.GetSkilltypePlayer.
    /// </summary>
    private void SetSkill()
    {
        List<MonsterSkill> list = boxs[0].MonsterSkills;
        int length = list.Count;

        // skillId and skillName are resized to the exact skill count, so the idx passed to
        // SkillInitialized must be below that count.
        System.Array.Resize(ref skillId, length);
        System.Array.Resize(ref skillName, length);

        for (int i = length; i < 5; i++)
        {
            skillLock[i].SetActive(true);
            skillText[i].text = GameData.Instance.UIContent.Get("txt_LOCKED").Content;
        }

        for (int i = 0; i < length; i ++)
        {
            skillId[i] = list[i].Model.SkillId;
            skillImage[i].sprite = SpriteManager.GetSprite(list[i].Model.ResourceName);
            skillName[i] = list[i].Model.SkillName;
            skillText[i].text = skillName[i];
        }

        BattleMaster.GetMaster().GetSkilltypePlayer(skillId);

        list = null;
    }

    /// <summary>
    /// History replays take the team from BattleMaster._monsterID through the monster catalogue.
    /// boxs is left untouched here, which is why SetNextMonster skips the box rotation and
    /// SetNameMonster reads recorded skills instead of boxs[0].
    /// </summary>
    private void SetVariableHistory()
    {
        MonsterModelList listM = GameData.Instance.Monsters;

        monsters = new MonsterModel[3];

        for (int i = 0; i < 3; i ++)
        {
            monsters[i] = listM.Get(BattleMaster.GetMaster()._monsterID[i]);
        }

        monsterLength = 3;
        SetStatusMonster(3);
    }

    /// <summary>
    /// Picks the recorded skill list for the active monster (BattleMaster.active 0, 1 or 2 selects
    /// _SkillHistory1, 2 or 3). It locks the slots past that list's length and fills the rest from
    /// the skill catalogue. Any other active value leaves length at 0, so skillId and skillName
    /// become empty and no slot is filled or locked.
    /// </summary>
    private void SetSkillHistory()
    {
        SkillModelList listS = GameData.Instance.Skills;
        List<SkillModel> temp = new List<SkillModel>();

        int length = 0;
        string[] uitemp = new string[0];
        switch (BattleMaster.GetMaster().active)
        {
            case 0:
                int mref1 = BattleMaster.GetMaster()._SkillHistory1.Length;
                System.Array.Resize(ref uitemp, mref1);
                uitemp = BattleMaster.GetMaster()._SkillHistory1;

                for (int i = mref1; i < 5; i++)
                {
                    skillLock[i].SetActive(true);
                    skillText[i].text = GameData.Instance.UIContent.Get("txt_LOCKED").Content;
                }

                for (int i = 0; i < mref1; i++)
                {
                    temp.Add(listS.Get(uitemp[i]));
                }
                length = mref1;
                break;
            case 1:
                int mref2 = BattleMaster.GetMaster()._SkillHistory2.Length;
                System.Array.Resize(ref uitemp, mref2);
                uitemp = BattleMaster.GetMaster()._SkillHistory2;

                for (int i = mref2; i < 5; i++)
                {
                    skillLock[i].SetActive(true);
                    skillText[i].text = GameData.Instance.UIContent.Get("txt_LOCKED").Content;
                }

                for (int i = 0; i < mref2; i++)
                {
                    temp.Add(listS.Get(uitemp[i]));
                }
                length = mref2;
                break;
            case 2:
                int mref3 = BattleMaster.GetMaster()._SkillHistory3.Length;
                System.Array.Resize(ref uitemp, mref3);
                uitemp = BattleMaster.GetMaster()._SkillHistory3;

                for (int i = mref3; i < 5; i++)
                {
                    skillLock[i].SetActive(true);
                    skillText[i].text = GameData.Instance.UIContent.Get("txt_LOCKED").Content;
                }

                for (int i = 0; i < mref3; i++)
                {
                    temp.Add(listS.Get(uitemp[i]));
                }
                length = mref3;
                break;
        }
        System.Array.Resize(ref skillId, length);
        System.Array.Resize(ref skillName, length);
        for (int i = 0; i < length; i++)
        {
            skillId[i] = temp[i].SkillId;
            skillImage[i].sprite = SpriteManager.GetSprite(temp[i].ResourceName);
            skillName[i] = temp[i].SkillName;
            skillText[i].text = skillName[i];
        }

        BattleMaster.GetMaster().GetSkilltypePlayer(skillId);
    }

    /// <summary>
    /// Unlocks all five slots; the skill setters then lock the ones beyond the current skill count.
    /// </summary>
    void ResetLockSkill()
    {
        for (int i = 0; i < 5; i ++)
        {
            skillLock[i].SetActive(false);
        }
    }

    /// <summary>
    /// Shows each chosen item that still exists in the inventory and counts it in itemCount. The
    /// frame index is the item's position in itemChoosen, so an item missing from the inventory
    /// leaves its frame hidden instead of moving later items forward.
    /// </summary>
    private void SetItem()
    {
        UiManager manager = UiManager.instance;
        ItemModelList modelList = GameData.Instance.Items;

        int length = manager.itemChoosen.Count;

        if (length > 0)
        {
            for (int i = 0; i < length; i++)
            {
                InventoryItemModel invItem = SessionManager.CurrentSession.GetInventory().Get(UiManager.instance.itemChoosen[i].ItemId);
                if (invItem != null)
                {
                    itemCount++;
                    ItemFrames[i].SetActive(true);
                    Item[i].sprite = GenerateItemImage(GameData.Instance.Items.Get(invItem.ItemId).ResourceName);
                }
            }
        }
    }

    /// <summary>
    /// Clears every item frame; ItemFrames must be at least as long as Item.
    /// </summary>
    private void DeleteItem()
    {
        for (int i = 0; i < Item.Length; i++)
        {
            Item[i].sprite = null;
            ItemFrames[i].SetActive(false);
        }
    }

    /// <summary>
    /// Consumes one chosen item when an item is used in battle. Starting at count, it takes the
    /// first itemChoosen entry still found in the inventory. It lowers that item's quantity (never
    /// below zero), nulls the entry, hides its frame and moves count past it. Example: with count
    /// at 0 and entry 0 missing, count becomes 1, the loop finds entry 1, consumes it and leaves
    /// count at 2.
    /// </summary>
    public void DeleteOnUse()
    {
        bool isNull = false;

        InventoryItemModel invItem = SessionManager.CurrentSession.GetInventory().Get(UiManager.instance.itemChoosen[count].ItemId);

        if (invItem != null)
        {
            if (invItem.Quantity > 0)
            {
                invItem.Quantity--;
            }

            UiManager.instance.itemChoosen[count] = null;
            isNull = true;

            // The bounds checks skip hiding when count is past the end of ItemFrames or Item.
            if (ItemFrames.Length > count)
            {
                ItemFrames[count].SetActive(false);
                if (Item.Length > count)
                {
                    Item[count].sprite = null;
                }
            }
        }

        count++;
        // Entered only when the entry at the starting count was not in the inventory. It keeps
        // advancing count until a lookup succeeds, then consumes that entry with the same steps as
        // above.
        while (!isNull)
        {
            if (invItem == null)
            {
                invItem = SessionManager.CurrentSession.GetInventory().Get(UiManager.instance.itemChoosen[count].ItemId);
                if (invItem == null)
                {
                    count++;
                }
            }
            else
            {
                if (invItem.Quantity > 0)
                {
                    invItem.Quantity--;
                }

                UiManager.instance.itemChoosen[count] = null;
                isNull = true;

                if (ItemFrames.Length > count)
                {
                    ItemFrames[count].SetActive(false);
                    if (Item.Length > count)
                    {
                        Item[count].sprite = null;
                    }
                }

                isNull = true;
                count++;
            }
        }     

    }

    

    /// <summary>
    /// Rotates the player's team after the front monster falls. It greys the outgoing portrait,
    /// plays the roll animations, reparents portraits among the frames, and shifts monsters (and
    /// boxs, outside history replays) one place so the next monster sits at index 0.
    /// </summary>
    public void SetNextMonster()
    {
        // && binds tighter than ||, so this returns in three cases: outside history replays when
        // the team has already rotated twice, when fewer than two monsters are loaded, or when a
        // two-monster team has already swapped.
        if (!isHistory && !isHistoryTourney && timerPlayerMonster > 1 || monsterLength < 2 || isFull)
        {
            return;
        }
        monstersBattle[timerPlayerMonster].SetGreyColor();

        // A two-monster team swaps only once, so it gets fixed roll animations and sets isFull.
        // Larger teams play Roll 0 or Roll 1 depending on the rotation count.
        bool isIterateTwice = monsterLength == 2;
        if(isIterateTwice)
        {
            monsterAnimations[0].Play("Roll 2");
            monsterAnimations[1].Play("Roll 0");
            isFull = true;
        }
        else
        {
            foreach (var monsterAnim in monsterAnimations)
            {
                monsterAnim.Play("Roll " + timerPlayerMonster);
            }
        }

        // Trace for three monsters: reverseCount goes 2, then 1 - 1 = 0, then -1 - 2 = -3, which
        // becomes 1. So the frame 0 portrait moves to frame 2, frame 1's to frame 0, and frame 2's
        // to frame 1. For two monsters it gives 1, then -1 clamped to 0, which swaps the pair.
        int sibCount = 0;
        int reverseCount = (monsterLength - 1);
        while (sibCount < monsterLength)
        {
            Transform monster = framesMonster[sibCount].GetComponentInChildren<LeantweenHelper>().transform;

            reverseCount = reverseCount - sibCount;
            reverseCount = reverseCount < 0 && !isIterateTwice ? 1: reverseCount;
            reverseCount = reverseCount < 0 ? 0 : reverseCount;

            monster.SetParent(framesMonster[reverseCount].transform);
            
            sibCount++;
            reverseCount--;
        }

        timerPlayerMonster++;
        // With an empty middle slot, the last monster is moved up first, so [A, null, C] becomes
        // [A, C, null] and then rotates to [C, null, A].
        if (monsters[1] == null)
        {
            monsters[1] = monsters[2];
            monsters[2] = null;
            if (!isHistory && !isHistoryTourney)
            {
                boxs[1] = boxs[2];
                boxs[2] = null;
            }
        }
        // Left rotation: [A, B, C] becomes [B, C, A], which puts the next monster in front for
        // SetNameMonster.
        MonsterModel temp = monsters[0];
        monsters[0] = monsters[1];
        monsters[1] = monsters[2];
        monsters[2] = temp;
        if (!isHistory && !isHistoryTourney)
        {
            BoxModel tempb = boxs[0];
            boxs[0] = boxs[1];
            boxs[1] = boxs[2];
            boxs[2] = tempb;
        }


        SetNameMonster();
    }

    /// <summary>
    /// Greys the current enemy slot and advances timerEnemyMonster. It stops once the index reaches
    /// the last slot, so the one-slot boss layout never advances. With three enemies the lean
    /// editor plays entry 0 after the first advance and entry 1 after the second; with two it
    /// always plays entry 2.
    /// </summary>
    public void SetNextEnemyMonster()
    {
        if (timerEnemyMonster >= (monstersTop.Length - 1))
        {
            return;
        }
        monstersTop[timerEnemyMonster].SetGreyColor();
        timerEnemyMonster++;

        if (enemyLength > 1)
        {
            int arrayLength = enemyLength > 2 ? timerEnemyMonster - 1 : 2;
            leanEditor.Play(arrayLength);
        }
    }

	/// <summary>
	/// Opens the pause popup and asks BattleMaster to pause gameplay. Both the pause button and the
	/// back key call this, and countClick makes every call after the first do nothing until Resume
	/// clears it.
	/// </summary>
	public void Pause()
	{

        countClick++;
        if (countClick > 1)
        {
            return;
        }
		goPopupPause.SetActive(true);
		BattleMaster.GetMaster().PauseScaleGameplay();
        isPause = true;
	}

	private IEnumerator SetTimeScale(float time, float delay)
	{
		yield return null;
	}

	/// <summary>
	/// Undoes Pause: it clears the click guard, hides the popup and asks BattleMaster to restore
	/// normal gameplay speed.
	/// </summary>
	public void Resume()
	{
        countClick = 0;
        goPopupPause.SetActive(false);
        isPause = false;
        BattleMaster.GetMaster().NormalScaleGameplay();
	}

	private Sprite GeneratePrefab(string monsterName)
	{
		return SpriteManager.GetSprite(monsterName);
	}

	/// <summary>
	/// Loads the sprite from the Resources folder under Prefabs/Skills, unlike the other lookups,
	/// which go through SpriteManager.
	/// </summary>
	private Sprite GenerateSkillImage(string resource)
	{
		return Resources.Load<Sprite>("Prefabs/Skills/" + resource);
	}

    private Sprite GenerateItemImage(string resource)
    {
        return SpriteManager.GetSprite(resource);
    }

    /// <summary>
    /// Called through Invoke from Start and _Reset; it schedules SetAnimOut two seconds later.
    /// </summary>
    public void ShowVersus()
    {
        winLoseDimmerObject[0].SetActive(true);
        Invoke("SetAnimOut", 2f);
    }

    private void SetAnimOut()
    {
        anim2.Play("Out");
        StartCoroutine(DisableObject(winLoseDimmerObject[0], 0.4f));
    }

    /// <summary>
    /// Hides go after delay, then waits for the next fixed update before returning the skill
    /// container to idle.
    /// </summary>
    IEnumerator DisableObject(GameObject go, float delay)
    {
        yield return new WaitForSeconds(delay);
        go.SetActive(false);
        yield return new WaitForFixedUpdate();
        leanContainer.Play("idle");
    }

    /// <summary>
    /// Closes the panel at index 2, the same one SetRewardPvp shows for PvP, after its OUT Lose
    /// animation.
    /// </summary>
    public void CloseLose()
    {
        PlayAnimations("OUT Lose");
        StartCoroutine(DisableObject(winLoseDimmerObject[2], 0.5f));
    }
    /// <summary>
    /// Closes the campaign result panel at index 1 after its OUT Win animation.
    /// </summary>
    public void CloseWin()
    {
        PlayAnimations("OUT Win");
        StartCoroutine(DisableObject(winLoseDimmerObject[1], 0.5f));
    }

    
    /// <summary>
    /// Toggles the in-battle HUD as a group. DisableOnEnd calls it with false when the battle ends,
    /// and OnDisable calls it with true to restore the HUD for the next battle. In both cases the
    /// health fills reset to full, both speed buttons are hidden, skill texts and indicators are
    /// cleared, and item frames are emptied.
    /// </summary>
    void DisableWhileEnd(bool act)
    {
        healthPlayer.fillAmount = 1;
        healthEnemy.fillAmount = 1;
        healthPlayer.gameObject.SetActive(act);
        healthEnemy.gameObject.SetActive(act);

        bargreyE.gameObject.SetActive(act);
        bargreyP.gameObject.SetActive(act);
        goTimer.SetActive(act);
        enemyWaveCount.gameObject.SetActive(act);
        goFramebatt.SetActive(act);
        goFrameWave.SetActive(act);
        pauseButton.SetActive(act);
        ffGo.SetActive(false);
        nfGo.SetActive(false);
        txtSkillPlayer.text = string.Empty;
        txtSkillEnemy.text = string.Empty;
        DeactivateSkillindicator();
        DeleteItem();
    }

    /// <summary>
    /// Battle end: stops the back key from opening the pause popup, then shows the result after 0.1
    /// seconds.
    /// </summary>
    public void GetPopUpWin(STATUS_BATTLE mode, STATUS_BATTLE status, int starCount, bool isHistoryTournament)
    {
        UiManager.instance.backClick -= Pause;
        
        StartCoroutine(SetRewardPvp(mode, status, starCount, isHistoryTournament));
    }

    /// <summary>
    /// PVP mode shows panel 2 and lets UIBattlePvpManager fill it. CAMPAIGN shows panel 1 and
    /// passes the team and star count to UIBattlePveManager. Any other mode shows nothing.
    /// </summary>
    IEnumerator SetRewardPvp(STATUS_BATTLE mode, STATUS_BATTLE status, int starCount, bool isHistoryTournament)
    {
        yield return new WaitForSeconds(0.1f);
        if (mode == STATUS_BATTLE.PVP)
        {
            winLoseDimmerObject[2].SetActive(true);
            UIBattlePvpManager.SetupStatus(status, isHistoryTournament);
        }
        else if (mode == STATUS_BATTLE.CAMPAIGN)
        {
            winLoseDimmerObject[1].SetActive(true);
            UIBattlePveManager.SetupStatus(status, monsters, starCount);
        }
    }

    /// <summary>
    /// Plays a named clip on the shared anim helper; banners, result panels and the exit path all
    /// route through it.
    /// </summary>
    public void PlayAnimations(string Play)
    {
        anim.Play(Play);
    }


	#region FLOATING TEXT
	/// <summary>
	/// Builds the floating-text pools once; goTextCreated makes later calls do nothing. Element 0
	/// of battleFonts and of battleFontsCrit is created first. For an array of length n, the nested
	/// loops then create (n-1)*(n-1) more copies, for example 9 when n is 4. Every pooled object is
	/// parented under rectPopUp and gets a font size of 30 * t1.
	/// </summary>
	private  void InitTextPopUp()
	{
		if (!goTextCreated)
		{
			//Check null yg Awal
			if (floatText == null)
			{
				floatText = Instantiate(battleFonts[0]);
				floatText.name = "FloatingText(0)";
				floatText.transform.SetParent(rectPopUp.transform);
			}
			if (floatTextCrit == null)
			{
				floatTextCrit = Instantiate(battleFontsCrit[0]);
				floatTextCrit.name = "FloatingTextCrit(0)";
				floatTextCrit.transform.SetParent(rectPopUp.transform);
			}
			child.Add(floatText);
			child.Add(floatTextCrit);
			goText.Add(floatText);
			goTextCrit.Add(floatTextCrit);



			for (int i = 1; i < battleFonts.Length;i++)
			{
				GameObject temp = null;
				for (int j = 1; j < battleFonts.Length; j++)
				{
					temp = Instantiate(battleFonts[j]);
					temp.name = Util.GetFormattedString("FloatingText({0})",i);
					goText.Add(temp);
					child.Add(temp);
				}
			}
			for (int i = 1; i < battleFontsCrit.Length;i++)
			{
				GameObject temp = null;
				for (int j = 1; j < battleFontsCrit.Length; j++)
				{
					temp = Instantiate(battleFontsCrit[j]);
					temp.name = Util.GetFormattedString("FloatingTextCrit({0})",i);
					goTextCrit.Add(temp);
					child.Add(temp);
				}
			}
			// Pairs each normal text with the critical text at the same index, so goTextCrit must
			// hold at least as many objects as goText.
			for (int i = 0; i < goText.Count;i++)
			{
				GameObject go = (GameObject)goText[i];
				GameObject goCrit = (GameObject)goTextCrit[i];
				go.transform.SetParent(rectPopUp.transform);
				goCrit.transform.SetParent(rectPopUp.transform);
			}
			for (int i = 0; i < child.Count; i++)
			{
				Vector3 scale = child[i].GetComponent<RectTransform>().sizeDelta;
				scale = new Vector3(dividerH, dividerW);
				child[i].GetComponentInChildren<TextMeshProUGUI>().fontSize = 30 * t1;
			}
			goTextCreated = true;
		}
	}

	/// <summary>
	/// Puts hit icon statImg (indexed as listed in Start) on hitImage[who] for who 0 or 1 and plays
	/// its s animation; initDisableHit plays f half a second later. Other who values do nothing.
	/// </summary>
	public static  void ShowPop(int who, int statImg)
    {
    	switch (who)
    	{
    	case 0 :
    		instance.hitImage[0].GetComponent<Image>().sprite = instance.hitSprite[statImg];
    		instance.hitImage[0].GetComponent<LeantweenHelper>().Play("s");
    		instance.StartCoroutine(instance.initDisableHit(who));
    		break;
    	case 1 :
    		instance.hitImage[1].GetComponent<Image>().sprite = instance.hitSprite[statImg];
    		instance.hitImage[1].GetComponent<LeantweenHelper>().Play("s");
    		instance.StartCoroutine(instance.initDisableHit(who));
    		break;
    	}
    }

    IEnumerator initDisableHit(int who)
    {
    	yield return new WaitForSeconds(0.5f);
    	DisablePopUp(who);
    }

    void DisablePopUp(int who)
    {
    	switch(who)
    	{
    	case 0 :
    		hitImage[0].GetComponent<LeantweenHelper>().Play("f");
    		break;
    	case 1 :
    		hitImage[1].GetComponent<LeantweenHelper>().Play("f");
    		break;
    	}
    }
    
	/// <summary>
	/// Static entry point for damage numbers. Type 0 takes the next object from the normal pool and
	/// plays the ndmg clips; type 1 takes it from the critical pool and plays the cdmg clips; other
	/// types show nothing. The battle camera converts the target's world position to screen space.
	/// </summary>
	public static void FloatingTexts(string damage, Transform loc, float time, int type, bool isEnemy, int colorMode)
	{
		Camera cam = BattleMaster.GetMaster().GetBattlecam().GetComponent<Camera>();

		switch (type)
		{
		case 0:
			instance.ProcessFloatingTexts(cam, damage, loc, instance.goText.ToArray(), time,isEnemy,colorMode);
			break;
		case 1:
			instance.ProcessFloatingTexts(cam, damage, loc, instance.goTextCrit.ToArray(), time, 0, isEnemy,colorMode);
			break;
		}
	}
	//multihit
	void ProcessFloatingTexts(Camera cam, string damage, Transform loc, object[] go, float time, int type, bool isEnemy, int colorMode)
	{
		// Critical-pool variant. It sets the localized damage text for colorMode 1 to 5; any other
		// value leaves the object's previous text. It places the object offsetPos world units
		// above loc and plays cdmge or cdmgp with a suffix of indexPos modulo 4.
		Color color = new Color(167, 40, 142);
		// While indexPos is inside the pool, that slot is used and the cursor advances. Otherwise
		// the cursor wraps to 0, slot 0 is used, and the cursor stays at 0.
		if (indexPos < go.Length)
		{
			
			GameObject temp = (GameObject)go[indexPos];
			TextMeshProUGUI textTemp = temp.GetComponentInChildren<TextMeshProUGUI>();
			switch (colorMode)
			{
			case 1:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_Y").Content, damage);
				break;
			case 2:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_R").Content, damage);
				break;
			case 3:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_G").Content, damage);
				break;
			case 4:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_M").Content, damage);
				break;
			case 5:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_EV").Content, damage);
				break;
			}
			

			Vector2 v;
			v = cam.WorldToScreenPoint(new Vector2(loc.position.x, loc.position.y + offsetPos));
			temp.GetComponent<Transform>().position = v;
			int modInt = indexPos;
			// Subtracting 4 until the value is at most 3 gives indexPos modulo 4; for example,
			// slot 6 plays clip suffix 2.
			while(modInt > 3)
			{
				modInt = modInt - 4;
			}
			if (isEnemy)
			{
				temp.GetComponentInChildren<Animation>().Play("cdmge"+modInt);
			}
			else
			{
				temp.GetComponentInChildren<Animation>().Play("cdmgp"+modInt);
			}
			DeleteFloat(time, indexPos, go);
			indexPos++;

		}
		else
		{
			indexPos = 0;

			GameObject temp = (GameObject)go[indexPos];
			TextMeshProUGUI textTemp = temp.GetComponentInChildren<TextMeshProUGUI>();
			switch(colorMode)
			{
			case 1:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_Y").Content, damage);
				break;
			case 2:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_R").Content, damage);
				break;
			case 3:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_G").Content, damage);
				break;
			case 4:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_M").Content, damage);
				break;
			case 5:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_EV").Content, damage);
				break;
			}
			
			
			Vector2 v;
			v = cam.WorldToScreenPoint(new Vector2(loc.position.x, loc.position.y + offsetPos));
			temp.GetComponent<Transform>().position = v;
			int modInt = indexPos;
			while(modInt > 3)
			{
				modInt = modInt - 4;
			}
			if (isEnemy)
			{
				temp.GetComponentInChildren<Animation>().Play("cdmge"+modInt);
			}
			else
			{
				temp.GetComponentInChildren<Animation>().Play("cdmgp"+modInt);
			}
			DeleteFloat(time, indexPos, go);

		}

	}

	//for one hit
	void ProcessFloatingTexts(Camera cam, string damage, Transform loc, object[] go, float time, bool isEnemy, int colorMode)
	{
		// Same slot choice, text and placement as the overload above, but it plays the ndmge or
		// ndmgp clips.
		Color color = new Color(167, 40, 142);
		
		if (indexPos < go.Length)
		{
			
			GameObject temp = (GameObject)go[indexPos];
			TextMeshProUGUI textTemp = temp.GetComponentInChildren<TextMeshProUGUI>();
			switch(colorMode)
			{
			case 1:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_Y").Content, damage);
				break;
			case 2:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_R").Content, damage);
				break;
			case 3:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_G").Content, damage);
				break;
			case 4:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_M").Content, damage);
				break;
			case 5:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_EV").Content, damage);
				break;
			}
			
			Vector2 v;
			v = cam.WorldToScreenPoint(new Vector2(loc.position.x, loc.position.y + offsetPos));
			temp.GetComponent<Transform>().position = v;
			int modInt = indexPos;
			while(modInt > 3)
			{
				modInt = modInt - 4;
			}
			if (isEnemy)
			{
				temp.GetComponentInChildren<Animation>().Play("ndmge"+modInt);
			}
			else
			{
				temp.GetComponentInChildren<Animation>().Play("ndmgp"+modInt);
			}
			DeleteFloat(time, indexPos, go);
			indexPos++;
			
		}
		else
		{
			indexPos = 0;
			
			GameObject temp = (GameObject)go[indexPos];
			TextMeshProUGUI textTemp = temp.GetComponentInChildren<TextMeshProUGUI>();
			switch(colorMode)
			{
			case 1:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_Y").Content, damage);
				break;
			case 2:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_R").Content, damage);
				break;
			case 3:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_G").Content, damage);
				break;
			case 4:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_M").Content, damage);
				break;
			case 5:
				textTemp.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_DMG_EV").Content, damage);
				break;
			}
			
			
			Vector2 v;
			v = cam.WorldToScreenPoint(new Vector2(loc.position.x, loc.position.y + offsetPos));
			temp.GetComponent<Transform>().position = v;
			int modInt = indexPos;
			while(modInt > 3)
			{
				modInt = modInt - 4;
			}
			if (isEnemy)
			{
				temp.GetComponentInChildren<Animation>().Play("ndmge"+modInt);
			}
			else
			{
				temp.GetComponentInChildren<Animation>().Play("ndmgp"+modInt);
			}
			DeleteFloat(time, indexPos, go);
			
		}
		
	}

	/// <summary>
	/// Schedules the slot's text to be blanked by StartCountTodelete after 0.8 seconds.
	/// </summary>
	void DeleteFloat(float time, int obj, object[] go)
	{
		StartCoroutine(StartCountTodelete (0.8f, obj, go));
	}

	/// <summary>
	/// Fetches the pooled object before waiting, then blanks whatever text that object holds when
	/// the wait ends.
	/// </summary>
	IEnumerator StartCountTodelete(float time, int ax, object[] go)
	{
		GameObject temp = (GameObject)go[ax];
		yield return new WaitForSeconds (time);
		temp.GetComponentInChildren<TextMeshProUGUI>().text = string.Empty;
	}

	/// <summary>
	/// Blanks every object in a pool; OnDisable calls it on both pools.
	/// </summary>
	void ResetText(object[] go)
	{
		for (int i = 0; i < go.Length; i++)
		{
			GameObject temp = (GameObject)go[i];
			temp.GetComponentInChildren<TextMeshProUGUI>().text = string.Empty;
		}



	}
	#endregion

	
	/// <summary>
	/// Steps a position along an arc once per frame. While it is below targetPosY it moves 0.1
	/// right and 0.1 up; after that it moves 0.1 right and 0.1 down, until x reaches targetPosX.
	/// </summary>
	IEnumerator MovingParabolicPlus(float targetPosX, Vector3 moveObjects, float targetPosY)
	{
		while (moveObjects.x < targetPosX)
		{		
			if (moveObjects.y < targetPosY)
			{
				moveObjects += new Vector3(0.1f, 0.1f);
			}
			else
			{
				moveObjects -= new Vector3(0.0f, 0.1f);
				moveObjects += new Vector3(0.1f, 0.0f);
			}

			yield return null;
		}
	}

	//==================SKILL NAME==========================================

	//skillInitialized
	public static void SkillInitialized(int type, int idx, int enemy, int mode)
	{
        // Shows the skill banner for the player (enemy 0) or the enemy (enemy 1). Mode 0 plays the
        // normal banner and closes it after 0.6 s; mode 1 plays the _fast variant and closes it
        // after 0.1 s. type picks the banner sprite from playerSkillType or enemySkillType. The
        // player text is skillName[idx]; the enemy text comes from BattleMaster._usedSkillname.
        switch (mode)
        {
            case 0:
                switch (enemy)
                {
                    case 0:
                        // skillInitP and skillInitE let ClickExit close a banner that is still
                        // open.
                        instance.skillInitP = true;
                        instance.whoIsSkilling = true;
                        txtSkillPlayer.text = instance.skillName[idx];
                        instance.goSkillBanner[0].GetComponent<Image>().sprite = instance.playerSkillType[type];
                        instance.PlayAnimations("inbanner_p");
                        instance.StartCoroutine(instance.DamageStaticResetP(0.6f));
                        break;
                    case 1:
                        instance.skillInitE = true;
                        instance.whoIsSkilling = false;
                        txtSkillEnemy.text = BattleMaster.GetMaster()._usedSkillname;
                        instance.goSkillBanner[1].GetComponent<Image>().sprite = instance.enemySkillType[type];
                        instance.PlayAnimations("inbanner_en");
                        instance.StartCoroutine(instance.DamageStaticResetE(0.6f));
                        break;
                }
                break;
            case 1:
                switch (enemy)
                {
                    case 0:
                        instance.skillInitP = true;
                        instance.whoIsSkilling = true;
                        txtSkillPlayer.text = instance.skillName[idx];
                        instance.goSkillBanner[0].GetComponent<Image>().sprite = instance.playerSkillType[type];
                        instance.PlayAnimations("inbanner_p_fast");
                        instance.StartCoroutine(instance.DamageStaticResetP(0.1f));
                        break;
                    case 1:
                        instance.skillInitE = true;
                        instance.whoIsSkilling = false;
                        txtSkillEnemy.text = BattleMaster.GetMaster()._usedSkillname;
                        instance.goSkillBanner[1].GetComponent<Image>().sprite = instance.enemySkillType[type];
                        instance.PlayAnimations("inbanner_en_fast");
                        instance.StartCoroutine(instance.DamageStaticResetE(0.1f));
                        break;
                }
                break;
        }
    }


	//for attack button with no skill
	public IEnumerator DamageStaticResetP(float time)
	{
		// Closes the player banner after the delay and clears its text and flag.
		yield return new WaitForSeconds(time);
		instance.PlayAnimations("outbanner_p");
		txtSkillPlayer.GetComponent<TextMeshProUGUI>().text = string.Empty;
		skillInitP = false;
	}
	//for attack button with no skill
	public IEnumerator DamageStaticResetE(float time)
	{
		// Enemy counterpart: closes the enemy banner after the delay and clears its text and flag.
		yield return new WaitForSeconds(time);
		instance.PlayAnimations("outbanner_en");
		txtSkillEnemy.GetComponent<TextMeshProUGUI>().text = string.Empty;
		skillInitE = false;
	}
	//============================HEALTH BAR==============================

	public void ResetBackGreyE()
	{
		// Snaps the grey trailing bar to the current enemy health fill.
		bargreyE.fillAmount = healthEnemy.fillAmount;
	}

	public void ResetBackGreyP()
	{
		// Snaps the player's grey trailing bar to the current player health fill.
		bargreyP.fillAmount = healthPlayer.fillAmount;

	}

	public void SetZeroGreyE()
	{
		bargreyE.fillAmount = 0;

	}

	public void SetZeroGreyP()
	{
		bargreyP.fillAmount = 0;

	}

    /// <summary>
    /// End-of-battle cleanup. It hides the turn label's parent, the HUD through
    /// DisableWhileEnd(false) and the help button, and returns chat to its main-menu state.
    /// OnEnable shows the turn label and help button again.
    /// </summary>
    public void DisableOnEnd()
    {
        turnPlayer.transform.parent.gameObject.SetActive(false);
        DisableWhileEnd(false);

        ChatManager.SetMainMenuState();

        helpButton.SetActive(false);
        HelpManager.Reset();
    }

	public void EndStatus(string cont)
	{
		endStatus.text = cont;
	}

	void Echk()
	{
		// Starts the enemy trailing-bar animation from the grey bar's current fill toward the
		// present health fill; Pchk does the same for the player.
		backgreyE = bargreyE.fillAmount;
		StartCoroutine(chkE(healthEnemy.fillAmount));

	}

	void Pchk()
	{
		backgreyP = bargreyP.fillAmount;
		StartCoroutine(chkP(healthPlayer.fillAmount));

	}

    /// <summary>
    /// Reads the player character at index from TurnManager and sets the fill to health over
    /// starting health, clamped to 0..1, with a current / start label. Negative health shows the
    /// localized zero text instead. Nothing happens when TurnManager.instance is missing.
    /// </summary>
    public void PlayerHealthBar(int index)
    {
        if(TurnManager.instance != null)
        {
            float temp = TurnManager.instance.CharPlayer(index)._health() / TurnManager.instance.startHealthP[index];
            if (temp < 0)
            {
                temp = 0;
            }
            if (temp > 1)
            {
                temp = 1;
            }
            healthPlayer.GetComponent<Image>().fillAmount = temp;
            int health = TurnManager.instance.CharPlayer(index)._health();

            if(health >= 0)
            {
                percentagePl.text = health.ToString() + " / " + TurnManager.instance.startHealthP[index].ToString();
            }
            else
            {
                percentagePl.text = GameData.Instance.UIContent.Get("txt_ZERO").Content;
            }
        }
    }

    /// <summary>
    /// Works like EnemyHealthBar but measures against BattleMaster.bossHealth. The fill is set to
    /// full first, so without a TurnManager the bar reads full.
    /// </summary>
    public void BossHealthBar(int index)
    {
        healthEnemy.fillAmount = 1;

        if(TurnManager.instance != null)
		{
            float temp = TurnManager.instance.CharEnemy(index)._health() / BattleMaster.GetMaster().bossHealth;
            if (temp < 0)
            {
                temp = 0;
            }
            if (temp > 1)
            {
                temp = 1;
            }
            healthEnemy.GetComponent<Image>().fillAmount = temp;
            int health = TurnManager.instance.CharEnemy(index)._health();
            if (health >= 0)
            {
                percentageEn.text = health.ToString() + " / " + BattleMaster.GetMaster().bossHealth.ToString();
            }
            else
            {
                percentageEn.text = GameData.Instance.UIContent.Get("txt_ZERO").Content;
            }
        }
    }

    /// <summary>
    /// Enemy counterpart of PlayerHealthBar, using startHealthE as the maximum and writing to the
    /// healthEnemy image that GetRef bound for the regular layout.
    /// </summary>
    public void EnemyHealthBar(int index)
    {
        if (TurnManager.instance != null)
        {
            float temp = TurnManager.instance.CharEnemy(index)._health() / TurnManager.instance.startHealthE[index];
            if (temp < 0)
            {
                temp = 0;
            }
            if (temp > 1)
            {
                temp = 1;
            }
            healthEnemy.GetComponent<Image>().fillAmount = temp;
            int health = TurnManager.instance.CharEnemy(index)._health();
            if (health >= 0)
            {
                percentageEn.text = health.ToString() + " / " + TurnManager.instance.startHealthE[index].ToString();
            }
            else
            {
                percentageEn.text = GameData.Instance.UIContent.Get("txt_ZERO").Content;
            }
        }
    }


    
    /// <summary>
    /// Shows the normal-speed button in place of fast forward and tells BattleMaster to speed up;
    /// NormalForward does the reverse.
    /// </summary>
    public void FastForward()
    {
        fastForBtn.SetActive(false);
        normalBtn.SetActive(true);
        BattleMaster.GetMaster().FastForward();
        
    }

    public void NormalForward()
    {
        fastForBtn.SetActive(true);
        normalBtn.SetActive(false);
        BattleMaster.GetMaster().NormalForward();
    }

    //Animate the Backgrey Player health bar
	IEnumerator chkP(float Amount)
	{
		// Lowers the grey bar by 0.01 per frame until it is at or below the target fill; going
		// from 1.0 to 0.6 takes about 40 frames.
		float temp = Amount;	
		while(backgreyP > temp)
		{
			backgreyP -= 0.01f;
			bargreyP.fillAmount = backgreyP;
			yield return new WaitForSeconds(0.00f);
		}
	}
	
	
	//Animate the Backgrey Enemy health bar
	
	IEnumerator chkE(float amount)
	{
		// Enemy version of chkP, stepping backgreyE and bargreyE by the same 0.01 per frame.
		float temp = amount;	
		while(backgreyE > temp)
		{
			backgreyE -= 0.01f;
			bargreyE.fillAmount = backgreyE;
			yield return new WaitForSeconds(0.00f);
		}
	}
	
	//Starting Visual Effect

	IEnumerator DecreaseAlpha(float fade)
	{
		yield return new WaitForSeconds(3f);
		Color temp = default(Color);
		temp.a = 0;
		
		float elapsed = 0.0f;	
		while (temp.a <= 1)
		{
			elapsed += Time.deltaTime;
			temp.a += Time.deltaTime;
			AlphaBlack[0].color = temp;
			AlphaBlack[1].color = temp;
		}
	}

    /// <summary>
    /// Static view of the number of items SetItem found for this battle; it requires instance to be
    /// set.
    /// </summary>
    public static int ItemCount
    {
        get { return instance.itemCount; }
    }

}
