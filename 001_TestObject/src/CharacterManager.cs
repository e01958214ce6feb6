/*
 * Runs the detail screen for one monster from the player's box. It fills in the stats, the
 * experience bar and the podium colors, loads the model, and passes the same hero to the evolve
 * and skill managers. SetCharacter picks the starting monster, NextMonster and PrevMonster step
 * through the box and wrap around, and Call switches between numbered tabs. Tab n plays helper
 * animation "n", and leaving a tab plays "n+3". It also gathers upgrade items from the session
 * inventory for the hero-collection popup. Close handles the back action by closing the topmost
 * open popup before it leaves the screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class CharacterManager : IUIObject
{
    /// <summary>
    /// Indexed by tab number. The button of the open tab is set non-interactable to mark it as
    /// selected.
    /// </summary>
    [SerializeField] private ButtonText3[] buttonInfo;
    [SerializeField] private TextMeshProUGUI textHit;
    [SerializeField] private TextMeshProUGUI textCritical;
    [SerializeField] private TextMeshProUGUI textDodge;
    [SerializeField] private TextMeshProUGUI textHealth;
    [SerializeField] private TextMeshProUGUI textDefense;
    [SerializeField] private TextMeshProUGUI textAttack;
    [SerializeField] private TextMeshProUGUI textSpeed;

    [SerializeField] private GameObject lockSkill;

    [SerializeField] private Image outer;
    [SerializeField] private Image inner;
    [SerializeField] private PrefabMaterial pm;
    [SerializeField] private LeantweenHelper helper;

    /// <summary>
    /// Assigned in Awake. The static Model and CurrentHero read through it.
    /// </summary>
    public static CharacterManager Instance;
    #region variable

    [Header("Progress Bar Requirement")]
    [SerializeField] private GameObject progressBar;
    [SerializeField] private Image progressBarTotal;
    /// <summary>
    /// When true, UpdateItem empties item and indexItem before it scans the inventory again. When
    /// false, GetCard appends to the existing lists.
    /// </summary>
    [SerializeField] private bool itemUpdated;
    [SerializeField] private Button progressClick;

    [SerializeField] private InventoryItemModelList playerInventory;
    /// <summary>
    /// Holds the inventory position of the last entry for each matching ID, in the order IT0003,
    /// IT0002, IT0001, for each ID that is present.
    /// </summary>
    [SerializeField] private List<int> indexItem = new List<int>();
    [SerializeField] private List<InventoryItemModel> item = new List<InventoryItemModel>();
    private List<InventoryItemModel> itemTemp1 = new List<InventoryItemModel>();
    private List<InventoryItemModel> itemTemp2 = new List<InventoryItemModel>();
    [SerializeField] private int tempIdx = 0;
    [SerializeField] private Button dwnUpgrade;


    #endregion

    private MonsterModel monsterModel;
    private BoxModel boxModel;

    private MonsterHeroMenu characterUi;
    private CharacterManagerEvolve managerEvolve;
    private CharacterManagerSkill managerSkill;
    private HelpButton helpButton;

    /// <summary>
    /// lastIndex is the tab that OnEnable opens. indexBefore is the open tab, or -1 when none is
    /// open.
    /// </summary>
    private int lastIndex;
    private int indexBefore = -1;
    private bool isEntered;

    [SerializeField] private RectTransform progressbar;
    [SerializeField] private RectTransform frameMonster;
    [SerializeField] private RectTransform frameName;
    [SerializeField] private RectTransform btnRect;

	/// <summary>
	/// The progress bar and dwnUpgrade buttons both open the hero collection. The evolve and skill
	/// singletons must already exist when this runs.
	/// </summary>
	private void Awake()
	{
		Instance = this;
        itemUpdated = true;
        helper = GetComponent<LeantweenHelper>();
		managerSkill = CharacterManagerSkill.instance;
		managerEvolve = CharacterManagerEvolve.instance;
        progressClick = progressBar.GetComponent<Button>();
        progressClick.onClick.AddListener(SetInventory);
        dwnUpgrade.onClick.AddListener(SetInventory);
        helpButton = GetComponentInChildren<HelpButton>();
        Next.onClick.AddListener(NextMonster);
        Prev.onClick.AddListener(PrevMonster);
	}

    private void Start()
    {
        // On the XRes layout, three frames are moved to fixed local positions and btnRect is moved
        // 50 units down from where it is.
        if (UiManager.isXRes)
        {
            Vector3 adjust = new Vector3(-139, 33, 1);
            progressbar.localPosition = adjust;
            adjust = new Vector3(-208, 105, 1);
            frameMonster.localPosition = adjust;
            adjust = new Vector3(-53, 84, 1);
            frameName.localPosition = adjust;
            adjust = new Vector3(btnRect.localPosition.x, btnRect.localPosition.y - 50, btnRect.localPosition.z);
            btnRect.localPosition = adjust;
        }
    }

    public void UpdateItem()
    {
        if(itemUpdated)
        {
            playerInventory = new InventoryItemModelList();
            item.Clear();
            indexItem.Clear();
            tempIdx = 0;   
        }

        playerInventory = SessionManager.CurrentSession.GetInventory();
        StartCoroutine(GetCard());
       
    }

    /// <summary>
    /// Checks one inventory entry per fixed step, so item is complete only after as many fixed
    /// steps as there are entries. Anything that reads it earlier sees a partial list.
    /// </summary>
    IEnumerator GetCard()
    {
        int length = playerInventory.List.Count;
        itemTemp1.Clear();
        itemTemp2.Clear();

        int tempIdx1 = -1;
        int tempIdx2 = -1;
        int tempIdx3 = -1;

        for (int i = 0; i < length; i++)
        {
            if (playerInventory.List[i].ItemId == "IT0001")
            {
                itemTemp2.Add(playerInventory.List[i]);
                tempIdx3 = i;
            }

            if (playerInventory.List[i].ItemId == "IT0002")
            {
                itemTemp1.Add(playerInventory.List[i]);
                tempIdx2 = i;
            }

            if (playerInventory.List[i].ItemId == "IT0003")
            {
                item.Add(playerInventory.List[i]);
                tempIdx1 = i;
            }

            yield return new WaitForFixedUpdate();
        }



        // Example: the inventory [IT0001, IT0003, IT0002, IT0003] gives item [IT0003(1),
        // IT0003(3), IT0002(2), IT0001(0)] and indexItem [3, 2, 0].
        item.AddRange(itemTemp1);
        item.AddRange(itemTemp2);

        if (tempIdx1 != -1)
        {
            indexItem.Add(tempIdx1);
        }

        if (tempIdx2 != -1)
        {
            indexItem.Add(tempIdx2);
        }

        if (tempIdx3 != -1)
        {
            indexItem.Add(tempIdx3);
        }
    }

    public void PlayUISfx(int index)
	{
		AudioManager.instance.PlayUISFX(index);
	}

    private bool popOpen;

    /// <summary>
    /// popOpen makes the next Close shut this popup and nothing else.
    /// </summary>
    private void SetInventory()
    {
        UiManager.instance.GetObjFromDict("HeroCollection").SetActive(true);
        SetHeroCollection(0);

        popOpen = true;
    }

    private void SetHeroCollection(int idx)
    {
		HeroCollection.instance.DisableReq();

		// With an empty list, a placeholder IT0001 entry with quantity 0 is put in, so that
		// item[idx] has an entry when idx is 0.
		if (item.Count > 0)
			HeroCollection.instance.SetInventoryModel(item[idx], item[idx].ItemId);
		else
		{
			var dummy = new InventoryItemModel();
			dummy.ItemId = "IT0001";
			dummy.Quantity = 0;

			item.Clear();
			indexItem.Clear();
			item.Add(dummy);
			indexItem.Add(0);

			HeroCollection.instance.SetInventoryModel(dummy, dummy.ItemId);
		}
		
		// boxModel must already be set by SetCharacter or SetNextCharacter.
		HeroCollection.instance.ShowFromManager(boxModel, item[idx].ItemId);
    }

    public void UpdateMonster()
    {
        if (characterUi != null)
            characterUi.Refresh();
        UpdateItem();
    }

	#region Unity Function

	/// <summary>
	/// When a hero is already chosen, OnEnable replays animations "4" and "5" and reloads the hero.
	/// OnDisable resets indexBefore to -1, so Call(lastIndex) here is never skipped as the same
	/// tab.
	/// </summary>
	private void OnEnable()
	{
		if (characterUi != null)
		{
			helper.Play("4");
			helper.Play("5");
			SetCharacter(characterUi);
		}

		ResetButton();
		UiManager.instance.backClick += Close;
		MonsterSpawner.GetMonsterContainer.SetActive(true);
		helper.Play("In");
		Call(lastIndex);
		UiManager.SetHomeAction(ToHome);
		UpdateItem();
	}

	/// <summary>
	/// Unsubscribing Close keeps it from being registered twice after the next OnEnable.
	/// </summary>
	private void OnDisable()
	{
		foreach (var item in buttonInfo)
			item.MyInteractable = true;

		lastIndex = 0;
		indexBefore = -1;

		managerEvolve._Reset();
		UiManager.instance.backClick -= Close;
		managerEvolve.DestroyPopUp();

		helper.Play("Reset");
		CharacterManagerSkill.PopupUpgradeSkill.SetActive(false);

		if (HeroCollection.instance != null && HeroCollection.instance.gameObject.activeInHierarchy)
		{
			HeroCollection.instance.gameObject.SetActive(false);
		}
	}

	#endregion

	#region Active / Deactive team

	void ToogleActiveBtn(bool toogle)
	{
		Next.gameObject.SetActive(toogle);
		Prev.gameObject.SetActive(toogle);
	}

	/// <summary>
	/// The arrows stay hidden until SetAnotherManager shows them again after its 0.1 s wait, and
	/// that call is only made when the new monster has a slot in HeroMenu.SlotsMonster.
	/// </summary>
	public void NextMonster()
	{
		currentIndex++;
		SetNextCharacter();
		ToogleActiveBtn(false);
	}

	public void PrevMonster()
	{
		currentIndex--;
		SetNextCharacter();
		ToogleActiveBtn(false);
	}

    [SerializeField] Button Next;
    [SerializeField] Button Prev;

    [SerializeField] private int currentIndex;
    [SerializeField] private int MaxMonster;

    /// <summary>
    /// Wraps the index. With MaxMonster at 4, index 5 becomes 0 and -1 becomes 4.
    /// </summary>
    void SetNextCharacter()
    {
        if (currentIndex > MaxMonster)
            currentIndex = 0;
        else if (currentIndex < 0)
            currentIndex = MaxMonster;

        boxModel = SessionManager.CurrentSession.GetMonsterBox().Get(currentIndex);
        monsterModel = boxModel.Model;

		// Stops the skill coroutines that may still be running for the previous monster before the
		// new one loads.
		CharacterManagerSkill.instance.StopAllCoroutines();
		StartCoroutine(SetMonsterStatus());
        MonsterSpawner.LoadMonster(monsterModel.MonsterId, MonsterAt.AT_CHARACTER_STAT);
        if (HeroMenu.SlotsMonster.Find(x => x.boxModel.BoxId == boxModel.BoxId) != null)
        {
            characterUi = HeroMenu.SlotsMonster.Find(x => x.boxModel.BoxId == boxModel.BoxId);
            StartCoroutine(SetAnotherManager(characterUi));
        }

        // If the evolve tab is open, the evolve manager moves to the new monster.
        if (indexBefore == 2)
			CharacterManagerEvolve.instance.ToNewMonster();

        AudioManager.instance.PlayUISFX(UISFX.ARROW);
	}

    public void SetCharacter(MonsterHeroMenu _characterUi)
    {
        lastIndex = 0;
        characterUi = _characterUi;
        monsterModel = characterUi.monsterModel;
        boxModel = characterUi.boxModel;

        // MaxMonster is the last valid index. IndexOf returns -1 when boxModel is not in the box
        // list.
        MaxMonster = SessionManager.CurrentSession.GetMonsterBox().List.Count - 1;
        currentIndex = SessionManager.CurrentSession.GetMonsterBox().List.IndexOf(boxModel);

		StartCoroutine(SetMonsterStatus());
		StartCoroutine(SetAnotherManager(characterUi));
		MonsterSpawner.LoadMonster(monsterModel.MonsterId, MonsterAt.AT_CHARACTER_STAT);
    }

	IEnumerator SetAnotherManager(MonsterHeroMenu _characterUi)
	{
		// The evolve manager is set up first, and the skill manager one frame later.
		managerEvolve.SetMainComponent(_characterUi);
		yield return new WaitForEndOfFrame();
		managerSkill.SetSkill(_characterUi);

		yield return new WaitForSeconds(0.1f); // Utk avoid nullref di button container active toggle
		ToogleActiveBtn(true);
	}

    IEnumerator SetAnotherManager(int index)
    {
        managerEvolve.SetNextMainComponent(index);
        yield return new WaitForEndOfFrame();
        managerSkill.SetSkill(index);
    }

    /// <summary>
    /// Fills the stat texts a few at a time, waiting for the end of a frame between groups.
    /// </summary>
    IEnumerator SetMonsterStatus()
    {
        pm.textName.text = monsterModel.MonsterName;
        textHealth.text = monsterModel.HP.ToString();
        textDefense.text = monsterModel.Defense.ToString();

        yield return new WaitForEndOfFrame();

        textAttack.text = monsterModel.Attack.ToString();
        textSpeed.text = monsterModel.Speed.ToString();
        textHit.text = monsterModel.Hit.ToString();

        yield return new WaitForEndOfFrame();

        textCritical.text = monsterModel.Critical.ToString();
        textDodge.text = monsterModel.Dodge.ToString();

        progressBar.SetActive(true);
        // The fill is Experience divided by ProgressBar, so 150 of 600 gives 0.25. Monsters of
        // grade 3 or higher have the bar hidden.
        var limitExp = (float)monsterModel.ProgressBar;
        var currentExp = (float)boxModel.Experience;
        var total = currentExp / limitExp;

        yield return new WaitForEndOfFrame();

        progressBarTotal.fillAmount = total;

        if (monsterModel.MonsterGrade >= 3)
        {
            progressBar.SetActive(false);
        }

        StartCoroutine(SetSprite());
    }

    IEnumerator SetSprite()
    {
        yield return new WaitForEndOfFrame();
        StartCoroutine(pm.SetStatusAsCoroutine(monsterModel));
        StartCoroutine(SetPodium());
    }

    IEnumerator SetPodium()
    {
        yield return new WaitForFixedUpdate();

        // Both podium colors are looked up by the element's name.
        inner.color = GameData.Instance.MonsterColors.Get(monsterModel.Element.ToString()).InnerColor;
        outer.color = GameData.Instance.MonsterColors.Get(monsterModel.Element.ToString()).OutterColor;
    }

    #endregion

    #region Button Function

    /// <summary>
    /// Enables the previous tab's button again and disables the new one.
    /// </summary>
    private void ChangeColorButton(int no)
    {
        if (indexBefore != -1)
            buttonInfo[indexBefore].MyInteractable = true;

        buttonInfo[no].MyInteractable = false;
    }

    void ResetButton()
    {
		foreach (var item in buttonInfo)
			item.MyInteractable = true;
	}

    /// <summary>
    /// Selecting the open tab again does nothing. Otherwise it closes the evolve popup, resets the
    /// tree, animates the tab in, closes skill info if the skill manager has spawned a prefab, and
    /// updates the help target.
    /// </summary>
    public void Call(int no)
    {
        if (no == indexBefore)
            return;

        ChangeColorButton(no);

        managerEvolve.DestroyPopUp();
        managerEvolve.CheckActiveBranch();

		if (TreeEvolutionManager.instance)
			TreeEvolutionManager.instance.Reset();

		StartCoroutine(SetAnim(no, 0f));

        if (managerSkill != null && managerSkill.prefabSpawned != null)
            SkillInfo.instance.Close();

        SetStateHelp(no);
    }

    void SetStateHelp(int index)
    {
        switch (index)
        {
            case 0:
                helpButton.position = HelpOn.CharacterStat;
                break;
            case 1:
                helpButton.position = HelpOn.CharacterSkill;
                break;
            case 2:
                CharacterManagerEvolve.instance.ToNewMonster();
                helpButton.position = HelpOn.CharacterEvolve;
                break;
        }
    }

    /// <summary>
    /// Plays the leaving animation of the previous tab, so leaving tab 1 plays "4", and then
    /// records the new tab.
    /// </summary>
    private void SetOut(int no)
    {
        if (indexBefore >= 0)
            helper.Play((indexBefore + 3).ToString());

        indexBefore = no;
    }
    private IEnumerator SetAnim(int no, float delay)
    {
        yield return new WaitForSeconds(delay);
        // lockSkill is visible only on tab 1.
        lockSkill.SetActive(no == 1);
        helper.Play(no.ToString());
        SetOut(no);
    }
    #endregion

    #region UI Function

    /// <summary>
    /// Does the same as the last part of Close, but goes to "Main Menu UI" instead of "HeroMenu".
    /// </summary>
    private void ToHome()
    {
		if (TreeEvolutionManager.instance)
			TreeEvolutionManager.instance.Reset();

		helper.Play("Out");
        helper.Play((indexBefore + 3).ToString());
        characterUi = null;
        CharacterManagerSkill.LastIndex = 0;
        UiManager.instance.ShowUI("Main Menu UI", 0.2f);
        UiManager.ResetHomeAction();
    }

    bool popUpOpen;
    bool popSuccess;

    /// <summary>
    /// The checks run in order. An active reshuffle blocks everything. Otherwise the collection
    /// popup, the evolve popup, the upgrade-success screen or the universal popup is closed,
    /// whichever comes first, and Close returns. Only when none is open does it leave for HeroMenu.
    /// </summary>
    public void Close()
    {
        if (ReshuffleSkill.isActive)
            return;

        if (popOpen)
        {
            StartCoroutine(HeroCollection.instance.Disable());
            popOpen = false;
            AudioManager.instance.PlayUISFX(UISFX.CLOSE_WINDOW);
            return;
        }

        if (popUpOpen)
        {
            if (SkillUp.isActive)
                SkillUp.instance.DisableThis();
            popUpOpen = false;
            AudioManager.instance.PlayUISFX(UISFX.CLOSE_WINDOW);
            return;
        }

        if (popSuccess)
        {
            SetOutUpgradeSucces();
            AudioManager.instance.PlayUISFX(UISFX.SELECT);
            return;
        }

        if (PopupUniversal.isActive)
        {
            UiManager.instance.HidePopup();
            AudioManager.instance.PlayUISFX(UISFX.SELECT);
            return;
        }

		if (TreeEvolutionManager.instance)
			TreeEvolutionManager.instance.Reset();

		helper.Play("Out");
		helper.Play((indexBefore + 3).ToString());
		characterUi = null;
		CharacterManagerSkill.LastIndex = 0;
		UiManager.instance.ShowUI("HeroMenu", 0.2f);
        UiManager.ResetHomeAction();
    }

    /// <summary>
    /// Close clears popUpOpen; SetOutPopUp does not.
    /// </summary>
    public void SetInPopUp()
    {
        helper.Play("In Popup Evolve");
        popUpOpen = true;
    }

    public void SetOutPopUp()
    {
        helper.Play("Out Popup Evolve");
    }

    public void SetInUpgradeSucces()
    {
        helper.Play("In Screen Upgrade");
        popSuccess = true;
    }

    /// <summary>
    /// Asks for the rate popup unless the tutorial is on.
    /// </summary>
    public void SetOutUpgradeSucces()
    {
        helper.Play("Out Screen Upgrade");
        popSuccess = false;

        if (!UiManager.instance.isTutorialOn)
        {
            UiManager.instance.SetRatePopUp(true);
        }
    }

    #endregion

    public static MonsterModel Model { get { return Instance.monsterModel; } }

    public void ClickProgress()
    {
        ItemModelList item = new ItemModelList();
    }

    /// <summary>
    /// Only a setter. It plays "5" and stores the hero without reloading anything, and the next
    /// OnEnable loads that hero through SetCharacter.
    /// </summary>
    public static MonsterHeroMenu CurrentHero
    {
        set
        {
            Instance.helper.Play("5");
            Instance.characterUi = value;
        }
    }
}
