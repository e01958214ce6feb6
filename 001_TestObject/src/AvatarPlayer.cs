/*
 * Fills a player card with the avatar sprite, a rank title and sprite derived from PVP points, the
 * point text, the name and a row of monster slots. Both SetModel overloads spread these UI writes
 * over several frames with end-of-frame waits. The history overload then asks the server for that
 * player's match model, and its success callback stores the reply on the tab and fills the slots
 * from the reply's monsters. The tourney overload fills the slots directly from the current
 * session's monster box.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Sfs2X.Entities.Data;
using UnityEngine.UI;
using TMPro;


public class AvatarPlayer : MonoBehaviour
{
    [SerializeField]
    private Image avatarIcon;
    [SerializeField]
    private Image rankTitle;
    [SerializeField]
    private TextMeshProUGUI namePlayerText;
    [SerializeField]
    private TextMeshProUGUI rankTitleText;
    [SerializeField]
    private TextMeshProUGUI rankPointText;
    [SerializeField]
    private PrefabMaterial[] monstersSlot;

    [SerializeField]
    private HistoryHeaderModel model;
    [SerializeField]
    private MatchModel matchModel;

    HistoryPvpTournamentTab tab;

    public IEnumerator SetModel(HistoryHeaderModel mod, HistoryPvpTournamentTab _tab)
    {
        tab = _tab;
        model = mod;
        yield return new WaitForEndOfFrame();
        avatarIcon.sprite = SpriteManager.GetSprite("avatar_" + model.Avatar);
        avatarIcon.material = null;

        Sprite spriteReference = null;
        yield return new WaitForEndOfFrame();
        // GetTitle returns the title text and passes the matching rank sprite back through the out
        // parameter.
        string titleRatingPoint = RatingPoint.GetTitle(model.PVPPoint, out spriteReference);
        yield return new WaitForEndOfFrame();
        rankTitle.sprite = spriteReference;
        rankTitleText.text = titleRatingPoint;

        yield return new WaitForEndOfFrame();
        rankPointText.text = mod.PVPPoint.ToString();
        yield return new WaitForEndOfFrame();
        namePlayerText.text = model.UserName;
        yield return new WaitForEndOfFrame();

        // GetMatchModel finishes once the request is sent, so this does not wait for the reply;
        // the slots are filled later from the success callback.
        yield return StartCoroutine(GetMatchModel());

    }

    public IEnumerator SetModel(UserModel mod, TourneyModel tour)
    {
        yield return new WaitForEndOfFrame();
        avatarIcon.sprite = SpriteManager.GetSprite("avatar_" + mod.Avatar);
        avatarIcon.material = null;

        Sprite spriteReference = null;
        yield return new WaitForEndOfFrame();
        string titleRatingPoint = RatingPoint.GetTitle(mod.PVPPoint, out spriteReference);
        yield return new WaitForEndOfFrame();
        rankTitle.sprite = spriteReference;
        rankTitleText.text = titleRatingPoint;

        yield return new WaitForEndOfFrame();
        namePlayerText.text = mod.UserName;
        yield return new WaitForEndOfFrame();

        rankPointText.text = mod.PVPPoint.ToString();
        yield return new WaitForEndOfFrame();

        // A tourney without its own monster list falls back to UiManager.BoxIdMonster, and each id
        // is looked up in the current session's monster box.
        int[] idsMonster = tour.MonstersIndex != null ?
            tour.MonstersIndex : UiManager.BoxIdMonster;

        int count = idsMonster.Length;
        MonsterModelList listMonster = GameData.Instance.Monsters;
        for (int i = 0; i < count; i++)
        {
            // Each slot's coroutine starts without being awaited, so slots load concurrently, with
            // one new start per fixed update.
            StartCoroutine(monstersSlot[i].SetStatusAsCoroutine(
                SessionManager.CurrentSession.GetMonsterBox().Get(idsMonster[i]).Model));
            yield return new WaitForFixedUpdate();
        }
    }

    private IEnumerator GetMatchModel()
    {
        NetworkRequest req = new NetworkRequest("T");
        TourneyActionModel _model = new TourneyActionModel();
        _model.Action = TourneyAction.GetMatchModel;
        _model.RequestedUserIdForMatchModel = model.UserId;
        yield return new WaitForEndOfFrame();
        req.PutModel(_model);
        // The reply is kept both here and on the tab before the party slots are filled from it.
        req.OnSuccess += delegate (object ret)
        {
            matchModel = (MatchModel)ret;
            tab.MatchModel = matchModel;
            StartCoroutine(SetParty());
        };

        req.OnFailure += delegate (string msg)
        {
        };

        NetworkManager.instance.AssignImportantRequest(req);
        NetworkManager.Instance.SendRequest(req);
        yield return new WaitForEndOfFrame();
        
    }

    private IEnumerator SetParty()
    {
        int count = matchModel.Monsters.Count;
        MonsterModelList listMonster = GameData.Instance.Monsters;
        for (int i = 0; i < count; i++)
        {
            // Unlike the tourney overload, each slot waits for the previous one to finish; monster
            // i goes to slot i and is looked up by MonsterId in the game data.
            yield return StartCoroutine(monstersSlot[i].SetStatusAsCoroutine(
                listMonster.Get(matchModel.Monsters[i].MonsterId)));
        }
    }
}
