/*
 * Drives the PvE end-of-battle panel. The static SetupStatus call stores the monster models and
 * starts a coroutine that switches the panel to a win or lose layout. It does this by indexing
 * parallel arrays of colors, font sizes, positions, strings and sprites with the status value,
 * where 0 means win and 1 means lose. A win reveals monster panels one per physics step, then
 * prize tabs, then stars, and shows the next-stage and confirm buttons; a loss shows the retry
 * buttons and lose containers. Button handlers refresh stamina, hand control back to BattleMaster
 * and hide the panel, and OnDisable then hides what a win turned on. Awake must run before
 * SetupStatus or IsWin, because it sets the static instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// Manages Battle PvE end (Win/Lose)'s All Behaviours. 
/// </summary>
public class UIBattlePveManager : MonoBehaviour
{
    public static UIBattlePveManager instance;

    [SerializeField]
    private Image statusImage;
    [SerializeField]
    private TextMeshProUGUI textStatus;
    [SerializeField]
    private Transform containerPrize;
    [SerializeField]
    private GameObject prefabPrize;
    [SerializeField]
    private Button adButton;
    [SerializeField]
    private Button[] confirmButtons;
    [SerializeField]
    private Button[] tryAgainButtons;
    [SerializeField]
    private GameObject[] loseContainer;
    [SerializeField]
    private GameObject[] winContainer;
    [SerializeField]
    private GameObject[] stars;
    [SerializeField]
    private GameObject[] starEffects;
    [SerializeField]
    private PrefabMaterial[] monsters;
    /// <summary>
    /// These three arrays are indexed by the status value, entry 0 for win and 1 for lose, so each
    /// needs at least two entries.
    /// </summary>
    [SerializeField]
    private Color[] colorFontWinLose;
    [SerializeField]
    private float[] sizeFontWinLose;
    [SerializeField]
    private Vector3[] posTextWinLose;
    [SerializeField]
    private Button nextStage;

    private Sprite[] statusSprites;
    private MonsterModel[] models;
    private ItemModelList listItem;
    private FontType fontOutline;
    private string[] stringWinAndLose;
    /// <summary>
    /// Pool of prize tabs reused across showings; it grows only when an inventory has more items
    /// than the pool holds, and entries are hidden rather than destroyed.
    /// </summary>
    private List<GameObject> prizesSpawned = new List<GameObject>();
    private bool isWin;

    private void Awake()
    {
        instance = this;
        Initialize();
    }

    private void Start() {
    	AdsManager.AddButton(adButton, 2);
        adButton.onClick.AddListener(ShowAd);
    }

    public void ShowAd() {
    	AdsManager.ShowAd(AD_PLACE.LOSE_BATTLE, adButton);
    }

    /// <summary>
    /// Win and lose containers and buttons are not reset here because Setup sets each of them
    /// explicitly on every showing.
    /// </summary>
    private void OnDisable()
    {
        foreach (var monster in monsters)
        {
            monster.gameObject.SetActive(false);
        }

        foreach (var star in stars)
        {
            star.SetActive(false);
        }

        foreach (var starEffect in starEffects)
        {
            starEffect.SetActive(false);
        }

        foreach (var prizeSpawned in prizesSpawned)
        {
            prizeSpawned.SetActive(false);
        }
    }

    /// <summary>
    /// Manages variables state Initialize.
    /// </summary>
    private void Initialize()
    {
        listItem = GameData.Instance.Items;
        // Slot 0 holds the win sprite and string and slot 1 the lose ones, matching the int cast
        // of STATUS_BATTLE in SetupStatus.
        statusSprites = new Sprite[2];
        statusSprites[0] = SpriteManager.GetSprite("emblem_win");
        statusSprites[1] = SpriteManager.GetSprite("emblem_lose");
        stringWinAndLose = new string [2];
        stringWinAndLose[0] = GameData.Instance.UIContent.Get("txt_VICTORY").Content;
        stringWinAndLose[1] = GameData.Instance.UIContent.Get("txt_DEFEAT").Content;
        fontOutline = textStatus.GetComponent<FontType>();

        // Listeners are added once in Awake, so repeated showings do not stack duplicate handlers.
        foreach(var confirmButton in confirmButtons)
            confirmButton.onClick.AddListener(Confirm);

        foreach (var tryAgain in tryAgainButtons)
            tryAgain.onClick.AddListener(Retry);

        nextStage.onClick.AddListener(NextStage);
    }

    /// <summary>
    /// The enum is cast straight to an array index, so STATUS_BATTLE must map win to 0 and lose to
    /// 1, and the panel must be active for StartCoroutine to run.
    /// </summary>
    public static void SetupStatus(STATUS_BATTLE status, MonsterModel[] _models, int starCount)
    {
        instance.models = _models;
        instance.StartCoroutine(instance.Setup((int)status, starCount));
    }

    /// <summary>
    /// Manages behaviour's Setup based on STATUS_BATTLE.
    /// </summary>
    /// <param name="index">Will Be permitted as STATUS_BATTLE.</param>
    private IEnumerator Setup(int index, int starCount)
    {
        // Index 0 is the only winning value, and the IsWin property reads this flag later.
        isWin = index == 0;
        textStatus.color = colorFontWinLose[index];
        textStatus.fontSize = sizeFontWinLose[index];
        textStatus.transform.localPosition = posTextWinLose[index];
        textStatus.text = stringWinAndLose[index];
        statusImage.sprite = statusSprites[index];

        switch (index)
        {
            case 0: //WIN
                int j = winContainer.Length;

                fontOutline.SetOutline(FontTypes.Win);

                for (int i = 0; i < j; ++i)
                {
                    winContainer[i].SetActive(true);
                }

                j = tryAgainButtons.Length;

                for (int i = 0; i < j; ++i)
                {
                    tryAgainButtons[i].gameObject.SetActive(false);
                }

                j = loseContainer.Length;

                for (int i = 0; i < j; ++i)
                {
                    loseContainer[i].SetActive(false);
                }

                AudioManager.instance.PlayWinSound();

                // Monsters finish their staggered reveal before prizes start, while the star
                // animation runs alongside and the buttons appear without waiting for it.
                yield return StartCoroutine(SetMonsters());

                yield return StartCoroutine(SetPrizes());

                StartCoroutine(PlayStarAnimation(starCount));

                nextStage.gameObject.SetActive(true);
                confirmButtons[1].gameObject.SetActive(true);

                break;

            case 1: //LOSE

                int k = winContainer.Length;

                for (int i = 0; i < k; ++i)
                {
                    winContainer[i].SetActive(false);
                }

                fontOutline.SetOutline(FontTypes.Lose);

                nextStage.gameObject.SetActive(false);
                confirmButtons[1].gameObject.SetActive(false);

                k = tryAgainButtons.Length;

                for (int i = 0; i < k; ++i)
                {
                    tryAgainButtons[i].gameObject.SetActive(true);
                }

                k = loseContainer.Length;

                for (int i = 0; i < k; ++i)
                {
                    loseContainer[i].SetActive(true);
                }

                AudioManager.instance.PlayLoseSound();

                break;
        }
    }

    private IEnumerator SetMonsters()
    {
        yield return new WaitForSeconds(0.3f);

        // The loop runs over models, not monsters, so models must be no longer than the monsters
        // array; yielding one fixed update per monster staggers the reveal.
        for (int i = 0; i < models.Length; ++i)
        {
            monsters[i].gameObject.SetActive(true);
            StartCoroutine(monsters[i].SetStatusAsCoroutine(models[i]));
            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// Manages prize's setup.
    /// </summary>
    private IEnumerator SetPrizes()
    {
        if (BattleMaster.GetMaster().Transaction.Inventory != null)
        {
            var items = BattleMaster.GetMaster().Transaction.Inventory;
                        
            if (items != null)
            {
                int count = items.Count;
                
                for (int i = 0; i < count; ++i)
                {
                    // Count is fixed, so new tabs are appended until the pool reaches count; with
                    // a pool of 2 and 4 items, passes 0 and 1 each append one, the pool reaches 4,
                    // and indices 0 to 3 are all filled.
                    if (count > prizesSpawned.Count)
                    {
                        prizesSpawned.Add(Instantiate(prefabPrize, containerPrize));
                    }

                    prizesSpawned[i].SetActive(true);
                    prizesSpawned[i].GetComponent<ItemTab>().Set(items[i]);
                    yield return new WaitForFixedUpdate();
                }
            }
        }
    }

    private IEnumerator PlayStarAnimation(int starCount) {
        yield return new WaitForSeconds(.7f);
        // starCount must not exceed the length of stars or starEffects; each star appears, and its
        // effect follows 0.1 seconds later.
        for (int i = 0; i < starCount; ++i)
        {
            stars[i].SetActive(true);
            yield return new WaitForSeconds(.1f);
            starEffects[i].SetActive(true);
            yield return new WaitForEndOfFrame();
        }

    }

    private void NextStage()
    {
        // Stamina is refreshed before BattleMaster moves on, and hiding the panel afterwards
        // triggers the OnDisable cleanup.
        StaminaTimer.RefreshStamina();

        BattleMaster.GetMaster().NextStage();
        gameObject.SetActive(false);
    }

    private void Confirm()
    {
        StaminaTimer.RefreshStamina();

        // Same path as NextStage, except that it ends the game through GameEnd with true.
        BattleMaster.GetMaster().GameEnd(true);
        gameObject.SetActive(false);
    }

    private void Retry()
    {
    }

    /// <summary>
    /// Static passthrough to the instance flag; using it before Awake sets instance throws a
    /// NullReferenceException.
    /// </summary>
    public static bool IsWin {
        get {
            return instance.isWin;
        }
        set {
            instance.isWin = value;
        }
    }
}
