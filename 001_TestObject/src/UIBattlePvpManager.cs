/*
 * Drives the end-of-battle result panel for PVP matches. A caller passes a STATUS_BATTLE to the
 * static SetupStatus, and its integer value indexes the parallel win/lose arrays, with 0 treated
 * as a win. The Setup coroutine then takes one of three paths: a boss-event summary with the
 * damage total, a tournament-history view that only offers a delayed tap-to-confirm, or the ranked
 * path. The ranked path waits while the static isWaitRequest flag is set, counts the rank number
 * from RatingPoint.OldPvpPoint to the session's PVPPoint, and plays a tier popup if a tier
 * boundary was crossed. Confirm ends the game through BattleMaster and hides the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIBattlePvpManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; the static members below all dereference it, so they need an awakened instance
    /// in the scene.
    /// </summary>
    public static UIBattlePvpManager instance;

    [SerializeField] Image statusImage, titleImage, oldTitle, newTitle;
    [SerializeField] GameObject buttonConfirm, buttonTapToConfirm, buttonContainer, tapToConfirmInTier;
    [SerializeField] TextMeshProUGUI textStatus, textRankPoint, textRankUp, textTotalDamage;
    [SerializeField] Button confirmButton;
    [SerializeField] GameObject popupUpTheTier;
    [SerializeField] GameObject[] particlesTier;
    [SerializeField] GameObject[] loseContainer, winContainer;
    [SerializeField] Color[] colorFontWinLose;
    [SerializeField] Vector3[] posTextWinLose;
    [SerializeField] float[] sizeFontWinLose;
    [SerializeField] float timeChangeTier = 1.9f;
    [SerializeField] string[] stringWinAndLose;
    /// <summary>
    /// Filled in Initialize with the win emblem at index 0 and the lose emblem at index 1, matching
    /// stringWinAndLose.
    /// </summary>
    Sprite[] statusSprites;
    LeantweenEditor anim;
    FontType fontType;
    int totalDamage;
    bool isWin;
    private void Awake()
    {
        instance = this;
        Initialize();
        anim = GetComponent<LeantweenEditor>();
        fontType = textStatus.GetComponent<FontType>();

        // Registered in Awake, so the listener is added once for the object's lifetime rather than
        // on every enable.
        tapToConfirmInTier.GetComponent<Button>().onClick.AddListener(ConfirmFromTier);
    }

    private void OnEnable()
    {
        // Both confirm buttons start hidden each time the panel is shown; whichever result path
        // runs turns the right one on later.
        buttonConfirm.SetActive(false);
        buttonTapToConfirm.SetActive(false);
    }
    void Initialize()
    {
        statusSprites = new Sprite[2];
        statusSprites[0] = SpriteManager.GetSprite("emblem_win");
        statusSprites[1] = SpriteManager.GetSprite("emblem_lose");

        // Any serialized values are replaced here by localized text, index 0 for a win and 1 for a
        // loss.
        stringWinAndLose = new string[2];
        stringWinAndLose[0] = GameData.Instance.UIContent.Get("txt_YOU_WIN").Content;
        stringWinAndLose[1] = GameData.Instance.UIContent.Get("txt_YOU_LOSE").Content;
        confirmButton.onClick.AddListener(Confirm);
        buttonTapToConfirm.GetComponent<Button>().onClick.AddListener(Confirm);
    }
    /// <summary>
    /// The cast value indexes colorFontWinLose, sizeFontWinLose, posTextWinLose, stringWinAndLose
    /// and statusSprites, so each array needs an entry for every status passed in.
    /// </summary>
    public static void SetupStatus(STATUS_BATTLE status, bool isHistoryTournament) => instance.StartCoroutine(instance.Setup((int)status, isHistoryTournament));
    IEnumerator Setup(int index, bool isHistoryTournament)
    {
        textStatus.color = colorFontWinLose[index];
        textStatus.fontSize = sizeFontWinLose[index];
        textStatus.transform.localPosition = posTextWinLose[index];
        textStatus.text = stringWinAndLose[index];
        statusImage.sprite = statusSprites[index];
        // Boss events skip rank points entirely; SetupBossEvent shows the damage total and its own
        // confirm button.
        if (BattleMaster.GetMaster().isBossEvent)
        {
            SetupBossEvent(index);
            yield break;
        }
        // The history view hides rank and damage and shows only the tap-to-confirm button, two
        // seconds later.
        if (isHistoryTournament)
        {
            buttonContainer.SetActive(false);
            titleImage.gameObject.SetActive(false);
            textRankPoint.gameObject.SetActive(false);
            textTotalDamage.gameObject.SetActive(false);
            StartCoroutine(EnableTapToConfirm(isHistoryTournament));
            PlayAudio(index == 0);
            yield break;
        }
        titleImage.gameObject.SetActive(true);
        textRankPoint.gameObject.SetActive(true);
        textTotalDamage.gameObject.SetActive(false);
        buttonContainer.SetActive(!isHistoryTournament);
        yield return new WaitForEndOfFrame();
        isWin = index == 0;
        if (isHistoryTournament) yield break;

        Sprite s = null;
        if (isWin)
        {
            fontType.SetOutline(FontTypes.Win);
            AudioManager.instance.PlayWinSound();
            // Analytics are sent unless a replay is running; in a replay the IsReplay flag is
            // cleared instead of sending.
            if ((HistoryManager.instance != null && !HistoryManager.IsReplay) || HistoryManager.instance == null)
            {
                Analytic.Instance.Send(AnalyticType.pvp_win, StartGame.BattleId);
            }
            else if (HistoryManager.instance != null)
            {
                HistoryManager.IsReplay = false;
            }
        }
        else
        {
            fontType.SetOutline(FontTypes.Lose);
            AudioManager.instance.PlayLoseSound();
            if ((HistoryManager.instance != null && !HistoryManager.IsReplay) || HistoryManager.instance == null)
            {
                Analytic.Instance.Send(AnalyticType.pvp_lose, StartGame.BattleId);
            }
            else if (HistoryManager.instance != null)
            {
                HistoryManager.IsReplay = false;
            }
        }
        yield return new WaitForEndOfFrame();
        // While isWaitRequest stays set, RandomAnimNum fills the rank text with random numbers
        // every frame; this loop ends only once other code clears the flag.
        while (isWaitRequest)
        {
            yield return StartCoroutine(RandomAnimNum());
        }
        int point = SessionManager.CurrentSession.GetUserModel().PVPPoint;
        // The title icon comes from the old total, so a tier popup can later swap it for the new
        // tier's icon.
        string sr = RatingPoint.GetTitle(RatingPoint.OldPvpPoint, out s);
        titleImage.sprite = s;
        textRankPoint.text = RatingPoint.OldPvpPoint.ToString();

        foreach (var go in winContainer)
        {
            go.SetActive(isWin);
        }
        foreach (var go in loseContainer)
        {
            go.SetActive(!isWin);
        }

        // An old total of 0 is treated as having no prior value: start and end are both the
        // current points, so no counting runs and no tier change is found.
        int targetPoint = RatingPoint.OldPvpPoint == 0 ? point : RatingPoint.OldPvpPoint;
        StartCoroutine(IncreasingPoint(targetPoint, point, isWin));
    }
    void SetupBossEvent(int index)
    {
        isWin = index == 0;
        titleImage.gameObject.SetActive(false);
        textRankPoint.gameObject.SetActive(false);
        textTotalDamage.gameObject.SetActive(true);
        textStatus.color = colorFontWinLose[index];
        textStatus.fontSize = sizeFontWinLose[index];
        textStatus.transform.localPosition = posTextWinLose[index];
        textStatus.text = stringWinAndLose[index];
        statusImage.sprite = statusSprites[index];

        textTotalDamage.text = "Your Damage : <color=#aa1111>" + BattleMaster.GetMaster().TotalDamage;
        
        buttonConfirm.gameObject.SetActive(true);

        foreach (var go in winContainer)
        {
            go.SetActive(isWin);
        }
        foreach (var go in loseContainer)
        {
            go.SetActive(!isWin);
        }
        PlayAudio(isWin);
        buttonContainer.SetActive(true);
    }
    void PlayAudio(bool isWin)
    {
        if (isWin)
        {
            AudioManager.instance.PlayWinSound();
        }
        else
        {
            AudioManager.instance.PlayLoseSound();
        }
    }
    IEnumerator EnableTapToConfirm(bool isHistory)
    {
        // The argument becomes the button's active state, true when called from the history path.
        yield return new WaitForSeconds(2);
        buttonTapToConfirm.SetActive(isHistory);
    }
    public static bool isWaitRequest;
    IEnumerator RandomAnimNum()
    {
        while (isWaitRequest)
        {
            // Placeholder digits in 1000 to 8999, since the integer Random.Range excludes its
            // maximum.
            textRankPoint.text = Random.Range(1000, 9000).ToString();
            yield return null;
        }
    }
    /// <summary>
    /// Ticks the shown number one point per 0.08 s, so going from 95 to 105 takes about 0.8 s, then
    /// scans the crossed range for a tier boundary. The matched position in PvpMinPoints or
    /// PvpMaxPoints indexes PvpPointModels, so those lists must line up. The confirm button appears
    /// 0.5 s after the scan, or after the tier animation when one plays.
    /// </summary>
    IEnumerator IncreasingPoint(int oldPoint, int newPoint, bool _isWin)
    {
        yield return new WaitForSeconds(1);
        int index = _isWin ? 0 : 1;
        yield return new WaitForEndOfFrame();
        // Keeps the starting total, because oldPoint is changed by the counting loop.
        float old = oldPoint;
        bool isChange = false;
        string newTitleName = string.Empty;
        yield return new WaitForEndOfFrame();
        if (_isWin)
        {
            while (oldPoint < newPoint)
            {
                oldPoint++;
                textRankPoint.text = oldPoint.ToString();
                yield return new WaitForSeconds(.08f);
            }

            // Wins check tier minimums in (old, new]. For example, going from 95 to 105 with a
            // minimum at 100 switches the title to that tier's icon. If several boundaries are
            // crossed, the last one found wins.
            int i = (int)old + 1;
            while (i <= newPoint)
            {
                if (RatingPoint.PvpMinPoints.Contains(i))
                {
                    isChange = true;
                    var index2 = RatingPoint.PvpMinPoints.IndexOf(i);
                    newTitleName = RatingPoint.PvpPointModels[index2].IconName;
                }
                else
                {
                    // Each non-boundary value costs one frame, so a 10-point gain adds about 10
                    // frames before the popup or confirm button.
                    yield return new WaitForEndOfFrame();
                }
                i++;
            }
        }
        else
        {

            while (oldPoint > newPoint)
            {
                oldPoint--;
                textRankPoint.text = oldPoint.ToString();
                yield return new WaitForSeconds(.08f);
            }

            // Losses check tier maximums in [new, old); dropping from 105 to 95 with a maximum at
            // 99 selects that tier's icon.
            int i = newPoint;
            while (i < (int)old)
            {
                if (RatingPoint.PvpMaxPoints.Contains(i))
                {
                    isChange = true;
                    var index2 = RatingPoint.PvpMaxPoints.IndexOf(i);
                    newTitleName = RatingPoint.PvpPointModels[index2].IconName;
                }
                else
                {
                    yield return new WaitForEndOfFrame();
                }
                i++;
            }
        }
        if (isChange)
        {
            yield return StartCoroutine(ShowTierAnim(newTitleName, index));
        }
        yield return new WaitForSeconds(0.5f);
        buttonConfirm.SetActive(true);
    }

    /// <summary>
    /// Shows the old icon in white and the new one clear, opens the popup, and turns on
    /// particlesTier at index (0 for a win, 1 for a loss), so that array needs two entries. After
    /// 1.9 s the main title takes the new icon and the tier tap-to-confirm button appears. A
    /// missing icon falls back to "icon_champion".
    /// </summary>
    IEnumerator ShowTierAnim(string newTitleName, int index)
    {
        yield return new WaitForSeconds(1.8f);
        AudioManager.instance.PlayTierUpSound();
        oldTitle.color = Color.white;
        newTitle.color = Color.clear;
        yield return new WaitForFixedUpdate();
        popupUpTheTier.SetActive(true);
        oldTitle.sprite = titleImage.sprite;
        Sprite sprite = SpriteManager.GetSprite(newTitleName);
        newTitle.sprite = sprite != null ? sprite : SpriteManager.GetSprite("icon_champion");
        yield return new WaitForEndOfFrame();
        particlesTier[index].SetActive(true);
        textRankUp.gameObject.SetActive(true);
        yield return new WaitForSeconds(1.9f);
        titleImage.sprite = newTitle.sprite;
        AudioManager.instance.PlaySFXEndBattle(UISFX.GO_BATTLE);
        tapToConfirmInTier.SetActive(true);
        AudioManager.instance.ResetPitch(UISFX.WIN_LOSE);
        anim.Play(0);

    }
    /// <summary>
    /// Closes only the tier popup and its effects; the main confirm button is shown separately by
    /// IncreasingPoint.
    /// </summary>
    private void ConfirmFromTier()
    {
        tapToConfirmInTier.SetActive(false);
        foreach (var particle in particlesTier)
        {
            particle.SetActive(false);
        }
        textRankUp.gameObject.SetActive(false);
        popupUpTheTier.SetActive(false);
    }
    public static int TotalDamage
    {
        set { instance.totalDamage = value; }
    }
    public static bool IsWin
    {
        get { return instance.isWin; }
        set { instance.isWin = value; }
    }
    /// <summary>
    /// Hands control back to BattleMaster, then hides the panel; OnEnable hides the confirm buttons
    /// again the next time it is shown.
    /// </summary>
    void Confirm()
    {
        BattleMaster.GetMaster().GameEnd(true);
        gameObject.SetActive(false);
    }
}
