/*
 * Drives a battle-preparation panel shown over a level select. SetLevelInfo takes a stage's
 * experience, enemies, rewards, stamina cost, stars, difficulty and repeat limit. It then sets the
 * battle or repeat buttons, starts coroutines that fill the reward and enemy slots, and passes the
 * arena and difficulty to the battle master. The panel shows in a half or a full view, switched by
 * the slide buttons or by an upward swipe polled in Update. Up to three inventory items are picked
 * into UiManager.instance.itemChoosen through a popup. CreateDataItem turns those picks into the
 * static itemId string, waits one physics step, and calls Battle, which starts the campaign only
 * if stamina suffices.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;

public class BattlePreparation : IUIObject
{
    /// <summary>
    /// Set in Awake; the static SetMonster, CurrentStar and RewardsCount all read through it, so
    /// they need an instance that has already awakened.
    /// </summary>
    public static BattlePreparation instance;

    public RectTransform	rectTransform;

	[SerializeField]
	private LeantweenHelper	anim;

	[SerializeField]
	private GameObject 		slideUpBtn, slideDownBtn;

	/// <summary>
	/// Used for the base rewards, for the first entry of both random layouts, and for every entry
	/// of the up-to-six layout; entries after the first in the larger layout use prefabItemSmall.
	/// </summary>
	[SerializeField]
	private GameObject 		prefabItem;
    [SerializeField]
    private GameObject prefabItemSmall;

    [Header("CONTAINER REWARDS")]

    [SerializeField]
	private GameObject		containerItemObject;

	[SerializeField]
	private Transform 		containerItem;

	[SerializeField]
	private GameObject		containerItemRandomObject1;
	
	[SerializeField]
	private HorizontalLayoutGroup	containerObject1HLG;

	/// <summary>
	/// Holds the first random entry; containerRandom5 holds the rest.
	/// </summary>
	[SerializeField]
	private Transform 		containerCoin1;
	[SerializeField]
	private Transform 		containerRandom5;

	[SerializeField]
	private GameObject		containerItemRandomObject2;
    [SerializeField]
	private Transform 		containerCoin2;
	[SerializeField]
	private Transform 		containerRandom8;

	[Header("Battle Button")]
	[SerializeField]
	private Button			battleButton;
	[SerializeField]
	private Button			battleButtonRepeat;
	[SerializeField]
	private Button			battleBut;
	[SerializeField]
	private Button			battleButRepeat;
	/// <summary>
	/// Each gets the remaining and total repeat counts, formatted through keyRepeat.
	/// </summary>
	[SerializeField]
	private TextMeshProUGUI[]	repeatTexts;
    [SerializeField]
    private Button			adButton;

    [SerializeField]
    private PrefabMaterial[]    monstersSlot;
    [SerializeField]
    private PrefabMaterial[]    enemiesSlot;

    [SerializeField]
    private TextMeshProUGUI textStageInfo;
    [SerializeField]
    private TextMeshProUGUI[] textsStaminaCount;

    private MonsterModelList	modelList;
    private GameObject			momonObj1, momonObj2, momonObj3;
    private UiManager			ui;

    [Header("Informasi Level")]
    public int stageId;
    private bool isBoss;
    private bool isRepeat;
    /// <summary>
    /// Indices 0 to 2 follow user.Monster1 to Monster3; an entry stays null where the user slot is
    /// -1.
    /// </summary>
    private MonsterModel[]	monsters = new MonsterModel[3];

	[HideInInspector]
	public Monster 		enemyMonsterList;
	[HideInInspector]
    public Reward       dropItemList;
	[HideInInspector]
	public Experience 	totalExps;
	[HideInInspector]
	public int 			staminaRequired;
	/// <summary>
	/// At three or more, the repeat buttons and random rewards are used; below three, the base list
	/// is used, with its first currentStars entries greyed.
	/// </summary>
	[HideInInspector]
	public int 			currentStars;
	/// <summary>
	/// Largest number of entries allowed; the remaining count is currentLimit minus chance.
	/// </summary>
	[HideInInspector]
	public int 			currentLimit;

    private MenuLevelData	    selectLevelObject;
    private bool 			    isAnimating;
    private int 			    currentDifficulty;
    /// <summary>
    /// Amounts parallel to the base reward ids, filled in UpdateBaseItemList and exposed through
    /// RewardsCount.
    /// </summary>
    private int[] 			    listAmount;

    private string stageString, repeatString, keyRepeat;

    // Item Equip Popup
    [Header("ITEM EQUIP POPUP :")]
    [SerializeField]
    private GameObject				itemEquipPopup;
	[SerializeField]
	private GameObject				contentItemEquipPopup;
	[SerializeField]
	private BattlePreparationItemTab[]			battlePrepTabItems;

	/// <summary>
	/// Tab picked in the equip popup; ChooseItemEquip() consumes it and sets it back to null.
	/// </summary>
	private BattlePreparationItemTab			selectedPrepTabItem;

    [SerializeField]
    private Image[] itemIcons;
	[SerializeField]
	private GameObject[] selectItemTexts;

    /// <summary>
    /// The swipe handlers do nothing unless this is true; ShowFull clears it.
    /// </summary>
    private bool isHalf;

	/// <summary>
	/// Slot 0 to 2 that the equip popup will fill or clear.
	/// </summary>
	private int currentSelectedItemEquipIndex;

    private GameObject[]	items;

	[SerializeField]
	private GameObject ChooseMechanic;
	private MechanicChooser battleMecha;
    private bool startBattle;

	/// <summary>
	/// Comma-separated, sorted list of equipped item ids built in CreateDataItem; it keeps its
	/// previous value when itemChoosen is empty.
	/// </summary>
	public static string itemId;

	public static bool isLevelSelectAct;
    private ItemModelList itemData;
    public Button[] equiped;
	/// <summary>
	/// Count from GetStageEntered for this stage and difficulty; SetLevelInfo reads it before
	/// UpdateButton subtracts it from currentLimit.
	/// </summary>
	private int chance;
	// Use this for initialization
	private void Awake()
	{
		// Must run before any static accessor or SetMonster call reaches the instance.
		instance = this;
        if(anim == null)
        {
            anim = GetComponent<LeantweenHelper>();
        }

		ui = UiManager.instance;

        modelList = GameData.Instance.Monsters;

		this.stageString = GameData.Instance.UIContent.Get("pop_TEXT_STAGE").Content;
		this.repeatString = GameData.Instance.UIContent.Get("txt_REPEAT").Content;
        this.keyRepeat = GameData.Instance.UIContent.Get("btn_REPEAT_TEXT").Content;

        textSwipe.text = GameData.Instance.UIContent.Get("txt_SWIPE").Content;

        // Integer arithmetic truncates before the float store: a 1920-pixel screen gives 384, and
        // a 1001-pixel screen gives 20020 / 100 = 200.
        dragDistance = Screen.height * 20 / 100; //dragDistance is 20% height of the screen
    }
    
	private void Start()
	{
        itemData = GameData.Instance.Items;
        // Registers the ad button, wires the battle and repeat buttons, and on isXRes resizes
        // bgStone and moves it to y -250.
        AdsManager.AddButton(adButton, 1);
        battleButton.onClick.AddListener(CreateDataItem);
        
        battleButtonRepeat.onClick.AddListener(RepeatBattle);

        adButton.onClick.AddListener(ShowAd);
        if(UiManager.isXRes)
        {
            Vector2 sizeDelta = new Vector2(300f, 518.69f);
            bgStone.sizeDelta = sizeDelta;
            Vector2 localVec = new Vector2(bgStone.localPosition.x, -250f);
            bgStone.localPosition = localVec;
        }
	}
    private void ShowAd()
    {
        AdsManager.ShowAd(AD_PLACE.BATTLE_PREPARATION, adButton);
    }
	/// <summary>
	/// Static entry point that refreshes the team slots through instance.
	/// </summary>
	public static void SetMonster()
	{
		instance.SetMonsterModel();
	}

	/// <summary>
	/// Sends the level select back and resets all three equip slots to empty placeholders with no
	/// sprite.
	/// </summary>
	private void OnDisable()
	{
        if(selectLevelObject != null)
        {
            selectLevelObject.BackToLevelSelect();
        }

		itemEquipPopup.SetActive(false);
		itemIcons[0].gameObject.SetActive(false);
		itemIcons[1].gameObject.SetActive(false);
		itemIcons[2].gameObject.SetActive(false);
		selectItemTexts[0].SetActive(true);
		selectItemTexts[1].SetActive(true);
		selectItemTexts[2].SetActive(true);
		itemIcons[0].sprite = null;
		itemIcons[1].sprite = null;
		itemIcons[2].sprite = null;
	}

    private void OnEnable()
    {
        SetMonsterModel();

        //Default button state
            SetButtonSlideUpDown(anim.play);

        // Both branches end with exactly three fresh InventoryItemModel entries.
        // ShowItemEquipPopup, UpdateItemEquipped and CreateDataItem index the list by slot 0 to 2.
        if (UiManager.instance.itemChoosen.Count == 0)
        {
            for (int i = 0; i < 3; i++) UiManager.instance.itemChoosen.Add(new InventoryItemModel());
        }
        else
        {
            UiManager.instance.itemChoosen.Clear();
            for (int i = 0; i < 3; i++) UiManager.instance.itemChoosen.Add(new InventoryItemModel());
        }
        // These may come back null when the inventory lacks the id; SetItemEquipPopup re-reads
        // them and replaces nulls with zero-quantity models.
        this.potionS = SessionManager.CurrentSession.GetInventory().Get("IT0007");
        this.potionM = SessionManager.CurrentSession.GetInventory().Get("IT0008");
        this.potionL = SessionManager.CurrentSession.GetInventory().Get("IT0009");

    }

    /// <summary>
    /// Shows the level one-based, so level 0 reads as the stage text followed by " 1". It stores
    /// selectLevel, which Hide, HideHalf, Back, Battle and UnlockLevel dereference, so it must run
    /// before those.
    /// </summary>
    public void ShowHalfOnly(MenuLevelData selectLevel, int level)
	{
		this.isHalf = true;
        swipeUpNotice.SetActive(true);
		textStageInfo.text = this.stageString + " " + (level + 1);

        anim.Play("IN Half prep");
        this.selectLevelObject = selectLevel;
	}

	public void ShowHalf()
	{
		this.isHalf = true;
		SetButtonSlideUpDown(true);
		anim.Play("IN Half prep");
	}

	/// <summary>
	/// isAnimating blocks repeat calls until Disable runs 0.3 s later. Disable is invoked by its
	/// name as a string, so renaming that method stops the panel from closing.
	/// </summary>
	public void Hide()
	{
		if(!this.isAnimating)
		{
			this.isAnimating = true;
			anim.Play("OUT Full Prep");
			anim.play = true;
			
			Invoke("Disable", 0.3f);

			selectLevelObject.BackToLevelSelect();
            SetButtonSlideUpDown(true);
		}
	}

	public void ShowTooltip(PrefabMaterial mat)
	{
		TooltipMonster.SetMonsterInfo(mat);
	}

    public void SetBoss(bool state)
    {
        isBoss = state;
    }
	public void HideHalf()
	{
		if(!this.isAnimating)
		{
			this.isAnimating = true;
			anim.Play("OUT Half Prep");
			
			Invoke("Disable", 0.3f);

			selectLevelObject.BackToLevelSelect();
            SetButtonSlideUpDown(true);
        }
	}

	/// <summary>
	/// Clearing isHalf stops the swipe handlers; on isXRes, SetX nudges the panel afterwards.
	/// </summary>
	public void ShowFull()
	{
		isHalf = false;
        swipeUpNotice.SetActive(false);
        SetButtonSlideUpDown(false);
        MenuLevelData.instance.isFullView = true;

        anim.Play("IN Full Prep");
        if (UiManager.isXRes)
        {
            StartCoroutine(SetX());
        }
    }

    /// <summary>
    /// After 0.1 s, moves pnlObj 20 units down from wherever it is, so each call shifts it again.
    /// </summary>
    private System.Collections.IEnumerator SetX()
    {
        yield return new WaitForSeconds(0.1f);
        Vector2 vec = new Vector2(pnlObj.localPosition.x, pnlObj.localPosition.y - 20);
        pnlObj.localPosition = vec;
    }

    private void SetButtonSlideUpDown(bool action)
    {
        slideUpBtn.SetActive(action);
        slideDownBtn.SetActive(!action);
    }

	/// <summary>
	/// A stage is a boss when id + 1 is a multiple of 10: ids 9 and 19 are, id 10 is not. Stars,
	/// difficulty and chance must be set before UpdateButton and UpdateDifficulty read them.
	/// </summary>
	public void SetLevelInfo(int id, Experience exps, Monster monsters, Reward items, int stamina, int stars, int difficulty, string randItems, int limit)
	{
        stageId = id;
        if((stageId + 1 ) % 10 == 0 )
        {
            isBoss = true;
        } else
        {
            isBoss = false;
        }
		currentDifficulty = difficulty;
		staminaRequired = stamina;
		totalExps = exps;
        dropItemList = items;
		enemyMonsterList = monsters;
		currentStars = stars;
		currentLimit = limit;

		// The stage is passed one-based, matching UpdateEnterStage.
		chance = SessionManager.CurrentSession.GetStageEntered(stageId + 1, (Difficulty)currentDifficulty);

		UpdateButton();
        UpdateDifficulty(randItems);

        BattleMaster.GetMaster().SetArena(id);

        SetStaminaCount();
        SetAnalyticDataMonster();
    }

    private void SetAnalyticDataMonster()
    {
        UIDBattlePrepFormation data = new UIDBattlePrepFormation();
        data.coin = SessionManager.CurrentSession.GetCoin();
        data.difficulty = currentDifficulty;
        data.stage = stageId;
        Analytic.Instance.SetBattlePrepFormationData(data);
    }

    private void SetStaminaCount()
    {
        foreach (var item in textsStaminaCount)
        {
			item.text = staminaRequired.ToString();
        }
    }

    /// <summary>
    /// -1 marks an empty team slot; otherwise the model comes from the monster box entry with that
    /// key.
    /// </summary>
    private void SetMonsterModel()
    {
        UserModel   user = SessionManager.CurrentSession.GetUserModel();
        MonsterBox  box = SessionManager.CurrentSession.GetMonsterBox();
        monsters = new MonsterModel[3];

		if(user.Monster1 != -1)
			monsters[0] = box.Get(user.Monster1).Model;
		if(user.Monster2 != -1)
			monsters[1] = box.Get(user.Monster2).Model;
		if(user.Monster3 != -1)
			monsters[2] = box.Get(user.Monster3).Model;
        
        SetStatusMonster();
    }

    private void EnableMonster(PrefabMaterial[] prefabMaterials)
    {
        foreach (var item in prefabMaterials)
        {
            item.gameObject.SetActive(true);
        }
    }

    private void DisableMonster(PrefabMaterial[] prefabMaterials)
    {
        foreach (var item in prefabMaterials)
        {
            item.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Always passes three entries, null for empty slots, so monstersSlot needs at least three
    /// elements.
    /// </summary>
    private void SetStatusMonster()
    {
        EnableMonster(monstersSlot);
        for (int i = 0; i < 3; i++)
        {
            monstersSlot[i].SetStatusMonster(monsters[i]);
        }
    }

    /// <summary>
    /// Only 1, 5 and 8 are handled; any other value leaves all three containers as they were.
    /// </summary>
    private void ActivateContainer(int i)
    {
        switch (i)
        {
            case 1:
                containerItemObject.SetActive(true);
                containerItemRandomObject1.SetActive(false);
                containerItemRandomObject2.SetActive(false);
                break;

            case 5:
                containerItemObject.SetActive(false);
                containerItemRandomObject1.SetActive(true);
                containerItemRandomObject2.SetActive(false);
                break;

            case 8:
                containerItemObject.SetActive(false);
                containerItemRandomObject1.SetActive(false);
                containerItemRandomObject2.SetActive(true);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Below three stars shows the fixed base rewards; otherwise shows the random list for the
    /// difficulty.
    /// </summary>
    private System.Collections.IEnumerator UpdateItemList(int difficulty, string dropRandomList)
    {
	    if (currentStars < 3)
	        yield return StartCoroutine(UpdateBaseItemList(difficulty));
	    else
		    yield return StartCoroutine(UpdateRandomItemList(difficulty, dropRandomList));
    }

	/// <summary>
	/// Fills base reward tab index, waiting a fixed update before and after reading the
	/// RectTransform. Only fresh instances are resized to 85x85. With 2 stars, entries 0 and 1 turn
	/// grey and the rest stay white.
	/// </summary>
	private System.Collections.IEnumerator SetItemNormal(int index, string[] listItem, bool isSetSize)
	{
		var itemTab = itemsSpawnedNormal[index].GetComponent<ItemTab>();

		yield return new WaitForFixedUpdate();

		var transform = itemsSpawnedNormal[index].GetComponent<RectTransform>();
		
		yield return new WaitForFixedUpdate();
		
		if (isSetSize)
			transform.sizeDelta = new Vector2(85, 85);

		itemTab.Set(itemData.Get(listItem[index]), listAmount[index]);

		if (currentStars == 0)
		{
			itemTab.itemLogo.color = Color.white;
		}
		else
		{
			if (index < currentStars)
				itemTab.itemLogo.color = Color.grey;
			else
				itemTab.itemLogo.color = Color.white;
		}
	}

    /// <summary>
    /// Publishes the ids to UiManager.PrizeIds. When the count matches the spawned tabs they are
    /// reused; otherwise each old tab is destroyed one fixed update apart and new ones are built
    /// under containerItem. listAmount is indexed like listItem, so both lists must have equal
    /// length.
    /// </summary>
    private System.Collections.IEnumerator UpdateBaseItemList(int difficulty)
    {
	    string[] listItem = dropItemList.GetItemList(difficulty);
		listAmount = dropItemList.GetAmountList(difficulty);

	    yield return new WaitForFixedUpdate();
	    UiManager.PrizeIds = listItem;
	    int length = listItem.Length;

	    if (length == itemsSpawnedNormal.Length)
	    {
		    ActivateContainer(1);
		    for (int i = 0; i < length; i++)
		    {
			    yield return StartCoroutine(SetItemNormal(i, listItem, false));
		    }
		    
	    }
	    else
	    {
		    foreach (var item in itemsSpawnedNormal)
		    {
			    Destroy(item);
			    yield return new WaitForFixedUpdate();
		    }

		    itemsSpawnedNormal = new GameObject[length];
		    ActivateContainer(1);

		    for (int i = 0; i < length; i++)
		    {
				itemsSpawnedNormal[i] = Instantiate(prefabItem, containerItem);
				
				yield return new WaitForFixedUpdate();

				yield return StartCoroutine(SetItemNormal(i, listItem, true));
		    }
	    }
    }

	/// <summary>
	/// Entries are "id" or "id:amount", and only the first entry's amount is read: "X:250" gives
	/// 250, "X" gives 1. Later entries are set to 1 whatever follows their colon. A non-numeric
	/// amount makes Convert.ToInt32 throw.
	/// </summary>
	private System.Collections.IEnumerator Update5Item(int totalItem, string[] itemList)
    {
	    if (totalItem == itemsSpawned5.Length)
	    {
			ActivateContainer(5);
			var data = itemList[0].Split(':');
			
			var itemTab = itemsSpawned5[0].GetComponent<ItemTab>();
			
			yield return new WaitForFixedUpdate();
			
			itemTab.Set(itemData.Get(data[0]), data.Length != 2 ? 1 : Convert.ToInt32(data[1]));

			for (int k = 1; k < totalItem; k++)
			{
				data = itemList[k].Split(':');
				itemTab = itemsSpawned5[k].GetComponent<ItemTab>();

				yield return new WaitForFixedUpdate();

				itemTab.Set(itemData.Get(data[0]), 1);
			}
	    }
	    else
	    {
		    foreach (var item in itemsSpawned5)
		    {
			    Destroy(item);
			    yield return new WaitForFixedUpdate();
		    }

		    itemsSpawned5 = new GameObject[totalItem];
			ActivateContainer(5);
			var data = itemList[0].Split(':');
			itemsSpawned5[0] = Instantiate(prefabItem, containerCoin1);
			
			yield return new WaitForFixedUpdate();
			
			var itemTab = itemsSpawned5[0].GetComponent<ItemTab>();
			
			yield return new WaitForFixedUpdate();
			
			itemTab.Set(itemData.Get(data[0]), data.Length != 2 ? 1 : Convert.ToInt32(data[1]));

			for (int k = 1; k < totalItem; k++)
			{
				data = itemList[k].Split(':');
				itemsSpawned5[k] = Instantiate(prefabItem, containerRandom5);
				
				yield return new WaitForFixedUpdate();
				
				itemTab = itemsSpawned5[k].GetComponent<ItemTab>();
				
				yield return new WaitForFixedUpdate();
				
				itemTab.Set(itemData.Get(data[0]), 1);
			}
	    }
			
		//Fix layout group

			containerObject1HLG.enabled = false;
		
			yield return new WaitForFixedUpdate();
		
			Canvas.ForceUpdateCanvases();
		
			yield return new WaitForFixedUpdate();
		
			containerObject1HLG.enabled = true;
	}

	/// <summary>
	/// Same flow as Update5Item, using containerCoin2 and containerRandom8, with prefabItemSmall
	/// after the first entry and no layout toggle.
	/// </summary>
	private System.Collections.IEnumerator Update8Item(int totalItem, string[] itemList)
	{
	    if (totalItem == itemsSpawned8.Length)
	    {
			ActivateContainer(8);
			var data = itemList[0].Split(':');
			
			var itemTab = itemsSpawned8[0].GetComponent<ItemTab>();
			
			yield return new WaitForFixedUpdate();
			
			itemTab.Set(itemData.Get(data[0]), data.Length != 2 ? 1 : Convert.ToInt32(data[1]));

			for (int k = 1; k < totalItem; k++)
			{
				data = itemList[k].Split(':');
				itemTab = itemsSpawned8[k].GetComponent<ItemTab>();

				yield return new WaitForFixedUpdate();

				itemTab.Set(itemData.Get(data[0]), 1);
			}
	    }
	    else
	    {
		    foreach (var item in itemsSpawned8)
		    {
			    Destroy(item);
			    yield return new WaitForFixedUpdate();
		    }

		    itemsSpawned8 = new GameObject[totalItem];
			ActivateContainer(8);
			var data = itemList[0].Split(':');
			itemsSpawned8[0] = Instantiate(prefabItem, containerCoin2);
			
			yield return new WaitForFixedUpdate();
			
			var itemTab = itemsSpawned8[0].GetComponent<ItemTab>();
			
			yield return new WaitForFixedUpdate();
			
			itemTab.Set(itemData.Get(data[0]), data.Length != 2 ? 1 : Convert.ToInt32(data[1]));

			for (int k = 1; k < totalItem; k++)
			{
				data = itemList[k].Split(':');
				itemsSpawned8[k] = Instantiate(prefabItemSmall, containerRandom8);
				
				yield return new WaitForFixedUpdate();
				
				itemTab = itemsSpawned8[k].GetComponent<ItemTab>();
				
				yield return new WaitForFixedUpdate();
				
				itemTab.Set(itemData.Get(data[0]), 1);
			}
	    }

	}
	private System.Collections.IEnumerator UpdateRandomItemList(int difficulty, string dropRandomList)
    {
	    // Difficulty picks a comma group, then ';' splits entries. For "a:100;b,c:50;d;e" at
	    // difficulty 1 this gives "c:50;d;e": three entries, so the up-to-six layout, with c at 50
	    // and d and e at 1. A difficulty past the last group throws.
	    string list = dropRandomList.Split(',')[difficulty];
	    string[] itemList = list.Split(';');
		
	    int totalItem = itemList.Length;

        if (totalItem <= 6)
	    {
		    yield return StartCoroutine(Update5Item(totalItem, itemList));
        } else //Jumlah item diatas 6
			yield return StartCoroutine(Update8Item(totalItem, itemList));
    }
    
    /// <summary>
    /// Hides every enemy slot, then shows one per listed enemy. Each slot's setup runs as its own
    /// coroutine, started a fixed update apart and not awaited.
    /// </summary>
    private System.Collections.IEnumerator UpdateMonsterList(int difficulty) 
    {
	    DisableMonster(enemiesSlot);
        string[] monsterList = enemyMonsterList.GetMonsterList(difficulty);

        int length = monsterList.Length;

        bool    isLess = length < 3;

        for (int i = 0; i < length; i++)
        {
	        enemiesSlot[i].gameObject.SetActive(true);
	        StartCoroutine(enemiesSlot[i].SetStatusAsCoroutine(modelList.Get(monsterList[i])));
	        yield return new WaitForFixedUpdate();
        }
    }

    private Sprite GeneratePrefab(string monsterName)
    {
        return SpriteManager.GetSprite(monsterName);
    }
	#region Button Event

    /// <summary>
    /// Clearing anim.play makes OnEnable show the slide-down button when the panel comes back;
    /// fromBattlePrep tells the level select where the player came from.
    /// </summary>
    public void SpawnHeroMenu()
    {
        anim.play = false;
		selectLevelObject.fromBattlePrep = true;
		WorldMap.instance.ToHeroMenu();
    }

	/// <summary>
	/// The panel, level select and map are hidden before the stamina check, so both branches leave
	/// them hidden. Stamina equal to the cost is enough: 5 against 5 starts the battle. Otherwise
	/// the energy popup opens with the cost.
	/// </summary>
	public void Battle()
	{
		selectLevelObject.toBattle = true;
        gameObject.SetActive(false);
		selectLevelObject.BackToLevelSelect();
        WorldMap.instance.map.SetActive(false);
        MapManager.instance.DestroyPopUp();
        int maxStam = SessionManager.CurrentSession.GetUserModel().Stamina;
        if (maxStam >= this.staminaRequired)
        {
            BattleMaster.GetMaster().chooseTurn();
            BattleMaster.GetMaster().startingCampaign();
            selected = new bool[3];
            itemIcons[0].gameObject.SetActive(false);
            itemIcons[1].gameObject.SetActive(false);
            itemIcons[2].gameObject.SetActive(false);
            selectItemTexts[0].SetActive(true);
            selectItemTexts[1].SetActive(true);
            selectItemTexts[2].SetActive(true);
            // Loading is shown only if LoadingProgress is not already active.
            if (!LoadingProgress.isActive)
            {
                UiManager.instance.GetUIObject("Loading").SetActive(true);
            }
        }
        else
        {
            WorldMap.instance.EnableEnergyPopUp(staminaRequired);
        }
		
		selectLevelObject.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// A first press while the equip popup is open only closes the popup.
	/// </summary>
	public void Back()
	{
		if (itemEquipPopup.activeInHierarchy)
		{
			itemEquipPopup.SetActive(false);
			return;
		}

		Hide();
		selectLevelObject.BackToLevelSelect();
    }

    /// <summary>
    /// Called only through Invoke("Disable", 0.3f) from Hide and HideHalf; it releases the
    /// isAnimating guard.
    /// </summary>
    private void Disable()
    {
        this.isAnimating = false;
        this.gameObject.SetActive(false);
    }
    
    /// <summary>
    /// With limit 3 and chance 1, two entries remain and the repeat buttons are enabled; with
    /// chance 3 they are disabled. limitLeft goes to the text as is, even when negative.
    /// </summary>
    private void UpdateButton()
    {
        if (currentStars >= 3)
        {
            this.battleButton.gameObject.SetActive(false);
            this.battleButtonRepeat.gameObject.SetActive(true);
            this.battleBut.gameObject.SetActive(false);
            this.battleButRepeat.gameObject.SetActive(true);
            var limitLeft = currentLimit - chance;
            if (limitLeft <= 0)
            {
                this.battleButtonRepeat.interactable = false;
                this.battleButRepeat.interactable = false;
            }
            else
            {
                this.battleButtonRepeat.interactable = true;
                this.battleButRepeat.interactable = true;
            }

            foreach (var item in repeatTexts)
            {
                item.text = Util.GetFormattedString(keyRepeat, limitLeft, currentLimit);
            }
        } 
			
		else 
			{
            this.battleButton.gameObject.SetActive(true);
            this.battleButtonRepeat.gameObject.SetActive(false);
            this.battleBut.gameObject.SetActive(true);
            this.battleButRepeat.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Both list coroutines start without waiting, and SetDifficult runs at once, before the slots
    /// are filled.
    /// </summary>
    public void UpdateDifficulty(string dropRandomList)
    {
	    StartCoroutine(UpdateItemList(currentDifficulty, dropRandomList));

        StartCoroutine(UpdateMonsterList(currentDifficulty));

        BattleMaster.GetMaster().SetDifficult(currentDifficulty);
    }
	/// <summary>
	/// Works as a toggle: if the slot holds an item the inventory has, the slot is cleared with an
	/// empty model and unmarked; otherwise the popup opens for that slot.
	/// </summary>
	public void   ShowItemEquipPopup(int selectedItemEquipIndex)
	{
        SetAnalyticData();
		currentSelectedItemEquipIndex = selectedItemEquipIndex;
		InventoryItemModel itemToShow = SessionManager.CurrentSession.GetInventory().Get(ui.itemChoosen[selectedItemEquipIndex].ItemId);			
		if (itemToShow != null)
		{
			itemIcons[selectedItemEquipIndex].gameObject.SetActive(false);
			ChooseItemEquip(new InventoryItemModel());
			selected[selectedItemEquipIndex] = false;
		}
		else
		{
			itemEquipPopup.SetActive(true);
			SetItemEquipPopup();
		}
	}

    private void SetAnalyticData()
    {
        UIDBattlePrep data = new UIDBattlePrep();
        data.coin = SessionManager.CurrentSession.GetCoin();
        data.difficulty = currentDifficulty;
        data.stage = stageId;
        Analytic.Instance.SetBattlePrepData(data);
    }

	/// <summary>
	/// Each tab shows its quantity minus the slots already holding that id: 2 owned with one slot
	/// holding it shows 1. Matching slots also write 0, 1 or 2 into choosen at
	/// BattlePreparationItemTab.indexing.
	/// </summary>
	private void SetItemEquipPopup()
	{
        this.potionS = SessionManager.CurrentSession.GetInventory().Get("IT0007");
        this.potionM = SessionManager.CurrentSession.GetInventory().Get("IT0008");
        this.potionL = SessionManager.CurrentSession.GetInventory().Get("IT0009");

        if (this.potionS == null) this.potionS = new InventoryItemModel("IT0007", 0);
        if (this.potionM == null) this.potionM = new InventoryItemModel("IT0008", 0);
        if (this.potionL == null) this.potionL = new InventoryItemModel("IT0009", 0);

		int countPotionS = this.potionS.Quantity;
		int countPotionM = this.potionM.Quantity;
        int countPotionL = this.potionL.Quantity;

        int length = ui.itemChoosen.Count;
        for (int i = 0; i < length; i++)
        {
            if (ui.itemChoosen[i] != null)
            {
                switch (ui.itemChoosen[i].ItemId)
                {
                    case "IT0007":
                        countPotionS--;
						choosen[BattlePreparationItemTab.indexing] = 0;
                        break;
                    case "IT0008":
                        countPotionM--;
						choosen[BattlePreparationItemTab.indexing] = 1;
                        break;
                    case "IT0009":
                        countPotionL--;
						choosen[BattlePreparationItemTab.indexing] = 2;
                        break;
                    default: break;
                }
            }
        }


		battlePrepTabItems[0].Set(countPotionS, this.potionS);
        battlePrepTabItems[1].Set(countPotionM, this.potionM);
        battlePrepTabItems[2].Set(countPotionL, this.potionL);
	}
    
    public void HideItemEquipPopup()
    {
        itemEquipPopup.SetActive(false);
    }

    /// <summary>
    /// Does nothing until a tab has been picked; afterwards it writes that tab's item into the
    /// current slot, closes the popup and refreshes the icon.
    /// </summary>
    public void   ChooseItemEquip()
    {
	    if (selectedPrepTabItem == null)
			return;

		UiManager.instance.itemChoosen[currentSelectedItemEquipIndex] = selectedPrepTabItem.theItem;
        HideItemEquipPopup();
		UpdateItemEquipped(currentSelectedItemEquipIndex);
		selectedPrepTabItem = null;
	}

	/// <summary>
	/// ShowItemEquipPopup uses this with an empty model to clear a slot.
	/// </summary>
	public	void	ChooseItemEquip(InventoryItemModel theItem)
	{
		UiManager.instance.itemChoosen[currentSelectedItemEquipIndex] = theItem;
		HideItemEquipPopup();
		UpdateItemEquipped(currentSelectedItemEquipIndex);
	}

    /// <summary>
    /// Shows the slot's icon only when the inventory holds its id. Otherwise the placeholder text
    /// returns and the icon is made transparent, though its GameObject stays as it was.
    /// </summary>
    private void UpdateItemEquipped(int i)
    {
	    int count = ui.itemChoosen.Count;
	    
		InventoryItemModel		itemToShow = SessionManager.CurrentSession.GetInventory().Get(ui.itemChoosen[i].ItemId);

		if (itemToShow != null)
        {

            itemIcons[i].color = Color.white;
            itemIcons[i].gameObject.SetActive(true);
			itemIcons[i].sprite = SpriteManager.GetSprite(ui.itemChoosen[i].GetItemModel().ResourceName);
            selectItemTexts[i].SetActive(false);

        }
        else
        {

            selectItemTexts[i].SetActive(true);
            itemIcons[i].color = Color.clear; 

        }
		
		
    }

	/// <summary>
	/// A tab whose stack label reads zero or less cannot be picked; a non-numeric label makes
	/// Int32.Parse throw. The picked tab is marked selected and every other tab deselected.
	/// </summary>
	public void TabEquipSelected(BattlePreparationItemTab selectedTab)
	{
		if (Int32.Parse(selectedTab.itemStack.text) <= 0)
			return;
		
		selectedPrepTabItem = selectedTab;

		for (int i = battlePrepTabItems.Length, j = 0; j < i; j++)
		{
			if (battlePrepTabItems[j] == selectedTab)
				battlePrepTabItems[j].Selected();
			else
			{
				battlePrepTabItems[j].Deselected();
			}
		}
	}
#endregion

    public void UnlockLevel(int value)
    {
        selectLevelObject.UnlockLevel(stageId, currentDifficulty, value);
    }

    /// <summary>
    /// Records one more entry for this stage and difficulty, one-based like GetStageEntered, and
    /// clears the repeat flag.
    /// </summary>
    public void UpdateEnterStage()
    {
        SessionManager.CurrentSession.UpdateEnterStage(stageId + 1, (Difficulty)currentDifficulty);
        isRepeat = false;
    }


    /// <summary>
    /// isRepeat stays true until UpdateEnterStage clears it.
    /// </summary>
    public void RepeatBattle()
    {
        isRepeat = true;
        CreateDataItem();
    }

	public bool				IsBoss
	{
		get {return isBoss;}
	}

	public bool				IsRepeat
	{
		get {return isRepeat;}
	}

    /// <summary>
    /// Builds itemId from slots whose item the inventory holds. For slots IT0009, empty and IT0007,
    /// splitting on 'T' gives 9 and 7; sorting gives [7, 9] and the result is "IT0007,IT0009". The
    /// padding adds three, two or one zero by digit count, so 123 becomes "IT0123" and 1234 becomes
    /// "IT01234".
    /// </summary>
    public void CreateDataItem()
    {
		int count = ui.itemChoosen.Count;

		if (count > 0)
		{
			string itemString = string.Empty;
			string[] item = new string[count];

			List<int> list = new List<int>();
			
			for (int i = 0; i < count; i++)
			{
				InventoryItemModel inventoryItem = SessionManager.CurrentSession.GetInventory().Get(ui.itemChoosen[i].ItemId);
				if (inventoryItem != null)
				{
					string[] itemSpliter = inventoryItem.ItemId.Split('T');

					int valueOut = 0;
					if (Int32.TryParse(itemSpliter[1], out valueOut))
					{
						list.Add(valueOut);
					}
				}
			}

			if (list.Count > 0)
			{
				list.Sort();

				for (int i = 0; i < list.Count; i++)
				{
					string zero = string.Empty;
					if (list[i].ToString().Length == 1)
					{
						zero = "000";
					}
					else if (list[i].ToString().Length == 2)
					{
						zero = "00";
					}
					else
					{
						zero = "0";
					}


					if(i != 0)
					{
						itemString = itemString + ",IT" + zero + list[i].ToString();
					}
					else
					{
						itemString = itemString + "IT" + zero + list[i].ToString();
					}

				}
			}

			itemId = itemString;
			// Equip analytics go out only when at least one id was written.
			if(itemId != null && itemId.Length > 1)
				SendAnalyticAfterEquipItem();
		}

        // Sent on every call, and the battle coroutine starts even when itemChoosen is empty.
        StartGame.SendAnalytic(AnalyticType.player_repeat);
        StartCoroutine(battle());
    }

	/// <summary>
	/// Maps slots 0 to 2 to item1 to item3 by item name and ignores any further slots; the send is
	/// skipped while Analytic.Instance is null.
	/// </summary>
	private void SendAnalyticAfterEquipItem()
	{
		
		int itemChoosenCount = ui.itemChoosen.Count;
		UIDBattlePrep data = new UIDBattlePrep();
		for (int i = 0; i < itemChoosenCount; i++)
		{
			InventoryItemModel item = SessionManager.CurrentSession.GetInventory().Get(UiManager.instance.itemChoosen[i].ItemId);
            if (item != null)
			{
				switch (i)
				{
					case 0:
						data.item1 = GameData.Instance.Items.Get(ui.itemChoosen[i].ItemId).ItemName;
						break;
					case 1:
						data.item2 = GameData.Instance.Items.Get(ui.itemChoosen[i].ItemId).ItemName;
						break;
					case 2:
						data.item3 = GameData.Instance.Items.Get(ui.itemChoosen[i].ItemId).ItemName;
						break;
				}
			}
				
		}
		
		if (Analytic.Instance != null)
		{
			Analytic.Instance.Send(AnalyticType.item_equip, data);
        }
		
	}
    
    /// <summary>
    /// Waits one fixed update, then runs Battle.
    /// </summary>
    private System.Collections.IEnumerator battle()
    {
        yield return new WaitForFixedUpdate();
        Battle();
    }

	/// <summary>
	/// Both static getters read through instance.
	/// </summary>
	public static int						CurrentStar
	{
		get {return instance.currentStars;}
	}

	public static int[]					RewardsCount
	{
		get {return instance.listAmount;}
	}

    public int _CurrentDifficulty()
    {
        return currentDifficulty;
    }

    public int CurrentStage()
    {
        return stageId;
    }

    /// <summary>
    /// Mouse form of the swipe check: button down stores fp, and button up stores lp and tests the
    /// same rule as the touch handler.
    /// </summary>
    private void SwipeMouseControl()
    {
        if (!isHalf)
            return;

        if(Input.GetMouseButtonDown(0))
        {
            fp = Input.mousePosition; //where mouse touch started
        }

        if (Input.GetMouseButtonUp(0))
        {
            lp = Input.mousePosition; //where mouse touch ended
            // A swipe needs vertical travel above dragDistance and more vertical than horizontal
            // travel. With dragDistance 384, up 400 and across 100 opens the full view; up 400 and
            // across 450 does nothing; downward swipes are ignored.
            if (Mathf.Abs(lp.y - fp.y) > dragDistance && Mathf.Abs(lp.x - fp.x) < Mathf.Abs(lp.y - fp.y))
            { //It's a drag
              //check if the drag is vertical or horizontal
                if (lp.y > fp.y)
                { //If the movement was up
                    ShowFull();
                }
            }
        }
    }

    [SerializeField]
    Vector3 fp; //First touch position
    [SerializeField]
    Vector3 lp; //Last touch position
    [SerializeField]
    float dragDistance; //minimum distance for a swipe to be registered
    [SerializeField]
    GameObject swipeUpNotice;
    [SerializeField]
    TextMeshProUGUI textSwipe;
    private void SwipeTouchControl()
    {
        if (!isHalf)
            return;

        // Only single-finger input counts; Moved updates lp, but the swipe is judged on Ended.
        if (Input.touchCount == 1)
        { // user is touching the screen with a single touch
            Touch touch = Input.GetTouch(0); // get the touch
            if (touch.phase == TouchPhase.Began) //check for the first touch
            {
                fp = touch.position;
            }
            else if (touch.phase == TouchPhase.Moved) // update the last position based on where they moved
            {
                lp = touch.position;
            }
            else if (touch.phase == TouchPhase.Ended) //check if the finger is removed from the screen
            {
                lp = touch.position;  //last touch position

                //Check if drag distance is greater than 20% of the screen height
                if (Mathf.Abs(lp.y - fp.y) > dragDistance && Mathf.Abs(lp.x - fp.x) < Mathf.Abs(lp.y - fp.y))
                {//It's a drag
					//check if the drag is vertical or horizontal
					if (lp.y > fp.y)
					{   //If the movement was up
						ShowFull();
					}
				}
			}
        }
        
    }

    [SerializeField]
    private RectTransform bgStone, pnlObj;
    private int count =0;
    /// <summary>
    /// Reset in Battle, and cleared per slot in ShowItemEquipPopup.
    /// </summary>
    public bool[] selected = new bool[3];
    private int[] choosen = new int[3];


	private InventoryItemModel				potionS;
    private InventoryItemModel potionM;
    private InventoryItemModel potionL;


    /// <summary>
    /// These start as empty arrays so the length checks and Destroy loops work before the first
    /// fill; a list with zero entries matches and spawns nothing.
    /// </summary>
    private GameObject[]	itemsSpawnedNormal = new GameObject[0], itemsSpawned5 = new GameObject[0], itemsSpawned8 = new GameObject[0];
    [SerializeField]
    private List<Vector3>	touchPositions = new List<Vector3>();

	/// <summary>
	/// Only the touch swipe is polled each frame; SwipeMouseControl is not called here.
	/// </summary>
	void Update()
    {
        SwipeTouchControl();
    }
}
