/*
 * One row of the tournament battle history, showing both players, a win or loss mark and a replay
 * button. SetModel fills the row from a history header. Replay, guarded by isClicking, requests
 * the battle detail as a tournament action and starts it in BattleMaster. The guard is released on
 * failure or when BattleMaster calls back after the match has loaded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class HistoryPvpTournamentTab : MonoBehaviour
{
    [SerializeField] private AvatarPlayer[] avatars;
    [SerializeField] private HistoryHeaderModel model;
    [SerializeField] private Image statusImage;
    [SerializeField] private Image backgroundStatus;
    [SerializeField] private Color winColor;
    [SerializeField] private Color loseColor;
    [SerializeField] private MatchModel matchModel;
    [SerializeField] private Button replayMatch;

    private int battleId;
    private bool isClicking;

    public IEnumerator SetModel(HistoryHeaderModel mod)
    {
        model = mod;

        battleId = mod.BattleId;

        // Slot 1 shows the opponent from the header; slot 0 shows the local user with their
        // tournament data.
        StartCoroutine(avatars[1].SetModel(model, this));
        StartCoroutine(avatars[0].SetModel(SessionManager.CurrentSession.GetUserModel(),
            PvpTournamentRegister.MyTourneyModel));

        var myUdid = SessionManager.CurrentSession.GetUserModel().UserID; 
        // IsWin is stored from the actor's side, so it flips when the local user is not the actor:
        // with someone else as actor, IsWin 0 is a local win. && binds tighter than ||.
        var isWin = model.IsWin == 1 && model.ActorId == myUdid || model.IsWin == 0 && model.ActorId != myUdid;

        string key = isWin ? "icon_crown" : "icon_skull";
        statusImage.sprite = SpriteManager.GetSprite(key);

        yield return new WaitForEndOfFrame();
        
        // A loss icon is shown at 80% size.
        var size = isWin ? Vector3.one : new Vector3(.8f, .8f, .8f);

        yield return new WaitForEndOfFrame();
        statusImage.transform.localScale = size;

        var c = isWin ? winColor : loseColor;

        yield return new WaitForEndOfFrame();
        backgroundStatus.color = c;

        // Clearing first keeps a reused tab from running Replay more than once per click.
        replayMatch.onClick.RemoveAllListeners();
        replayMatch.onClick.AddListener(Replay);
    }

    public void GetHistoryReplay()
    {
        UiManager.SetLoadingOn();

        NetworkRequest request = new NetworkRequest("T");

        TourneyActionModel tourneyAction = new TourneyActionModel();

        tourneyAction.Action = TourneyAction.HistoryDetail;
        tourneyAction.BattleId = battleId;

        request.PutModel(tourneyAction);

        request.OnSuccess += ret => {
            UiManager.SetLoadingOff();

            var modelHistory = (HistoryDetailModel)ret;

            // Swaps sides when the actor team's name is not the local user's, so the local user is
            // always the actor side.
            if (!modelHistory.ActorTeam.UserName.Equals(SessionManager.CurrentSession.GetUserModel().UserName))
            {
                modelHistory.FlipActorTarget();
            }

            UiManager.instance.GetUIObject("Loading").SetActive(true);
            // Mode 1, with a callback that releases the click guard once loading ends.
            BattleMaster.GetMaster().HistoryMatch(modelHistory, 1, OnFinishLoadingMatch);
        };

        request.OnFailure += ret =>
        {
            UiManager.SetLoadingOff();

            isClicking = false;
        };

        NetworkManager.instance.AssignImportantRequest(request);
        NetworkManager.instance.SendRequest(request);
    }

    public void Replay()
    {
        if (isClicking) return;
        
        isClicking = true;

        GetHistoryReplay();
    }

    public MatchModel MatchModel { set { matchModel = value; } }

    private void OnFinishLoadingMatch()
    {
        isClicking = false;
    }
}
