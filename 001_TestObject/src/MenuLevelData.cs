/*
 * Drives the level-select panel for one map area. SetLevelData loads the area's stages into
 * per-stage arrays, picks a saved difficulty the user has unlocked, and activates the panel.
 * Difficulty changes go through SetupDifficulty and the SetupButtons coroutine, which swap the
 * chosen button into slot 0 and call ChooseDifficulty to tint the background and refresh every
 * level button through UpdateLevels. Tapping a level goes through InstantiateHeroPrep, which may
 * first fetch rewards over the network, and then OpenHeroPrep, which snaps the list and opens the
 * battle-preparation panel. The Scrolling coroutines animate the ScrollRect toward snap positions,
 * and OnDisable stores the difficulty in PlayerPrefs under a per-area key.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class MenuLevelData : IUIObject 
{
    /// <summary>
    /// Set in Awake, and the static BackgroundLoading property reads and writes through it, so it
    /// refers to the most recently awakened panel.
    /// </summary>
    public static MenuLevelData instance;
    public int levelNumber;
    public TextMeshProUGUI regionName;
    public Button closeButton;

    /// <summary>
    /// One-shot flags checked in OnDisable: when either is set, map dragging is not re-enabled and
    /// the flag is cleared.
    /// </summary>
    [HideInInspector]
    public bool fromBattlePrep;

    [HideInInspector]
    public bool toBattle;

    public ScrollRect levelScroll;
    public Transform level1;
    public Transform arrow;

    /// <summary>
    /// Normalized vertical scroll positions, one per level. SnapTo clamps indexes past the end to
    /// the last entry, and values may fall outside 0..1, which SnapToLast and BackToLevelSelect
    /// bring back to the nearest bound.
    /// </summary>
    [Header("Level's Snap Location")]
    public float[] snapLocation;

    public bool isFullView;

    public bool isLoaded = false;

    /// <summary>
    /// PlayerPrefs key built in SetLevelData as lastDifficulty plus the area number, for example
    /// "LastDifficulty3" for area 3.
    /// </summary>
    string playerLastDifficulty;
    string lastDifficulty = "LastDifficulty";

    string playerLastScroll;
    string lastScroll = "LastScroll";

    public Image background;
    /// <summary>
    /// Background tint per difficulty index, so currentDifficulty must stay within 0..2 whenever
    /// background is assigned.
    /// </summary>
    private Color[] colors =
    {
        new Color32(118, 255, 167, 30),
        new Color32(133, 7, 255, 30),
        new Color32(255, 7, 22, 30),
    };

    [SerializeField]
    private GameObject menuPrefab;
    private BattlePreparation battlePrepComponent;
    [SerializeField]
    private GameObject prefabHeroPrepMenu;
    [SerializeField]
    private LeantweenHelper anim;

    [Header("Difficulty Button")]
    public GameObject[] difficulties;
    [SerializeField]
    private DiffultyButtonContainer buttonContainer;

    /// <summary>
    /// totalDifficulty is the count of difficulty objects. currentDifficulty indexes colors,
    /// buttonBackground and each stage's stamina array.
    /// </summary>
    private int totalDifficulty, currentDifficulty;

    [Header("Sub-Level")]
    public LevelUI[] levels;
    public float scrollSpeed;

    [Header("Sprite Level")]
    public Sprite[] buttonBackground;

    [Header("Sprite Star")]
    public Sprite[] starSprites;

    /// <summary>
    /// Set by UnlockLevel to the slot after the cleared one. UpdateLevel reads it, so UnlockLevel
    /// must run first.
    /// </summary>
    int nextLevel;

    /// <summary>
    /// Parallel per-stage arrays, sized to stageCount in SetLevelData and indexed by the in-area
    /// level index when battle preparation opens.
    /// </summary>
    Experience[] expList;
    Monster[] monsterList;
    Reward[] itemList;
    int[][] stamina;
    int[] limit;

    Image thisImage;

    [Header("Nama background utk smentara")]
    public string[] bgNames;

    List<StageModel> stages;

    void Awake()
    {
        instance = this;
        thisImage = GetComponent<Image>();
    }

    bool isNextAreaUnlocked;

    int stageCount;
    string backgroundName;
    int lastSnap;
    UserModel userModel;

    public override void OnEnableUI()
    {
    }

    void Start()
    {
        // On devices flagged isXRes, the help rect is moved down 40 units once at start.
        if (UiManager.isXRes)
        {
            Vector2 setV = new Vector2(rectHelp.localPosition.x, rectHelp.localPosition.y - 40);
            rectHelp.localPosition = setV;
        }
    }


    void OnEnable()
    {
        // Refreshed on every enable. SetLevelData, UpdateLevels and UpdateLevel all read it.
        userModel = SessionManager.CurrentSession.GetUserModel();

        totalDifficulty = difficulties.Length;

        // A difficulty change requested while the panel was inactive is applied here. The pending
        // index is cleared first so the change is not applied twice.
        if (pendingSetupIdx >= 0)
        {
            int setupIdx = pendingSetupIdx;
            pendingSetupIdx = -1;
            StartCoroutine(SetupButtons(setupIdx, pendingSetupDifficult));
        }

        if(UIBattlePveManager.instance != null)
        {
            // After a won battle, the rating popup is shown once unless the tutorial is running,
            // and the win flag is reset.
            if(UIBattlePveManager.IsWin && !UiManager.instance.isTutorialOn)
            {
                UiManager.instance.SetRatePopUp(true);

                UIBattlePveManager.IsWin = false;
            }
        }

        if (UiManager.isXRes)
            StartCoroutine(UiManager.SetPosRect(rectPos, 40, 0.4f));
    }

    void OnDisable()
    {
        // Map dragging is restored only when the panel closes on its own, not when it hides for
        // battle preparation or a battle.
        if (MapManager.instance && !fromBattlePrep && !toBattle)
        {
            MapManager.instance.SetNotDraggable(false);
        }
        else
        {
            if (fromBattlePrep)
            {
                fromBattlePrep = false;
            }
            else if (toBattle)
                toBattle = false;
        }

        // If the difficulty dropdown is open, its extra buttons are hidden and it is marked
        // closed. The difficulty is saved only when the dropdown was already closed.
        if (buttonContainer.isOpened)
        {
            buttonContainer.buttons[1].gameObject.SetActive(false);
            buttonContainer.buttons[2].gameObject.SetActive(false);
            buttonContainer.isOpened = false;
        }
        else
            PlayerPrefs.SetInt(playerLastDifficulty, currentDifficulty);
    }

    /// <summary>
    /// Moves the list toward a normalized target by scrollSpeed*Time.deltaTime each frame until it
    /// is within 0.001. For example, scrollSpeed 2 at 60 frames per second steps about 0.033, so a
    /// full 0-to-1 scroll takes about 30 frames. Unrestricted movement lets the target sit outside
    /// 0..1, and the last line enables or disables scrolling to match scrollable.
    /// </summary>
    IEnumerator Scrolling(float target, bool scrollable)
    {
        Canvas.ForceUpdateCanvases();

        if (scrollable)
            levelScroll.movementType = ScrollRect.MovementType.Elastic;
        else
            levelScroll.movementType = ScrollRect.MovementType.Unrestricted;


        while (Mathf.Abs(levelScroll.verticalNormalizedPosition - target) > .001f)
        {
            levelScroll.verticalNormalizedPosition = Mathf.MoveTowards(levelScroll.verticalNormalizedPosition, target, scrollSpeed * Time.deltaTime);

            yield return null;
        }

        if (scrollable)
            levelScroll.movementType = ScrollRect.MovementType.Elastic;
        else
            levelScroll.movementType = ScrollRect.MovementType.Unrestricted;

        levelScroll.enabled = scrollable;
    }

    /// <summary>
    /// Runs the same loop with an explicit speed and elastic movement, and leaves the enabled state
    /// untouched. SetupButtons calls it with speed 4 to return to the top.
    /// </summary>
    IEnumerator Scrolling(float target, float speed)
    {
        Canvas.ForceUpdateCanvases();
        levelScroll.movementType = ScrollRect.MovementType.Elastic;

        while (Mathf.Abs(levelScroll.verticalNormalizedPosition - target) > .001f)
        {
            levelScroll.verticalNormalizedPosition = Mathf.MoveTowards(levelScroll.verticalNormalizedPosition, target, speed * Time.deltaTime);

            yield return null;
        }

        levelScroll.movementType = ScrollRect.MovementType.Elastic;
    }

    public void printVerticalPosition()
    {
    }

    /// <summary>
    /// nextLevel is the in-area slot after the cleared stage: idx 23 gives (23 % 10) + 1 = 4. If
    /// that slot exists, it is unlocked, stars are updated and a level-select item is spawned.
    /// Otherwise the area's last stage was cleared, so the next difficulty is unlocked, and the
    /// next area is unlocked too when it is not already open and more areas exist.
    /// </summary>
    public void UnlockLevel(int idx, int difficulty, int value)
    {
        nextLevel = (idx % 10) + 1;

        if (nextLevel < levels.Length)
        {
            levels[nextLevel].SetInteractable(true);
            UpdateLevel(idx, difficulty, value);

            UiManager.instance.SpawnLevelSelect(nextLevel);
        }
        else
        {
            UiManager.instance.UnlockDifficulty(levelNumber, idx, difficulty, value);

            if (!MapManager.instance.IsNextAreaAlreadyUnlocked(idx) && levelNumber < MapManager.instance.TotalArea)
            {
                UiManager.instance.UnlockArea(levelNumber);
            }
        }
    }

    /// <summary>
    /// levels[nextLevel-1] is the cleared stage's slot, so this method depends on the nextLevel
    /// value set by UnlockLevel.
    /// </summary>
    public void UpdateLevel(int idx, int difficulty, int value)
    {
        MapManager.instance.UpdateUnlockStatus(idx, difficulty, value);
        levels[nextLevel-1].UpdateStar(currentDifficulty, userModel.Unlock(idx), starSprites);
        WorldMap.instance.UpdateLevelCleared();
    }


    string currentRewards;
    public void InstantiateHeroPrep(int idx)
    {
        if (NetworkManager.Instance == null)
        {
            return;
        }

        if (buttonContainer.isOpened)
        {
            return;
        }

        AudioManager.instance.PlayUISFX(UISFX.SELECT);
        // Global stage index: area 3, slot 4 gives 4 + 2*10 = 24, and the request below sends
        // StageId 25 because it adds one.
        int realId = idx + ((levelNumber - 1) * 10);

        // Stages below three stars open preparation directly. A three-star stage first requests
        // reward data and opens only on success; a failure just hides the loading indicator.
        if (levels[idx].starValue < 3)
        {
            OpenHeroPrep(idx, realId);
        }
        else
        {
            UiManager.instance.ShowLoadingNetwork();
            NetworkRequest netRequest = new NetworkRequest("aa");
            StageSelectModel model = new StageSelectModel();
            model.StageId = realId + 1;
            netRequest.PutModel(model);
            netRequest.OnSuccess += (object rawBody) =>
            {
                string json = (string)rawBody;
                // Drops the first and last characters of the body, so a 7-character body leaves
                // its middle 5 as currentRewards.
                string newRawBody = json.Remove(0, 1);
                currentRewards = newRawBody.Remove(newRawBody.Length - 1);

                UiManager.instance.HideLoadingNetwork();
                OpenHeroPrep(idx, realId);
            };

            netRequest.OnFailure += (string msg) =>
            {
                UiManager.instance.HideLoadingNetwork();
            };
            NetworkManager.instance.AssignImportantRequest(netRequest);
            NetworkManager.Instance.SendRequest(netRequest);
        }
    }

    void OpenHeroPrep(int idx, int realId)
    {
        // Snapping runs first because SnapTo does nothing once the preparation panel is active.
        SnapTo(idx, false);

        // On the first open, the panel object is fetched from UiManager's dictionary and its
        // BattlePreparation component is cached. Later opens reuse it and return early if it is
        // already showing.
        if (menuPrefab == null)
        {
            menuPrefab = UiManager.instance.GetObjFromDict("BattlePreparation");
            menuPrefab.SetActive(true);
            battlePrepComponent = menuPrefab.GetComponent<BattlePreparation>();
            // stamina is read at the current difficulty, so each stage's Stamina array needs an
            // entry for every difficulty index in use.
            battlePrepComponent.SetLevelInfo(realId, expList[idx], monsterList[idx], itemList[idx], stamina[idx][currentDifficulty], levels[idx].starValue, currentDifficulty, currentRewards, limit[idx]);
            battlePrepComponent.ShowHalfOnly(this, idx);
        }
        else
        {
            if (menuPrefab.activeSelf) return;
            menuPrefab.SetActive(true);
            battlePrepComponent.SetLevelInfo(realId, expList[idx], monsterList[idx], itemList[idx], stamina[idx][currentDifficulty], levels[idx].starValue, currentDifficulty, currentRewards, limit[idx]);
            battlePrepComponent.ShowHalfOnly(this, idx);
        }
    }

    public void SnapTo(int target, bool isScrollable)
    {
        // Ignored while battle preparation is showing. lastSnap records the clamped index for
        // SnapToLast.
        if (menuPrefab == null || !menuPrefab.activeSelf)
        {
            if (target >= snapLocation.Length)
            {
                target = snapLocation.Length - 1;
            }
            StartCoroutine(Scrolling(snapLocation[target], isScrollable));
            lastSnap = target;
        }
    }

    public void SnapTo(float target)
    {
        if (menuPrefab == null || !menuPrefab.activeSelf)
        {
            StartCoroutine(Scrolling(target, false));
        }
    }

    /// <summary>
    /// Snaps to the entry after lastSnap. In scrollable mode, a location outside 0..1 is replaced
    /// by the nearest bound, 0 or 1, before scrolling.
    /// </summary>
    public void SnapToLast(bool isScrollable)
    {
        if (!isScrollable)
        {
            SnapTo(lastSnap + 1, isScrollable);
        }
        else
        {
            int target = lastSnap + 1;
            if (target >= snapLocation.Length)
            {
                target = snapLocation.Length - 1;
            }

            float snapLoc = snapLocation[target];

            if (snapLoc < 0)
            {
                StartCoroutine(Scrolling(0, true));
                lastSnap = target;
            }
            else if (snapLoc > 1)
            {
                StartCoroutine(Scrolling(1, true));
                lastSnap = target;
            }
            else
            {
                SnapTo(target, true);
            }
        }
    }

    public void DeleteBattlePrepMenu()
    {
        // With no preparation panel showing, this closes the whole popup, clears backgroundName
        // and plays the exit animation. Otherwise it closes the half or full preparation view and
        // restores the list.
        if (menuPrefab == null || !menuPrefab.activeSelf)
        {
            MapManager.instance.DestroyPopUp();
            backgroundName = string.Empty;
            SetAnim("Out");
        }
        else
        {
            if (!isFullView)
            {
                battlePrepComponent.HideHalf();
            }
            else
            {
                isFullView = false;
                BattlePreparation.instance.Back();
            }
            BackToLevelSelect();
        }
    }

    public void SetAnim(string animName)
    {
        anim.Play(animName);
    }

    public void BackToLevelSelect()
    {
        // Positions outside 0..1 remain after unrestricted snaps, and they are scrolled back to
        // the nearest bound. Scrolling is re-enabled in every case.
        if (levelScroll.verticalNormalizedPosition < 0)
        {
            StartCoroutine(Scrolling(0, true));

            levelScroll.enabled = true;
        }
        else if (levelScroll.verticalNormalizedPosition > 1)
        {
            StartCoroutine(Scrolling(1, true));

            levelScroll.enabled = true;
        }
        else
        {
            levelScroll.movementType = ScrollRect.MovementType.Elastic;
            levelScroll.enabled = true;
        }
    }

    /// <summary>
    /// Call this before showing the panel. It fills the per-stage arrays, resolves the difficulty
    /// and finally activates the object, which triggers OnEnable and any pending difficulty setup.
    /// </summary>
    public void SetLevelData(Node tile, StageList levelModelList)
    {
        levelNumber = tile.id;
        backgroundName = tile.areaBackground;
        thisImage.sprite = SpriteManager.GetSprite("bg_stage_info_" + levelNumber);
        regionName.text = tile.levelName;

        BattleMaster.GetMaster().SelectAreaIdx(levelNumber);
        BattleMaster.GetMaster().StagesName(tile.levelName);

        stages = levelModelList.GetByAreaId(tile.areaId);

        stageCount = stages.Count;


        expList = new Experience[stageCount];
        monsterList = new Monster[stageCount];
        itemList = new Reward[stageCount];
        stamina = new int[stageCount][];
        limit = new int[stageCount];


        playerLastDifficulty = lastDifficulty + levelNumber.ToString();


        // A saved difficulty the user can no longer use falls back: 1 drops to 0 when hard is not
        // unlocked, and 2 drops to 1 if hard is unlocked, otherwise to 0.
        if (PlayerPrefs.HasKey(playerLastDifficulty))
        {
            currentDifficulty = PlayerPrefs.GetInt(playerLastDifficulty);

            if (currentDifficulty == 1)
            {
                if (!userModel.IsHardUnlocked(levelNumber))
                {
                    currentDifficulty = 0;
                }
            }
            else if (currentDifficulty == 2)
            {
                if (!userModel.IsEliteUnlocked(levelNumber))
                {
                    if (userModel.IsHardUnlocked(levelNumber))
                    {
                        currentDifficulty = 1;
                    }
                    else
                    {
                        currentDifficulty = 0;
                    }
                }
            }

            // ChooseDifficulty refreshes the buttons right away. ForceSetUpDifficulty moves the
            // matching button to the top slot, and that step waits for OnEnable if the object is
            // inactive.
            ChooseDifficulty(currentDifficulty);
            ForceSetUpDifficulty(currentDifficulty);
        }
        else
        {
            currentDifficulty = 0;
            ChooseDifficulty(currentDifficulty);
            ForceSetUpDifficulty(currentDifficulty);
        }


        for (int i = 0; i < stageCount; i++)
        {
            expList[i] = new Experience(stages[i].Exp);
            itemList[i] = new Reward(stages[i].Rewards, stages[i].Amounts);
            monsterList[i] = new Monster(stages[i].Enemies);
            stamina[i] = stages[i].Stamina;
            limit[i] = stages[i].EnterLimit;
        }

        // Starts the list at the top (normalized 1).
        levelScroll.verticalNormalizedPosition = 1;
        gameObject.SetActive(true);
        isLoaded = true;
    }

    /// <summary>
    /// Refreshes the first stageCount level buttons, so levels must hold at least that many. The
    /// unlock lookup uses the same global index as realId: slot i plus 10 for each earlier area.
    /// </summary>
    void UpdateLevels()
    {
        for (int i = 0; i < stageCount; i++)
        {
            levels[i].SetAreaId(levelNumber - 1);
            levels[i].SetBackgroundImage(buttonBackground[currentDifficulty], stages[i].IsUnlocked(userModel, currentDifficulty, levelNumber));
            levels[i].UpdateStar(currentDifficulty, userModel.Unlock(i + (10 * (levelNumber - 1))), starSprites);
        }
    }

    public static string BackgroundLoading
    {
        get { return instance.backgroundName; }
        set { instance.backgroundName = value; }
    }


    [SerializeField]
    private RectTransform[] rectPos;
    [SerializeField]
    private RectTransform rectHelp, rectLevel;

    public void OpenDifficulty ()
    {
        AudioManager.instance.PlayUISFX(UISFX.SELECT);

        // Plays animation 0 when opening and 1 when closing. While the dropdown is open, the arrow
        // is flipped and list scrolling is disabled.
        int index = (buttonContainer.isOpened) ? 1 : 0;
        buttonContainer.animDifficulty.Play(index);
        buttonContainer.isOpened = !buttonContainer.isOpened;

        if (buttonContainer.isOpened)
        {
            arrow.eulerAngles = new Vector3 (180, 0, 0);
            levelScroll.enabled = false;
        }
        else
        {
            arrow.eulerAngles = new Vector3 (0, 0, 0);
            levelScroll.enabled = true;
        }
    }

    /// <summary>
    /// A pendingSetupIdx of -1 means no setup is pending.
    /// </summary>
    private int pendingSetupIdx = -1, pendingSetupDifficult;

    /// <summary>
    /// idx is a button slot and idxDifficult is a difficulty. Choosing the difficulty already on
    /// top just closes the dropdown. Otherwise the swap is deferred while the object is inactive,
    /// because coroutines cannot start on an inactive GameObject.
    /// </summary>
    public void SetupDifficulty (int idx, int idxDifficult)
    {
        buttonContainer.animDifficulty.Play(1);

        if(idxDifficult == buttonContainer.currentIndex)
        {
            buttonContainer.isOpened = false;
            arrow.eulerAngles = new Vector3(0, 0, 0);
            levelScroll.enabled = true;
            return;
        }

        if (!gameObject.activeInHierarchy)
        {
            pendingSetupIdx = idx;
            pendingSetupDifficult = idxDifficult;
            return;
        }

        StartCoroutine(SetupButtons (idx, idxDifficult));
    }

    /// <summary>
    /// Finds the button currently holding the given difficulty and requests that it move to the top
    /// slot. If no button matches, nothing happens.
    /// </summary>
    void ForceSetUpDifficulty(int difficulty)
    {
        foreach (DifficultyButton button in buttonContainer.buttons)
        {
            if (difficulty == button.indexDifficult)
            {
                int theIndex = button.index;
                SetupDifficulty(theIndex, difficulty);
                return;
            }
        }
    }

    /// <summary>
    /// Slot 0 is the top, displayed button, and idx 0 or less does nothing. The difficulty, sprite,
    /// text, font and color of slot idx and slot 0 are swapped, one property per frame end. Then
    /// the dropdown is closed and the list scrolls back to the top.
    /// </summary>
    IEnumerator SetupButtons(int idx, int idxDifficult)
    {
        if (idx <= 0) yield break;

        buttonContainer.buttons[idx].indexDifficult = buttonContainer.buttons[0].indexDifficult;
        buttonContainer.buttons[0].indexDifficult = idxDifficult;

        ChooseDifficulty(idxDifficult);

        yield return new WaitForEndOfFrame();

        Sprite tempSprite = buttonContainer.difficultyButtonImages[idx].sprite;
        buttonContainer.difficultyButtonImages[idx].sprite = buttonContainer.difficultyButtonImages[0].sprite;
        buttonContainer.difficultyButtonImages[0].sprite = tempSprite;

        yield return new WaitForEndOfFrame();

        string tempString = buttonContainer.difficultyButtonText[idx].text;
        buttonContainer.difficultyButtonText[idx].text = buttonContainer.difficultyButtonText[0].text;
        buttonContainer.difficultyButtonText[0].text = tempString;

        yield return new WaitForEndOfFrame();

        TMP_FontAsset tempFont = buttonContainer.difficultyButtonText[idx].font;
        buttonContainer.difficultyButtonText[idx].font = buttonContainer.difficultyButtonText[0].font;
        buttonContainer.difficultyButtonText[0].font = tempFont;

        yield return new WaitForEndOfFrame();

        Color tempColor = buttonContainer.difficultyButtonText[idx].color;
        buttonContainer.difficultyButtonText[idx].color = buttonContainer.difficultyButtonText[0].color;
        buttonContainer.difficultyButtonText[0].color = tempColor;

        yield return new WaitForEndOfFrame();

        buttonContainer.isOpened = false;
        arrow.eulerAngles = new Vector3(0, 0, 0);
        levelScroll.enabled = true;

        buttonContainer.currentIndex = idxDifficult;
        StartCoroutine(Scrolling(1, 4));
    }

    /// <summary>
    /// index must be valid for both colors (0..2) and buttonBackground.
    /// </summary>
    public void ChooseDifficulty(int index)
    {
        currentDifficulty = index;

        if (background != null)
        {
            background.color = colors[currentDifficulty];
        }

        UpdateLevels();
    }
}
