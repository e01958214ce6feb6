/*
 * Drives a monster evolution screen: it draws the evolution tree for the selected boxed monster,
 * lists the materials a chosen evolution needs, and sends the evolution request. SetMainComponent
 * or SetNextMainComponent loads the monster and calls SetTreeEvolution, which starts a
 * grade-specific coroutine that fills tree slots and collects the branches that can still be
 * reached into monsters. Selecting a branch through ShowMonsterInfo or ShowMonster sets
 * activeBranch and starts Spawn, which stores evolutionIndex and the material list in
 * evolveMaterials. Evolve then checks experience and inventory against evolveMaterials and calls
 * EvolveMonsterToServer, whose success callback applies the transaction and opens the evolving
 * screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;

public class CharacterManagerEvolve : IUIObject
{
    /// <summary>
    /// Set in Awake; the static Materials property reads through it, so it fails until an instance
    /// has woken.
    /// </summary>
    public static CharacterManagerEvolve instance;

    [HideInInspector] public MonsterModel monsterModel;
    [HideInInspector] public BoxModel boxModel;       

    private MonsterHeroMenu charUI;

    [SerializeField] private GameObject[] monstersContainer;

    /// <summary>
    /// Slot lists used by the tree coroutines, indexed by fixed slot position, so their order in
    /// the inspector must match what each coroutine writes.
    /// </summary>
    [SerializeField] private List<EvolutionTreeAnimation> monstersC = new List<EvolutionTreeAnimation>();
    [SerializeField] private List<EvolutionTreeAnimation> monstersB = new List<EvolutionTreeAnimation>();
    [SerializeField] private List<EvolutionTreeAnimation> monstersA = new List<EvolutionTreeAnimation>();
    [SerializeField] private List<EvolutionTreeAnimation> monstersAFull = new List<EvolutionTreeAnimation>();
    [SerializeField] private List<EvolutionTreeAnimation> monstersBFull = new List<EvolutionTreeAnimation>();
    [SerializeField] private List<EvolutionTreeAnimation> monstersAHalf = new List<EvolutionTreeAnimation>();
    [SerializeField] private EvolutionTreeAnimation[] monsterBranch;

    [SerializeField] private TextMeshProUGUI evolveText;

    [HideInInspector] public EvolutionTreeAnimation activeBranch;
    [HideInInspector] public EvolutionTreeAnimation defaultBranch;

    [SerializeField] private ButtonText2 buttonEvolve;
    [SerializeField] private GameObject stampMax;

    [SerializeField] private GameObject prefabMonsterInfo;

    [SerializeField] private GameObject prefabMaterial;
    [SerializeField] private GameObject materialInformation;
    [SerializeField] private GameObject prefabScreenEvolve;

    [SerializeField] private GameObject progressBarInfo;

    [SerializeField] private Transform containerMaterial1;
    [SerializeField] private Transform containerMaterial2;
    [SerializeField] private Transform monsterInfoPosition;

    [SerializeField] private List<EvolutionTreeAnimation> monsters = new List<EvolutionTreeAnimation>();

    /// <summary>
    /// Pool of material tab objects; Spawn instantiates into it only when it is too short and
    /// otherwise reactivates existing entries.
    /// </summary>
    public static List<GameObject> Materials { get { return instance.materialSpawned; } }
    private List<GameObject> materialSpawned = new List<GameObject>();

    List<EvolutionModel> evols = new List<EvolutionModel>();

    GameObject prefabSpawned;

    private InventoryItemModelList inventoryList;
    MonsterModelList list;
    ItemModelList itemList;
    InventoryItemModel[] inventoryItemArray = new InventoryItemModel[5];

    List<InventoryItemModel> evolveMaterials = new List<InventoryItemModel>();
    /// <summary>
    /// Monster ids in this list take the alternative tree layouts in every SetTreeMonster
    /// coroutine.
    /// </summary>
    List<string> jurracId = new List<string>()
    {
        "M00053",
		"M00054",
		"M00055",
		"M00057",
		"M00058",
		"M00059",
		"M00060",
		"M00061",
		"M00062",
    };

    List<string> materialNames = new List<string>();
    List<int> materialNeeds = new List<int>();
    int[] materialQuantity = new int[5];

    /// <summary>
    /// Counts materials confirmed by EvolveTransaction; the request is sent once it reaches the
    /// number of required materials, and it goes back to zero on shortage, failure or success.
    /// </summary>
    int timerUpgrade = 0;
    string slash;
    string[] evolveString = new string[2];
    string max;
    string monsterLvlMaxTxt;
    string okTxt;

    /// <summary>
    /// Evolution chosen by Spawn, possibly clamped, and sent as EvolutionIndex in the server
    /// request.
    /// </summary>
    [HideInInspector] public int evolutionIndex = 0;

    [SerializeField]
    RectTransform reqMaterial;
    [SerializeField]
    RectTransform matEvoCon;
    [SerializeField]
    RectTransform matEvoCon2;
    [SerializeField]
    RectTransform btnEvo;

    [SerializeField]
    private int currentIndex;

    /// <summary>
    /// Rich text colour tags wrapped around quantities: green when enough is owned, red otherwise.
    /// </summary>
    string codeRed = "<color=#FF0000FF>";
    string codeGreen = "<color=#13FF00FF>";
    string closeColor = "</color>";

    /// <summary>
    /// Caches inventory, data tables and localized strings once; evolveString slot 0 holds the
    /// evolve label and slot 1 the max label, matching SetupMaxStamp's index.
    /// </summary>
    void Awake()
    {
        inventoryList = SessionManager.CurrentSession.GetInventory();
        list = GameData.Instance.Monsters;
        itemList = GameData.Instance.Items;
        slash = GameData.Instance.UIContent.Get("txt_SLASH").Content;
        evolveString[0] = GameData.Instance.UIContent.Get("txt_EVOLVE_MONSTER").Content;
        evolveString[1] = GameData.Instance.UIContent.Get("txt_MAX").Content;
		monsterLvlMaxTxt = GameData.Instance.UIContent.Get("pop_MONSTER_LEVEL_MAX").Content;
		okTxt = GameData.Instance.UIContent.Get("txt_OK").Content;
		instance = this;
    }

    void Start()
    {
        // On the extended resolution layout, the requirement panel, material containers and button
        // are moved to fixed local positions.
        if (UiManager.isXRes)
        {
            reqMaterial.localPosition = new Vector3(136, 115, 1);
            matEvoCon.localPosition = new Vector3(132, 52, 1);
            matEvoCon2.localPosition = new Vector3(132, -34, 1);
            btnEvo.localPosition = new Vector3(132, -127, 1);
        }
    }

    /// <summary>
    /// Clears selection state and hides every tree container; called on disable and before the
    /// success screen.
    /// </summary>
    public void _Reset()
    {
        timerUpgrade = 0;
        evolutionIndex = 0;
        defaultBranch = null;
        activeBranch = null;

        foreach (var cont in monstersContainer)
        {
            cont.SetActive(false);
        }
    }

    private void OnDisable()
    {
        _Reset();
        DestroyPopUp();
    }

    /// <summary>
    /// Takes the monster and box from the hero menu; currentIndex comes from List.IndexOf, so it is
    /// -1 when the box is not in the session's monster box.
    /// </summary>
    public void SetMainComponent(MonsterHeroMenu cu)
    {
        charUI = cu;
        monsterModel = cu.monsterModel;
        boxModel = cu.boxModel;
        currentIndex = SessionManager.CurrentSession.GetMonsterBox().List.IndexOf(boxModel);

        evols = monsterModel.Evolutions;

        // The old default branch loses its default flag before the tree is rebuilt for the new
        // monster.
        if (defaultBranch != null)
        {
            defaultBranch.isDefault = false;
        }

        SetTreeEvolution();
    }

    /// <summary>
    /// Loads the monster at the given box index; currentIndex and charUI are not changed here.
    /// </summary>
    public void SetNextMainComponent(int index)
    {
        boxModel = SessionManager.CurrentSession.GetMonsterBox().Get(index);
        monsterModel = boxModel.Model;

        evols = monsterModel.Evolutions;

        if (defaultBranch != null)
        {
            defaultBranch.isDefault = false;
        }

        SetTreeEvolution();
    }

    /// <summary>
    /// Coroutine that shows the material tabs for evolution indexEvolve of the current monster's
    /// evolutions; a grade 1 target shows none.
    /// </summary>
    IEnumerator Spawn(MonsterModel model, int indexEvolve)
    {
        ResetMaterial();

        evolutionIndex = indexEvolve;

        if (model.MonsterGrade != 1)
        {
            // An index past the end is pulled back by one, e.g. two evolutions and index 2 gives
            // index 1, which is also stored in evolutionIndex.
            if(indexEvolve >= evols.Count)
            {
                indexEvolve--;
                evolutionIndex = indexEvolve;
            }

            evolveMaterials = evols[indexEvolve].Materials;

            int length = evolveMaterials.Count - 1;
            for (int i = 0; i < length; i++)
            {
                // The first two tabs go into containerMaterial1 and later ones into
                // containerMaterial2.
                Transform realContainer = i < 2 ? containerMaterial1 : containerMaterial2;

                if (materialSpawned.Count <= i)
                {
                    materialSpawned.Add(Instantiate(prefabMaterial, realContainer));
                }

                materialSpawned[i].SetActive(true);

                SetMaterialEvolve(evolveMaterials, materialSpawned[i], i);
                
                // Tabs appear one per frame.
                yield return new WaitForEndOfFrame();
            }
        }
    }

    /// <summary>
    /// Builds the quantity label for material index and passes it with the item model to the tab's
    /// ItemTab.
    /// </summary>
    private void SetMaterialEvolve(List<InventoryItemModel> item, GameObject go, int index)
    {
        string txt = string.Empty;

        InventoryItemModel invModel = inventoryList.Get(item[index].ItemId);

        if (invModel != null)
        {
            // With enough owned, the required amount is shown green; otherwise the owned amount is
            // shown red, e.g. need 4 and own 2 gives red 2 over 4, while own 6 gives green 4 over
            // 4.
            string returnString = invModel.Quantity >= item[index].Quantity ?
                codeGreen + item[index].Quantity.ToString() + closeColor : // rich text here!

                codeRed + invModel.Quantity.ToString() + closeColor;

            txt = Util.GetFormattedString(slash, returnString, item[index].Quantity.ToString());
        }
        else
        {
            // An item missing from the inventory shows as red 0 over the required amount.
            string returnString = codeRed + 0 + closeColor; 
            txt = Util.GetFormattedString(slash, returnString, item[index].Quantity.ToString());
        }
        
        go.GetComponent<ItemTab>().Set(itemList.Get(item[index].GetItemModel().ItemId), txt);
    }

    private void ResetMaterial()
    {
        foreach (GameObject go in materialSpawned)
        {
            go.SetActive(false);
        }
    }

    /// <summary>
    /// Handles a tree branch selection: selecting the current default again does nothing, while
    /// selecting the already active branch disables the button and restores the default branch's
    /// info.
    /// </summary>
    public void ShowMonsterInfo(EvolutionTreeAnimation branch, int indexEvolve)
    {
        if (branch == activeBranch && branch == defaultBranch)
            return;

        if (prefabSpawned != null)
            Destroy(prefabSpawned);

        if (branch == activeBranch)
        {
            buttonEvolve.MyInteractable = false;
            defaultBranch.SetInfoMonster();
            return;
        }

        EvolutionTreeAnimation previousBranch = activeBranch;
        activeBranch = branch;
        MonsterModel mod = branch.monsterModel;

        // Evolving is allowed only below grade 3 and toward a higher grade, e.g. current grade 1
        // with target grade 2 is allowed, target grade 1 is not.
        buttonEvolve.MyInteractable = (monsterModel.MonsterGrade < 3 && monsterModel.MonsterGrade < mod.MonsterGrade);

        prefabSpawned = Instantiate(prefabMonsterInfo, monsterInfoPosition.position, transform.rotation, transform);
        if (previousBranch != null) 
            previousBranch.DisableHighlight();
        activeBranch = branch;
        MonsterInformation.instance.Set(mod);

        // Materials load only for branches above the current grade.
        if (mod.MonsterGrade > monsterModel.MonsterGrade)
        {
            StartCoroutine(Spawn(mod, indexEvolve));
        }
    }

    /// <summary>
    /// Same selection handling as ShowMonsterInfo, but it always clears the previous highlight
    /// first and hides material tabs when the target is not a higher grade.
    /// </summary>
    public void ShowMonster(EvolutionTreeAnimation branch, int indexEvolve)
    {
        if (branch == activeBranch && branch == defaultBranch)
            return;

        if (prefabSpawned != null)
            Destroy(prefabSpawned);
        activeBranch.DisableHighlight();

        if (branch == activeBranch)
        {
            buttonEvolve.MyInteractable = false;
            defaultBranch.SetInfoMonster();
            return;
        }

        activeBranch = branch;
        prefabSpawned = Instantiate(prefabMonsterInfo, monsterInfoPosition.position, transform.rotation, transform);
        MonsterModel mod = branch.monsterModel;
        buttonEvolve.MyInteractable = (monsterModel.MonsterGrade < 3 && monsterModel.MonsterGrade < mod.MonsterGrade);
        MonsterInformation.instance.Set(mod);

        if (mod.MonsterGrade > monsterModel.MonsterGrade)
        {
            StartCoroutine(Spawn(mod, indexEvolve));
        }
        else
        {
            ResetMaterial();
        }
    }

    /// <summary>
    /// Shows the info again for the active branch when it differs from the default, using the
    /// branch's own evolutionIndex.
    /// </summary>
    public void CheckActiveBranch()
    {
        if (defaultBranch != null && activeBranch != defaultBranch)
        {
            ShowMonsterInfo(activeBranch, activeBranch.evolutionIndex);
        }
    }

    /// <summary>
    /// Makes the given branch active without showing info, closing the popup and disabling the
    /// evolve button.
    /// </summary>
    public void SetToDefault(EvolutionTreeAnimation branch)
    {
        DestroyPopUp();

        if (activeBranch != null)
            activeBranch.DisableHighlight();
        activeBranch = branch;

        buttonEvolve.MyInteractable = false;
    }

    public void DestroyPopUp()
    {
        if (prefabSpawned != null)
        {
            Destroy(prefabSpawned);
        }
        ResetMaterial();
    }

    /// <summary>
    /// Opens the material panel, closes an open monster info, and hands the materials plus the
    /// default and active models to SkillUp for confirmation.
    /// </summary>
    public void AskEvolveMonster()
    {
        materialInformation.SetActive(true);
        CharacterManager.Instance.SetInPopUp();
        if (prefabSpawned)
        {
            MonsterInformation.instance.Close();
        }
        SkillUp.instance.AskToEvolve(evolveMaterials, defaultBranch.monsterModel, activeBranch.monsterModel);
    }

    /// <summary>
    /// Checks evolution preconditions and either sends the request or reports what is missing.
    /// </summary>
    public void Evolve()
    {
        inventoryList = SessionManager.CurrentSession.GetInventory();
        int barProgress = monsterModel.ProgressBar;
        int currentExperience = boxModel.Experience;

        // Not enough experience on the box shows the progress bar panel and stops before any
        // material check.
        if (barProgress > currentExperience)
        {
            progressBarInfo.SetActive(true);
            return;
        }

        int totalMaterial = evolveMaterials.Count;
        bool[] materialCheck = new bool[totalMaterial];
        bool canEvolve = false;
        int countCanEvolve = 0;

        materialNames.Clear();
        materialNeeds.Clear();

		// An empty material list is treated as a monster that cannot evolve further and shows the
		// max level popup.
		if (totalMaterial > 0) {
			for (int i = 0; i < totalMaterial; i++) {
				InventoryItemModel im = inventoryList.Get (evolveMaterials [i].ItemId);

				if (im != null) {
					int qty = im.Quantity;
					if (qty >= evolveMaterials [i].Quantity) {
						materialCheck [i] = true;
					} else {

						materialCheck [i] = false;

						materialNames.Add (evolveMaterials [i].GetName ());
						// The shortfall is required minus owned, e.g. need 5 and own 2 records 3.
						int qtyNeed = (evolveMaterials [i].Quantity - qty);
						materialNeeds.Add (qtyNeed);
					}
				} else {
					// Items absent from the inventory are named from the item table, and their
					// full required amount is listed.
					materialNames.Add (GameData.Instance.Items.Get (evolveMaterials [i].ItemId).ItemName);
					materialNeeds.Add (evolveMaterials [i].Quantity);
					materialCheck [i] = false;
				}
			}
			canEvolve = true;
		} else {
			UiManager.instance.OneOptionPopup (monsterLvlMaxTxt, okTxt, null);
		}

        if (canEvolve)
        {
            // Counts leading materials that are satisfied; any shortfall makes the count lower
            // than totalMaterial.
            for (int j = 0; j < totalMaterial; j++)
            {
                if (materialCheck[j])
                    countCanEvolve++;
                else
                    break;
            }

            // Example: need 3 A while owning 5, and need 4 B while owning 1, gives checks
            // true,false, count 1 of 2, so the warning lists B with 3 and offers the shop.
            if (countCanEvolve == totalMaterial)
            {
                EvolveMonsterToServer(boxModel);
                
            }
            else
            {
                string warningMessage = GameData.Instance.UIContent.Get("pop_ERROR_ITEM_NOT_ENOUGH").Content;
                int countMaterial = materialNames.Count;
                for (int i = 0; i < countMaterial; i++)
                {
                    warningMessage += System.Environment.NewLine;
                    warningMessage += Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_ITEM_NEEDED").Content, materialNames[i], materialNeeds[i]);
                }

                UiManager.instance.TwoOptionPopup(warningMessage,
                    GameData.Instance.UIContent.Get("txt_CANCEL").Content, null,
                    GameData.Instance.UIContent.Get("txt_SHOP").Content, ToShop);
            }
        }
    
    }

    /// <summary>
    /// Checks one material against the inventory and counts it in timerUpgrade; the request goes
    /// out when the count reaches the material count.
    /// </summary>
    void EvolveTransaction(InventoryItemModel mod)
    {
        InventoryItemModel imodel = inventoryList.Get(mod.ItemId);
        if (imodel != null)
        {
            if (imodel.Quantity >= mod.Quantity)
            {
                timerUpgrade++;

                if (timerUpgrade >= evolveMaterials.Count)
                {
                    EvolveMonsterToServer(boxModel);
                    UiManager.instance.ShowLoadingNetwork();
                }
            }
            else
            {
                UiManager.instance.TwoOptionPopup(GameData.Instance.UIContent.Get("pop_ERROR_ITEM_NOT_ENOUGH").Content,
                                                  GameData.Instance.UIContent.Get("txt_CANCEL").Content, null, GameData.Instance.UIContent.Get("txt_SHOP").Content, ToShop);
                ResetTimer();
            }
        }
        else
        {
            UiManager.instance.TwoOptionPopup(GameData.Instance.UIContent.Get("pop_ERROR_ITEM_NOT_ENOUGH").Content,
                                              GameData.Instance.UIContent.Get("txt_CANCEL").Content, null, GameData.Instance.UIContent.Get("txt_SHOP").Content, ToShop);
            ResetTimer();
        }
    }

    /// <summary>
    /// Sends the evolution request for the box using evolutionIndex from the last Spawn, with the
    /// loading indicator on until a callback.
    /// </summary>
    void EvolveMonsterToServer(BoxModel b)
    {
        UiManager.SetLoadingOn();

        NetworkRequest request = new NetworkRequest("e");
        EvolutionRequestModel model = new EvolutionRequestModel();
        model.MonsterIndex = b.BoxId;
        model.EvolutionIndex = evolutionIndex;

        request.PutModel(model);
        request.OnSuccess += (result) =>
        {
            // The server result is applied to the session as a transaction before the success
            // screen, so the refreshed menu reads updated data.
            SessionManager.CurrentSession.DoTransaction((TransactionModel)result);
            StartCoroutine(SuccesEvolveMonster());
		};
        request.OnFailure += (msg) =>
        {
            UiManager.instance.OneOptionPopup(msg, GameData.Instance.UIContent.Get("txt_OK").Content, null);
            UiManager.instance.HideLoadingNetwork();
            // Failure shows the server message and clears the material counter so a later attempt
            // starts from zero.
            ResetTimer();
        };

        NetworkManager.instance.AssignImportantRequest(request);
        NetworkManager.Instance.SendRequest(request);
    }

    /// <summary>
    /// Keeps the pre-refresh model, resets and refreshes the menu, waits briefly, then opens the
    /// evolving screen with the old model and monsterModel as read after the refresh.
    /// </summary>
    IEnumerator SuccesEvolveMonster()
    {
        MonsterModel modelBefore = monsterModel;
        _Reset();
        charUI.Refresh();
        yield return new WaitForSeconds(0.1f);

        UiManager.instance.ShowUI("EvolutingMonster");
        MonsterSpawner.DisableAllMonsters();
        EvolutingMonster.SetupMonsterToEvolve(modelBefore, monsterModel, boxModel);
        ResetTimer();
        ResetMaterial();
        UiManager.instance.HideLoadingNetwork();
    }

    void ResetTimer()
    {
        timerUpgrade = 0;
    }

    private Sprite GenerateMaterial(string iconName)
    {
        return SpriteManager.GetSprite(iconName);
    }

    /// <summary>
    /// Runs AutomaticallyToNewMonster after 0.2 seconds through Invoke, which finds the method by
    /// name.
    /// </summary>
    public void ToNewMonster()
    {
        Invoke("AutomaticallyToNewMonster", 0.2f);
    }

    /// <summary>
    /// Picks the first reachable branch whose monster id is not yet in the box and sets it up; if
    /// every one is owned, the first branch is used.
    /// </summary>
    void AutomaticallyToNewMonster()
    {
        MonsterBox box = SessionManager.CurrentSession.GetMonsterBox();
        if (monsters.Count > 0)
        {
            int afterBeClickIndex = 0;
            int totalMonsters = monsters.Count;

            for (int i = 0; i < totalMonsters; i++)
            {

                
                BoxModel foundMonster = box.List.Find(x => x.MonsterId == monsters[i].monsterModel.MonsterId);

                if (foundMonster == null)
                {
                    afterBeClickIndex = i;
                    break;
                }
            }

            monsters[afterBeClickIndex].SetupDirectly();

            // Branches remain, so the evolve label shows and the max stamp hides.
            SetupMaxStamp(0);
        }
        else
        {
            // No reachable branch, which is the case after a grade 3 tree since it adds none,
            // shows the max label and stamp.
            SetupMaxStamp(1);
        }

    }

    void SetupMaxStamp(int idx)
    {
        evolveText.text = evolveString[idx];
        stampMax.SetActive(idx == 1);
    }

    void ResetTree()
    {
        foreach (var go in monstersContainer)
        {
            go.SetActive(false);
        }
    }

    /// <summary>
    /// Resets the shared tree manager and hides all containers before building the tree for the
    /// current grade; grades other than 1 to 3 build nothing.
    /// </summary>
    private void SetTreeEvolution()
    {
        TreeEvolutionManager.instance.Reset();
        ResetTree();
        // Unity cannot start coroutines on an inactive object, so the build stops here when the
        // screen is hidden.
        if (!gameObject.activeInHierarchy)
            return;

    monsters.Clear();
        switch (monsterModel.MonsterGrade)
        {
            case 1:
                StartCoroutine(SetTreeMonster1());
                break;

            case 2:
                StartCoroutine(SetTreeMonster2());
                break;

            case 3:
                StartCoroutine(SetTreeMonster3());
                break;
        }
    }

    /// <summary>
    /// Grade 3 tree: it shows the monster and its evolution history, and adds no branches to
    /// monsters.
    /// </summary>
    IEnumerator SetTreeMonster3()
    {
        foreach (var pib in monstersAFull)
        {
            pib.GetComponent<TreeEvolutionSlot>().Reset();
        }

        foreach (var pib in monstersAHalf)
        {
            pib.GetComponent<TreeEvolutionSlot>().Reset();
        }

        if (jurracId.Contains(charUI.boxModel.MonsterId))
        {
            // An empty history uses container 2, one entry the half layout in container 5, and two
            // or more the full layout in container 4.
            bool isFull = boxModel.EvolutionHistory.Length > 1;
            bool isHalf = boxModel.EvolutionHistory.Length == 1;

            if (!isHalf && !isFull)
            {
                monstersContainer[2].SetActive(true);
                monstersA[0].SetModel(monsterModel);
            }
            else if (isFull)
            {
                monstersContainer[4].SetActive(true);
                monstersAFull[0].SetModel(monsterModel);
                monstersAFull[1].SetModel(list.Get(boxModel.EvolutionHistory[0]));
                monstersAFull[2].SetModel(list.Get(boxModel.EvolutionHistory[1]));
            }
            else
            {
                monstersAHalf[0].SetModel(monsterModel);
                monstersAHalf[1].SetModel(list.Get(monsterModel.EvolutionTree[0]));
                monstersContainer[5].SetActive(true);
            }

            yield break;
        }

        // Same layout choice as above for ordinary monsters, with slots filled from history after
        // one frame.
        int length = boxModel.EvolutionHistory.Length;
        bool isHalfBis = length == 1;
        bool isFullBis = length > 1;

        yield return new WaitForEndOfFrame();

        if (!isHalfBis && !isFullBis)
        {
            monstersA[0].SetModel(monsterModel);
            monstersContainer[2].SetActive(true);
        }
        else
        {
            monstersContainer[isHalfBis ? 5 : 4].SetActive(true);

            if (isHalfBis)
            {
                monstersAHalf[0].SetModel(monsterModel);
            }
            else
            {
                monstersAFull[0].SetModel(monsterModel);
            }


            // History entries fill slots 1 onward, e.g. a history of length 2 puts entry 0 in slot
            // 1 and entry 1 in slot 2.
            for (int i = 1; i < length + 1; i++)
            {
                MonsterModel model = list.Get(boxModel.EvolutionHistory[i - 1]);

                if (isHalfBis)
                {
                    monstersAHalf[i].SetModel(model);
                }
                else
                {
                    monstersAFull[i].SetModel(model);
                }

                yield return new WaitForEndOfFrame();
            }
        }
    }

    /// <summary>
    /// Grade 2 tree: it shows the current monster, its history when present, and the evolutions
    /// still reachable.
    /// </summary>
    IEnumerator SetTreeMonster2()
    {
        foreach (var pib in monstersAFull)
        {
            pib.GetComponent<TreeEvolutionSlot>().Reset();
        }

        foreach (var pib in monstersAHalf)
        {
            pib.GetComponent<TreeEvolutionSlot>().Reset();
        }

        if (jurracId.Contains(charUI.boxModel.MonsterId))
        {
            // For listed ids, one history entry selects the full layout in container 4 and none
            // the half layout in container 5; each slot gets a fixed indexs array read by
            // TreeEvolutionSlot.
            bool isFull = (boxModel.EvolutionHistory.Length > 0);

            if (isFull)
            {
                monstersContainer[4].SetActive(true);
                monstersAFull[2].SetModel(monsterModel); //S2
                monstersAFull[2].GetComponent<TreeEvolutionSlot>().indexs = new int[] { };
                monstersAFull[1].SetModel(list.Get(boxModel.EvolutionHistory[0])); //S1
                monstersAFull[1].GetComponent<TreeEvolutionSlot>().indexs = new int[] { 9 };
                monstersAFull[0].SetModel(list.Get(monsterModel.EvolutionTree[0])); //S3
                monstersAFull[0].GetComponent<TreeEvolutionSlot>().indexs = new int[] { 10 };
                monsters.Add(monstersAFull[0]);
            }
            else
            {
                monstersContainer[5].SetActive(true);
                monstersAHalf[1].SetModel(monsterModel);//S2
                monstersAHalf[1].GetComponent<TreeEvolutionSlot>().indexs = new int[] { };
                monstersAHalf[0].SetModel(list.Get(monsterModel.EvolutionTree[0])); //S3
                monstersAHalf[0].GetComponent<TreeEvolutionSlot>().indexs = new int[] { 11 };

                monsters.Add(monstersAHalf[0]);
            }

            yield break;
        }

        // Ordinary monsters use container 3 when there is history and container 1 when there is
        // not.
        bool isFullBis = boxModel.EvolutionHistory.Length > 0;

        monstersContainer[isFullBis ? 3 : 1].SetActive(true);
        int length = evols.Count;

        if (!isFullBis)
        {
            monstersB[0].SetModel(monsterModel); //S1
            monsters.Add(monstersB[1]);
            monsters.Add(monstersB[2]);
        }
        else
        {
            monstersBFull[0].SetModel(monsterModel); //S2
            yield return new WaitForEndOfFrame();
            monstersBFull[1].SetModel(list.Get(boxModel.EvolutionHistory[0])); //S1
            monsters.Add(monstersBFull[2]); //S3a
            monsters.Add(monstersBFull[3]);//S3b
        }

        // Each evolution fills the next slot: monstersB from 1, or monstersBFull from 2, e.g. two
        // evolutions with history fill BFull[2] and BFull[3].
        for (int i = 1; i < length + 1; i++)
        {
            MonsterModel model = list.Get(evols[i - 1].MonsterId);

            if (isFullBis)
            {
                monstersBFull[i + 1].SetModel(model);
            }
            else
            {
                monstersB[i].SetModel(model);
            }
            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// Grade 1 tree: it shows the current monster, its first evolution, and the evolutions of that
    /// evolution.
    /// </summary>
    IEnumerator SetTreeMonster1()
    {
        foreach (var pib in monstersAFull)
        {
            pib.GetComponent<TreeEvolutionSlot>().Reset();
        }

        foreach (var pib in monstersAHalf)
        {
            pib.GetComponent<TreeEvolutionSlot>().Reset();
        }

        // Listed ids always use the full layout in container 4, chaining the first evolution and
        // then that model's first EvolutionTree entry.
        if (jurracId.Contains(charUI.boxModel.MonsterId))
        {

            monstersContainer[4].SetActive(true);
            monstersAFull[1].SetModel(monsterModel);
            monstersAFull[1].GetComponent<TreeEvolutionSlot>().indexs = new int[] { };
            yield return new WaitForEndOfFrame();
            MonsterModel model = list.Get(evols[0].MonsterId); //S2
            monstersAFull[2].SetModel(model);
            monsters.Add(monstersAFull[2]);
            monstersAFull[2].GetComponent<TreeEvolutionSlot>().indexs = new int[] { 9 };
            yield return new WaitForEndOfFrame();
            monstersAFull[0].SetModel(list.Get(model.EvolutionTree[0]));
            monstersAFull[0].GetComponent<TreeEvolutionSlot>().indexs = new int[] { 10, 9 };
            yield break;
        }

        // Only the first evolution is followed, so monstersC[1] is the sole reachable branch
        // added.
        monstersContainer[0].SetActive(true);
        MonsterModel modelBis = list.Get(evols[0].MonsterId);
        monstersC[0].SetModel(monsterModel);
        monstersC[1].SetModel(modelBis); //S2
        monsters.Add(monstersC[1]);

        yield return new WaitForEndOfFrame();

        List<EvolutionModel> evolsC = modelBis.Evolutions;

        int length = evolsC.Count;
        // Second-step evolutions fill monstersC from slot 2, e.g. three of them fill slots 2, 3
        // and 4.
        for (int i = 2; i < length + 2; i++)
        {
            MonsterModel model = list.Get(evolsC[i - 2].MonsterId);
            monstersC[i].SetModel(model);
            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// Shop button callback from the missing-material popup: it closes the material panel and opens
    /// the shop on the pack tab.
    /// </summary>
    private void ToShop()
    {
        materialInformation.SetActive(false);
        UiManager.instance.OpenShopDirectly("CharacterManager");
        ShopManager.ShopType = ShopIndex.PACK;
    }
}
