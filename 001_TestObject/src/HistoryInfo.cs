/*
 * Shows one PvP battle history row and can replay that battle. SetModel fills the name, rank title
 * and icon, avatar, points and win or loss picture over several frames, and keeps the battle id.
 * The replay button goes through Replay, which blocks repeat taps, and GetHistoryReplay requests
 * the battle detail by id and hands it to BattleMaster.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class HistoryInfo : MonoBehaviour
{
    [SerializeField] private HistoryHeaderModel model;
    [SerializeField] private Image avatarIcon;
    [SerializeField] private Image titleIcon;
    [SerializeField] private TextMeshProUGUI textName;
    [SerializeField] private TextMeshProUGUI textRankTitle;
    [SerializeField] private TextMeshProUGUI textRankTitlePoint;
    [SerializeField] private GameObject winPict;
    [SerializeField] private GameObject losePict;
    [SerializeField] private int battleID;
    [SerializeField] private Button buttonReplay;

    /// <summary>
    /// Blocks repeat replay taps; only a successful request sets it back to true.
    /// </summary>
    private bool canClick;

    /// <summary>
    /// Receives the rank icon from RatingPoint.GetTitle and is cleared once used.
    /// </summary>
    private Sprite s;

    private HistoryRequestModel hModels;

    private void Awake()
    {
        buttonReplay.onClick.AddListener(Replay);
        canClick = true;
    }

    public IEnumerator SetModel(HistoryHeaderModel _model)
    {
        this.model = _model;

        battleID = model.BattleId;

        textName.text = model.UserName;

        yield return new WaitForEndOfFrame();

        // The title text is the return value, and its icon comes back through the out field s.
        textRankTitle.text = RatingPoint.GetTitle(model.PVPPoint, out s);

        yield return new WaitForEndOfFrame();

        titleIcon.sprite = s;
        avatarIcon.sprite = SpriteManager.GetSprite("avatar_" + model.Avatar);

        yield return new WaitForEndOfFrame();

        textRankTitlePoint.text = model.PVPPoint.ToString();

        // IsWin 1 shows the win picture; any other value shows the loss picture.
        SetStatus(model.IsWin == 1);

        s = null;
    }

    private void SetStatus(bool isWin)
    {
        winPict.SetActive(isWin);
        losePict.SetActive(!isWin);
    }

    private void Replay()
    {
        if (!canClick)
        {
            return;
        }

        canClick = false;

        HistoryManager.instance.setBlocker();

        AudioManager.instance.PlayUISFX(UISFX.SELECT);
        GetHistoryReplay();
    }

    public void GetHistoryReplay()
    {
        // Marks the battle as PvP and shows both loading screens before the request.
        BattleMaster.GetMaster().isPvp = true;
        UiManager.instance.GetUIObject("Loading").SetActive(true);

        UiManager.instance.ShowLoadingNetwork();

        var a = new NetworkRequest("H");

        hModels = new HistoryRequestModel();
        hModels.BattleId = battleID;

        a.PutModel(hModels);

        a.OnSuccess += ret =>
        {
            // The replay flag is set before HistoryMatch starts, in mode 0 with no finish
            // callback.
            HistoryManager.IsReplay = true;
            HistoryDetailModel modelHistory = (HistoryDetailModel)ret;

            BattleMaster.GetMaster().HistoryMatch(modelHistory, 0, null);

            UIDPVPReplay analytic = new UIDPVPReplay();

            analytic.battle_id = battleID;

            Analytic.Instance.Send(AnalyticType.pvp_replay, battleID);
            canClick = true;

            hModels = null;
        };

        a.OnFailure += msg =>
        {
            // Undoes both loading screens shown before the request.
            UiManager.instance.HideLoadingNetwork();
            UiManager.instance.GetUIObject("Loading").SetActive(false);
            hModels = null;
        };

        NetworkManager.instance.AssignImportantRequest(a);
        NetworkManager.instance.SendRequest(a);
    }
}
