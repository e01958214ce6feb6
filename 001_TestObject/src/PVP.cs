/*
 * Drives the PVP opponent screen. It reads the player's ticket count from the session inventory,
 * asks BattleMaster for matchmaking, and fills a pooled list of PVPEnemy rows when results arrive
 * through the static MatchList setter. Each time the screen is enabled, one coroutine fills the
 * player's own team, rank and avatar. On the first opening a second coroutine counts tickets and
 * requests matches; later openings go through CheckEnemy instead. Matchmaking is skipped and the
 * list hidden once tickets are zero and BuyPVPTicket has reached 5. PVPEnemy, PvpChancesManager
 * and PvpManager reach this screen through the static instance.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PVP: MonoBehaviour {
	/// <summary>
	/// Set in Awake; every static accessor below dereferences it, so this object must have awakened
	/// first.
	/// </summary>
	public static PVP instance;
	[SerializeField]
	private PVPEnemy otherPlayer;
	[SerializeField]
	private List<PVPEnemy> otherPlayers = new List<PVPEnemy>();
	[SerializeField]
	private Transform container;
	[SerializeField]
	private PrefabMaterial[] monstersPlayerSlot;
	[SerializeField]
	private TextMeshProUGUI userNameText;
	[SerializeField]
	private TextMeshProUGUI rankPlayer;
	[SerializeField]
	private TextMeshProUGUI rankTitle;
	[SerializeField]
	private TextMeshProUGUI textRefresh;
	[SerializeField]
	private TextMeshProUGUI pvpEntryChances;
	[SerializeField]
	private Scrollbar scrollRect;
	[SerializeField]
	private Image playerAvatar;
	[SerializeField]
	private Image titleImage;
	[SerializeField]
	private Button pvpEntryFront;
	[SerializeField]
	private ButtonText2 refresh;
	[SerializeField]
	private GameObject pvpEntryPanel;
	[SerializeField]
	private int tempChances = 5;
	[SerializeField]
	private bool isWaitRefresh, wasOpen;
	[SerializeField]
	private bool timeActive;
	/// <summary>
	/// Re-read from UiManager.instance.CountDownTime on every pass of WaitForRefresh.
	/// </summary>
	[SerializeField]
	private float timer;
	Color blues = new Color (217, 255, 255);
	Color greens = new Color (170, 255, 0);
	private MatchModelList list;
	private MonsterModelList listMonster;
	private Coroutine routine;
    [SerializeField]
    private InventoryItemModel pvpTicket;
	private string chanceText;
	private string slash;
	public bool wasRefreshed;
	public static bool initHistoryReload;
	public static bool pvpRankInfo;
	public GameObject bgInfo;
	public TextMeshProUGUI pvpMaxNotif;

	[Header ("TIER")]
	[SerializeField]
	private Button btnTier;
	[SerializeField]
	private GameObject goTier;
	bool isTierOpen;

	[SerializeField]
	private RectTransform tScale, bScale;
	[SerializeField]
	private RectTransform[] topRect;

	private void Awake () {
		instance = this;
		listMonster = GameData.Instance.Monsters;
		userNameText.text = SessionManager.CurrentSession.GetUserModel().UserName;
		chanceText = GameData.Instance.UIContent.Get ("txt_CHANCES").Content;
		slash = GameData.Instance.UIContent.Get ("txt_SLASH").Content;
		timer = UiManager.instance.CountDownTime;
		refresh.onClick.AddListener (Refresh);
	}
	private void Start () {
		btnTier.onClick.AddListener (OpenTier);
		pvpEntryFront.onClick.AddListener(OpenPvpEntry);
		
		if (UiManager.isXRes) {
			Vector3 scale = new Vector3 (0.8f, 0.8f, 0.8f);
			tScale.localScale = scale;
			Vector2 position = new Vector2 (-40.5f, 16.5f);
			tScale.localPosition = position;
			scale = new Vector3 (0.9f, 1, 1);
			bScale.localScale = scale;
			StartCoroutine (UiManager.SetPosRect (topRect, 50, 0));
		}
	}
	/// <summary>
	/// Enable runs on every opening. Back is added to backClick here and removed in OnDisable, so
	/// there is one subscription per enabled period.
	/// </summary>
	private void OnEnable () {
		routine = StartCoroutine (Enable ());
		if (!wasOpen) {
			StartCoroutine (Starter ());
		} else {
			CheckEnemy ();
		}
		BattleMaster.GetMaster ().CountGetMatch = 0;
		UiManager.instance.backClick += this.Back;
	}
	void OpenTier () {
		goTier.SetActive (true);
		isTierOpen = true;
	}
	/// <summary>
	/// Closes one layer per press, checked in this order: entry panel, rank profile, tier panel,
	/// universal popup. Only when none is open does it leave for the Adventure screen.
	/// </summary>
	public void Back () {
		if (pvpEntryPanel.activeInHierarchy) {
			pvpEntryPanel.SetActive(false);
			AudioManager.instance.PlayUISFX(UISFX.BACK);
			return;
		}
		if (pvpRankInfo) {
			PlayerProfile.DisableProfile ();
			return;
		}
		if (isTierOpen) {
			goTier.SetActive (false);
			isTierOpen = false;
			AudioManager.instance.PlayUISFX (UISFX.CLOSE_WINDOW);
			return;
		}
		if (PopupUniversal.isActive) {
			UiManager.instance.HidePopup ();
			AudioManager.instance.PlayUISFX (UISFX.SELECT);
			return;
		}

		UiManager.instance.ShowUI ("Adventure", 0f);
		if (UiManager.IsFromPvp) {
			UiManager.IsFromPvp = false;
		}
	}
	/// <summary>
	/// The decisions use the cached chance from the last ShowChancesCount or Starter, not a fresh
	/// inventory read. An empty pool triggers a match request unless chance is 0 and BuyPVPTicket
	/// is at least 5, in which case the list is hidden instead.
	/// </summary>
	void CheckEnemy () {
		if (isWaitRefresh) {
			StartCoroutine(WaitForRefresh ());
		}

		if (otherPlayers.Count <= 0) {

			if ((chance > 0)  || (SessionManager.CurrentSession.BuyPVPTicket < 5)) {
				BattleMaster.GetMaster ().RefreshMatch ();
				BattleMaster.GetMaster ().getMatchMaking ();
			} else {
				DisableAllEnemyList ();
			}

		} else {

			// This early return also skips the isReqMatch request below, so an exhausted player
			// gets no new matches.
			if ((chance <= 0) && (SessionManager.CurrentSession.BuyPVPTicket >= 5)) {
				DisableAllEnemyList ();
				return;
			}
		}

		if (UiManager.isReqMatch) {
			BattleMaster.GetMaster ().RefreshMatch ();
			BattleMaster.GetMaster ().getMatchMaking ();
		}

	}
	/// <summary>
	/// Cached ticket quantity; 0 when the inventory has no PVPTic item.
	/// </summary>
	int chance;
	/// <summary>
	/// Refresh does its work only when this goes from 0 to 1. Both of its branches and the end of
	/// the countdown reset it to 0.
	/// </summary>
	int CountClick;
	public void Refresh () {
		CountClick++;
		if (CountClick > 1) {
			return;
		}
		// Refresh only when no countdown is pending and either tickets remain or BuyPVPTicket is
		// under 5.
		if ((!isWaitRefresh && chance > 0) || (!isWaitRefresh && SessionManager.CurrentSession.BuyPVPTicket < 5)) {
			Analytic.Instance.Send (AnalyticType.pvp_refresh, null);
			BattleMaster.GetMaster ().RefreshMatch ();
			BattleMaster.GetMaster ().getMatchMaking ();
			// These flags outlive a disable: isWaitRefresh makes Starter or CheckEnemy resume the
			// countdown display, and isReqMatch makes CheckEnemy request again.
			timeActive = true;
			isWaitRefresh = true;
			UiManager.isReqMatch = true;
			CountClick = 0;
		} else {
			CountClick = 0;
			DisableAllEnemyList ();
		}
	}
	/// <summary>
	/// Starts UiManager's countdown and the loop that shows it on the refresh button.
	/// </summary>
	public void CountDown () {
		UiManager.instance.StartCount ();
		StartCoroutine (WaitForRefresh ());
	}

	/// <summary>
	/// Re-reads the inventory first, so the gate below uses the current ticket count.
	/// </summary>
	public void FreeRefresh () {
		ShowChancesCount ();
		if ((chance > 0) || (SessionManager.CurrentSession.BuyPVPTicket < 5)) {
			BattleMaster.GetMaster ().RefreshMatch ();
			BattleMaster.GetMaster ().getMatchMaking ();
		} else {
			DisableAllEnemyList ();
		}
	}

	/// <summary>
	/// Entry point for match results: stores the list and rebuilds the rows at once.
	/// </summary>
	public static MatchModelList MatchList {
		set {
			instance.list = value;
			instance.SetMatchModel ();
		}
	}

	/// <summary>
	/// True when the new list is shorter than the pool; for example, 3 matches against 5 rows.
	/// </summary>
	bool ResetPVP (int count) {
		return count < otherPlayers.Count;
	}

	/// <summary>
	/// With 5 rows and 3 matches, the first loop hides rows 4 and 3 and the second fills rows 0 to
	/// 2. An empty list changes nothing, so the old rows stay visible.
	/// </summary>
	public void SetMatchModel () {
		if (list.List.Count > 0) {
			int countNew = list.List.Count;
			int oldNew = otherPlayers.Count;
			bool checkReset = ResetPVP (countNew);
			if (checkReset) {
				for (int i = oldNew; i > countNew; i--) {
					otherPlayers[i - 1].gameObject.SetActive (false);
				}
			}
			for (int i = 0; i < countNew; i++) {

				// Adds at most one row per pass, before index i is used. With 2 rows and 4
				// matches, passes 0 and 1 grow the pool to 3 and then 4, so every row exists when
				// it is read.
				if (countNew > otherPlayers.Count) {
					otherPlayers.Add (Instantiate (otherPlayer, container));
				}
				otherPlayers[i].gameObject.SetActive (true);
				otherPlayers[i].SetStat (list.List[i], i);
			}
			PvpManager.HideMascot ();
		}
	}

	/// <summary>
	/// Slots are hidden first and then refilled. The WaitForEndOfFrame steps spread rank, title
	/// sprite and avatar over separate frames.
	/// </summary>
	public IEnumerator InitIconTeam () {
		DisableAllPlayerSlot ();

		// Unity cannot start a coroutine on an inactive object, hence this check.
		if (this.gameObject.activeInHierarchy) {
			// The slot count comes from BoxIdMonster, while slot i reads MonsterIds[i]. Both
			// arrays and monstersPlayerSlot need at least that many entries.
			StartCoroutine (SetPlayerMonsters (UiManager.BoxIdMonster.Length));
		}
		int rankInt = SessionManager.CurrentSession.GetUserModel ().PVPPoint;
		this.rankPlayer.text = rankInt.ToString ();
		Sprite t = null;
		yield return new WaitForEndOfFrame ();
		// GetTitle returns the title text and hands the matching sprite back through t.
		this.rankTitle.text = RatingPoint.GetTitle (rankInt, out t);
		yield return new WaitForEndOfFrame ();
		this.titleImage.sprite = t;

		string nameAvatar = "avatar_" + SessionManager.CurrentSession.GetUserModel ().Avatar;
		this.playerAvatar.sprite = SpriteManager.GetSprite (nameAvatar);
		yield return new WaitForEndOfFrame ();
		int sum = UiManager.MonsterIds.Length;

	}

	/// <summary>
	/// Fills one slot per pass. It waits for that slot's own coroutine and a physics step, then
	/// lets PvpManager re-evaluate the mascot.
	/// </summary>
	private IEnumerator SetPlayerMonsters (int x) {

		int i = 0;
		while (i < x) {
			monstersPlayerSlot[i].gameObject.SetActive (true);
			yield return StartCoroutine (monstersPlayerSlot[i].SetStatusAsCoroutine (listMonster.Get (UiManager.MonsterIds[i])));
			yield return new WaitForFixedUpdate ();
			PvpManager.instance.CheckEnemies ();
			i++;
		}
	}

	public void DisableAllPlayerSlot () {
		foreach (PrefabMaterial item in monstersPlayerSlot) {
			item.gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Hides all rows, shows the mascot and disables refresh. Only WaitForRefresh re-enables the
	/// button.
	/// </summary>
	public void DisableAllEnemyList () {
		foreach (PVPEnemy item in otherPlayers) {
			item.gameObject.SetActive (false);
		}
		PvpManager.ShowMascot ();
		refresh.MyInteractable = false;
	}
	public void OpenHeroMenu () {
		UiManager.IsFromPvp = true;
		UiManager.instance.ShowUI ("HeroMenu");
	}

	/// <summary>
	/// Also refreshes pvpTicket, which GetPvpChances reads. The label is the slash format filled
	/// with quantity and item maximum, followed by the chances text.
	/// </summary>
	public void ShowChancesCount () {
		pvpTicket = SessionManager.CurrentSession.GetInventory().Get ("PVPTic");
		if (pvpTicket == null) {
			chance = 0;
		}
		else {
			chance = pvpTicket.Quantity;	
		}
		pvpEntryChances.text = Util.GetFormattedString(slash, chance.ToString(), GameData.Instance.Items.Get("PVPTic").MaxQuantity.ToString());
		pvpEntryChances.text += " " + chanceText;
	}

	/// <summary>
	/// Two limits block the purchase dialog, each with its own notice in bgInfo: BuyPVPTicket at 5
	/// or more, or 10 or more tickets held. Otherwise the cost is fetched.
	/// </summary>
	public void OpenPvpEntry()
	{
		if (pvpEntryPanel.activeInHierarchy) { return; }

		if (SessionManager.CurrentSession.BuyPVPTicket >= 5) {
			bgInfo.SetActive (true);
			pvpMaxNotif.text = GameData.Instance.UIContent.Get ("txt_MAX_PVP_CHANCE").Content;
			return;
		}
		if (chance >= 10) {
			bgInfo.SetActive (true);
			pvpMaxNotif.text = GameData.Instance.UIContent.Get ("txt_MAX_PVP_CHANCE_COUNT").Content;
			return;
		}
		CheckCost ();
	}
	/// <summary>
	/// On success the returned quantity is a negative cost and is negated; for example, -3 gives 3
	/// diamonds. The panel is enabled first, but PvpChancesManager reads the value 0.3 s after
	/// enable, so it is already set by then. On failure the panel closes, bgInfo shows and the list
	/// hides.
	/// </summary>
	private void CheckCost () {
		NetworkRequest chance = new NetworkRequest ("c");
		chance.OnSuccess += delegate (object res) {
			pvpEntryPanel.SetActive(true);
			InventoryItemModel model = (InventoryItemModel) res;
			PvpChancesManager.instance.DiamondNeeded = model.Quantity * -1;
		};
		chance.OnFailure += delegate (string msg) {
			pvpEntryPanel.SetActive(false);
			bgInfo.SetActive (true);
			DisableAllEnemyList ();
		};

		NetworkManager.instance.AssignImportantRequest (chance);
		NetworkManager.Instance.SendRequest (chance);
	}

	/// <summary>
	/// Uses pvpTicket cached by the last ShowChancesCount; 0 when no ticket item was found.
	/// </summary>
	public static int GetPvpChances {
		get {
			return instance.pvpTicket != null ? instance.pvpTicket.Quantity : 0;
		}
	}

	public int GetNeedDiamond () {
		return 10;
	}

	public IEnumerator Enable () {
		yield return new WaitForSeconds (0.1f);
		yield return StartCoroutine (InitIconTeam ());
	}

	/// <summary>
	/// Waits one physics step, then counts tickets and applies the same gate as FreeRefresh.
	/// Setting wasOpen sends later enables to CheckEnemy, and a pending refresh resumes its
	/// countdown display here.
	/// </summary>
	IEnumerator Starter () {
		yield return new WaitForFixedUpdate ();
		InventoryItemModel model = SessionManager.CurrentSession.GetInventory().Get ("PVPTic");
		if (model == null) {
			chance = 0;
		} else {
			chance = model.Quantity;
		}
		ShowChancesCount ();
		if ((chance > 0) || 
			(SessionManager.CurrentSession.BuyPVPTicket < 5)) {
			BattleMaster.GetMaster ().RefreshMatch ();
			BattleMaster.GetMaster ().getMatchMaking ();
		} else {
			DisableAllEnemyList ();
		}
		wasOpen = true;

		if (isWaitRefresh) {
			yield return StartCoroutine (WaitForRefresh ());
		}
	}
	/// <summary>
	/// Polls every 0.01 s while isWaitRefresh holds, disabling the button each pass. For example,
	/// 125 s shows "2 Min" in grey and 30 s shows "30 Sec" in blue. Exactly 60 or any value up to
	/// 10 falls to the green branch, which has no title.
	/// </summary>
	IEnumerator WaitForRefresh () {
		string wait = GameData.Instance.UIContent.Get ("txt_WAIT").Content;
		while (isWaitRefresh) {
			timer = UiManager.instance.CountDownTime;
			refresh.MyInteractable = false;
			//Convert and display information as strings.
			if (timer > 60) {
				TextFormatModifier (0, textRefresh, wait + "\n", (timer / 60).ToString ("0"), "Min", Color.grey, 15, false);

			} else if (timer < 60 && timer > 10) {
				TextFormatModifier (0, textRefresh, wait + "\n", timer.ToString ("0"), "Sec", blues, 15, false);
			} else {
				TextFormatModifier (0, textRefresh, null, timer.ToString ("0"), "Sec", greens, 15, false);
			}
			// Both branches clear isWaitRefresh, so the loop ends. Only the first re-enables the
			// button and shows the refresh label; the other shows the max label with the button
			// left disabled.
			if (timer <= 0) {
				if ((chance > 0) || (PlayerPrefs.HasKey (string.Empty))) {
					timeActive = false;
					isWaitRefresh = false;
					refresh.MyInteractable = true;
					TextFormatModifier (1, textRefresh, null, GameData.Instance.UIContent.Get ("txt_REFRESH").Content, null, blues, 22, false);
				} else {
					isWaitRefresh = false;
					TextFormatModifier (1, textRefresh, null, GameData.Instance.UIContent.Get ("txt_MAX").Content, null, blues, 22, false);
				}
				CountClick = 0;
			}
			yield return new WaitForSeconds (0.01f);
		}
	}

	/// <summary>
	/// Mode 0 writes title, body, a space and unit; a null title concatenates as empty. Mode 1
	/// writes the body only. Any other mode leaves the text unchanged.
	/// </summary>
	void TextFormatModifier (int mode, TextMeshProUGUI textMp, string Title, string body, string formatBody, Color color, float size, bool isAutoSize) {
		switch (mode) {
			//0 for timer
			case 0:
				textMp.text = Title + body + " " + formatBody;
				textMp.fontSize = size;
				textMp.enableAutoSizing = isAutoSize;
				break;
			//Prompt to refresh
			case 1:
				textMp.text = body;
				textMp.fontSize = size;
				textMp.enableAutoSizing = isAutoSize;
				break;
		}
	}

	/// <summary>
	/// Returns the pool itself, which PvpManager.CheckEnemies scans for active rows.
	/// </summary>
	public static List<PVPEnemy> TabList {
		get {
			return instance.otherPlayers;
		}
	}
	public static Scrollbar SrollRect {
		get {
			return instance.scrollRect;
		}
	}

	private void OnDisable () {
		UiManager.instance.backClick -= this.Back;
	}
}
