/*
 * Controls the world map screen and its pop-ups. Awake registers the static instance and caches
 * the cleared-areas label; Start finds the battle preparation and level select panels and waits
 * for MapManager to load before filling the cleared count and region name. Back is added to
 * UiManager's backClick by BackFunctionRef or Restore(true) and removed in OnDisable. The unlock,
 * energy and difficulty pop-ups set isWarningOn while shown, and closing the unlock pop-up can
 * reopen a difficulty pop-up it hid.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class WorldMap : MonoBehaviour
{
    /// <summary>
    /// Set in Awake to the most recent instance; SetDraggable checks it for null, so it can be
    /// called when no map exists.
    /// </summary>
    public static WorldMap instance;
    public GameObject map;
    public GameObject mapManager;
    public TextMeshProUGUI levelClearedText;
    public TextMeshProUGUI regionNameText;

    /// <summary>
    /// isWarningOn turns true when a pop-up opens and false when one closes; isDraggable is set on
    /// enable and cleared on disable or when leaving for the shop.
    /// </summary>
    public bool isWarningOn, isDraggable;

    #region POP-UP element
    #region PopUp Components
    /// <summary>
    /// Hide and Show toggle exactly the first three entries, so the array needs at least three.
    /// </summary>
    [SerializeField] private GameObject[] goButt;
    #endregion

    [SerializeField] private GameObject popUpUnlock;
    [SerializeField] private GameObject confirmUnlock;

    [SerializeField] private GameObject popUpEnergy;

    [SerializeField] private GameObject popUpDifficulty;
    [SerializeField] private UnityEngine.UI.Image iconArea;
    [SerializeField] private TextMeshProUGUI textAreaName;
    [SerializeField] private TextMeshProUGUI textEnergyCount;
    [SerializeField] private TextMeshProUGUI textAreaDifficulty;

    [Header("Object Pop-Up Difficulty")]
    [SerializeField] private GameObject hard;
    [SerializeField] private GameObject elite;

    private string stringClearedAreas;
    private GameObject battlePrep;
    private GameObject levelSelect;

    /// <summary>
    /// isDifficultyPopUpTwice queues a second difficulty pop-up for nextArea after the first
    /// closes; isPopUpAfterArea marks a difficulty pop-up that the unlock pop-up hid, to be shown
    /// again in ClosePopup.
    /// </summary>
    private bool isDifficultyPopUpTwice, isPopUpAfterArea;
    private string nextArea;

    public bool FromBattlePrep;
    [SerializeField] private RectTransform[] rectlbl;
    #endregion

    public static void SetDraggable(bool state)
    {
        if (instance != null)
        {
            instance.isDraggable = state;
        }
    }

    private void Awake()
    {
        instance = this;

        stringClearedAreas = GameData.Instance.UIContent.Get("txt_CLEARED_AREAS").Content;
    }

    private void OnEnable()
    {
        isDraggable = true;

        UiManager.instance.world.SetActive(true);

        // Reopens battle preparation and level select and hooks Back, then clears the flag.
        if (FromBattlePrep) { Restore(true); }
    }

    public IEnumerator BackFunctionRef() 
    {
        // Polls once per frame, so a back press while the map is loading does not reach Back.
        while(MapManager.instance.IsLoading) { yield return null; }

        UiManager.instance.backClick += Back;
    }

    private void OnDisable()
    {
        // Uses the immediate path, because a deactivating object cannot start the delayed
        // coroutine.
        DisableEnergyPopUp(false);
        Restore(false);

        isDraggable = false;

        // Removing a handler that was never added leaves the delegate list unchanged.
        UiManager.instance.backClick -= Back;
    }

    private void Start()
    {
        init();
        // Found by name here, so Restore, Back and ForceBack only work once Start has run.
        battlePrep = UiManager.instance.GetUIObject("BattlePreparation");
        levelSelect = UiManager.instance.GetUIObject("SelectLevel");
        if (UiManager.isXRes)
        {
            StartCoroutine(UiManager.SetPosRect(rectlbl, 50,0));
        }
    }

    private void init()
    {
        // Takes the second entry of the world holder's GameObjects as the map manager, replacing
        // any inspector value.
        mapManager = InitializerStart.instance.world.GetComponent<GameObjectHolder>().GameObjects[1];

        StartCoroutine(GetMapInfoText());
    }

    private IEnumerator GetMapInfoText()
    {
        while (!MapManager.instance.IsMapObjectLoaded) { yield return null; }

        // Writes two lines, e.g. the cleared-areas text, a newline, then 12.
        levelClearedText.text = stringClearedAreas + System.Environment.NewLine + MapManager.instance.GetTotalClearedLevel();

        UpdateRegionName();
    }

    public void ToHeroMenu()
    {
        UiManager.instance.ShowUI("HeroMenu");
        HeroMenu.instance.fromBattlePreparation = true;
        Restore(false);
        FromBattlePrep = true;
        gameObject.SetActive(false);
    }

    public void Restore(bool action)
    {
        battlePrep.SetActive(action);
        levelSelect.SetActive(action);

        if (action)
        {
            UiManager.instance.backClick += Back;
        }

        FromBattlePrep = false;
    }

    public void PlayUISfx(int index)
    {
        AudioManager.instance.PlayUISFX(index);
    }

    #region Text Handling

    public void UpdateRegionName()
    {
        regionNameText.text = MapManager.instance.GetCurrentRegionName();
    }

    public void UpdateLevelCleared()
    {
        levelClearedText.text = stringClearedAreas + System.Environment.NewLine + MapManager.instance.GetTotalClearedLevel();
    }
    #endregion

    #region POP-UP Method
    #region Unlock Area POP-UP
    public void UnlockedNewArea(Node node)
    {
        UiManager.IsUnlockingArea = true;
        popUpUnlock.SetActive(true);
        isWarningOn = true;

        iconArea.sprite = SpriteManager.GetSprite(node.areaIconId);
        textAreaName.text = node.levelName;

        // An open difficulty pop-up gives way to the unlock pop-up and is remembered so ClosePopup
        // can show it again.
        if (popUpDifficulty.activeSelf)
        {
            popUpDifficulty.SetActive(false);
            isPopUpAfterArea = true;
        }
    }
    #endregion

    #region Energy POP-UP
    public void EnableEnergyPopUp(int stamina)
    {
        if (!popUpEnergy.activeSelf)
        {
            // Shows current stamina in red against the required amount, e.g. 3/5 with the 3 in
            // red.
            textEnergyCount.text = "<color=red>" + SessionManager.CurrentSession.GetUserModel().Stamina + "</color>/" + stamina;
            SetEnergyPopUp(true);
        }
    }

    public void DisableEnergyPopUp(bool withAnimation)
    {
        if (popUpEnergy.activeSelf)
        {
            if (withAnimation)
            {
                StartCoroutine(DisablingEnergyPopUp());
            }
            else
            {
                SetEnergyPopUp(false);
            }
        }
    }

    private IEnumerator DisablingEnergyPopUp()
    {
        // The delayed path chosen by DisableEnergyPopUp(true): it waits 0.3 s before hiding.
        yield return new WaitForSeconds(0.3f);

        SetEnergyPopUp(false);
    }

    private void SetEnergyPopUp(bool state)
    {
        isWarningOn = state;
        // Map dragging is blocked through MapManager for as long as the energy pop-up is visible.
        MapManager.instance.SetNotDraggable(state);
        popUpEnergy.SetActive(state);
    }

    public void ToShop()
    {
        DisableEnergyPopUp(false);

        isDraggable = false;

        UiManager.instance.OpenShopDirectly("Worldmap");
        ShopManager.instance.FromWorldMap(true);
        ShopManager.ShopType = ShopIndex.REGULAR;

        #region Analytic
        // Sends the player's current gem count with the not_enough_stamina event when they go to
        // the shop from this pop-up.
        UIDStaminaShop a = new UIDStaminaShop();
        a.diamond = SessionManager.CurrentSession.GetGem();
        Analytic.Instance.Send(AnalyticType.not_enough_stamina, a);
        #endregion
    }
    #endregion

    #region Difficulty POP-UP
    public void EnableDifficultyPopUp(string areaName1, string areaName2, int difficulty)
    {
        // With two areas only difficulty 2 changes anything: elite shows first for areaName1, and
        // the flag queues hard for areaName2; 0 and 1 leave both objects as they were and queue
        // nothing.
        switch (difficulty)
        {
            case 0:
            break;
            case 1:
            break;
            case 2:
                hard.SetActive(false);
                elite.SetActive(true);
                isDifficultyPopUpTwice = true;
            break;
        }

        textAreaDifficulty.text = areaName1;
        nextArea = areaName2;
        SetDifficultyPopUp(true);
    }

    public void EnableDifficultyPopUp(string areaName, int difficulty)
    {
        // Difficulty 1 shows hard and 2 shows elite; 0 or any other value leaves both objects as
        // they are.
        switch (difficulty)
        {
            case 0:
                break;
            case 1:
                hard.SetActive(true);
                elite.SetActive(false);
                break;
            case 2:
                hard.SetActive(false);
                elite.SetActive(true);
                break;
        }

        textAreaDifficulty.text = areaName;
        SetDifficultyPopUp(true);
    }

    public void DisableDifficultyPopUp()
    {
        if (isDifficultyPopUpTwice)
        {
            // With a second pop-up queued, closing becomes switching to it instead of hiding.
            StartCoroutine(EnableOtherDifficultyPopUp());
        }
        else
        {
            StartCoroutine(DisablingDifficultyPopUp());
        }
    }

    private void ResetDifficultyPopUpScale()
    {
        // SetDifficultyPopUp calls this on every show, so the first child always starts at zero
        // scale.
        popUpDifficulty.transform.GetChild(0).localScale = Vector3.zero;
    }

    private IEnumerator EnableOtherDifficultyPopUp()
    {
        yield return new WaitForSeconds(0.4f);

        isDifficultyPopUpTwice = false;
        hard.SetActive(true);
        elite.SetActive(false);
        textAreaDifficulty.text = nextArea;
        // Toggling off and on re-runs the pop-up's enable handling without going through
        // SetDifficultyPopUp, so the scale is not reset and isWarningOn stays true.
        popUpDifficulty.SetActive(false);
        popUpDifficulty.SetActive(true);
    }

    private IEnumerator DisablingDifficultyPopUp()
    {
        yield return new WaitForSeconds(0.3f);
        SetDifficultyPopUp(false);
    }

    private void SetDifficultyPopUp(bool state)
    {
        isWarningOn = state;
        if (state) { ResetDifficultyPopUpScale(); }
        popUpDifficulty.SetActive(state);
    }
    #endregion

    #endregion

    public void ForceBack()
    {
        // Unlike Back, this closes both open panels in one call and, unless the player is walking,
        // leaves the map without a sound or another UI.
        if(battlePrep.activeSelf) { battlePrep.GetComponent<BattlePreparation>().HideHalf(); }
        if(levelSelect.activeSelf) { levelSelect.GetComponent<MenuLevelData>().DeleteBattlePrepMenu(); }

        if (!MapManager.instance.IsPlayerWalking)
        {
            ShopManager.instance.FromWorldMap(false);
            map.SetActive(false);
            mapManager.SetActive(false);
            UiManager.instance.Cam.SetActive(true);
            gameObject.SetActive(false);
        }
    }

    public void Back()
    {
        // Each press closes one layer: an open monster tooltip first, then battle preparation,
        // then level select, and only then the map itself.
        if(battlePrep.activeSelf)
        {
            if(TooltipMonster.isActive) { TooltipMonster._Reset(); return; }

            battlePrep.GetComponent<BattlePreparation>().Back(); 
            return;
        }

        if(levelSelect.activeSelf)
        {
            levelSelect.GetComponent<MenuLevelData>().DeleteBattlePrepMenu();
            return;
        }

        // While MapManager reports the player walking, the press does nothing.
        if (!MapManager.instance.IsPlayerWalking)
        {
            map.SetActive(false);
            mapManager.SetActive(false);
            UiManager.instance.Cam.SetActive(true);

            AudioManager.instance.PlayUISFX(UISFX.BACK);
            UiManager.instance.ShowUI("Adventure");

            gameObject.SetActive(false);
        }
    }

    #region POP-UP
    public void ClosePopup()
    {
        popUpUnlock.SetActive(false);
        confirmUnlock.SetActive(false);
        isWarningOn = false;
        UiManager.IsUnlockingArea = false;

        // A difficulty pop-up hidden by the unlock pop-up comes back; otherwise UiManager is asked
        // to show the rating pop-up.
        if (isPopUpAfterArea)
        {
            SetDifficultyPopUp(true);
            isPopUpAfterArea = false;
        }
		else
		{
			UiManager.instance.SetRatePopUp(true);
		}
    }
    #endregion

    #region Visibility Handle
    public void BackFromHome()
    {
        mapManager.SetActive(false);
        gameObject.SetActive(false);
    }

    public virtual void HideButton()
    {
        Hide();
    }

    public virtual void ShowButton()
    {
        Show();
    }
    #endregion

    #region Inter_Hide_Show
    private void Hide()
    {
        for (int i = 0; i < 3; i++)
        {
            goButt[i].SetActive(false);
        }
    }

    private void Show()
    {
        for (int i = 0; i < 3; i++)
        {
            goButt[i].SetActive(true);
        }
    }
    #endregion
}
