/*
 * Sample calls against the game's network layer, one method per request type. Each builds a
 * NetworkRequest with a one-character command key, may attach a request model and subscribe
 * success or failure handlers, then sends or registers it through NetworkManager. Most success
 * handlers pass a returned TransactionModel to the session's DoTransaction; others store the
 * returned match or login session. Start loads the session and initializes networking and game
 * data, which the other methods read through SessionManager.CurrentSession and GameData.Instance.
 */
using System;
using PRIRONOR.ThirdParty;
using Sfs2X.Entities.Data;
using UnityEngine;
using Random = UnityEngine.Random;

public class TempScript : MonoBehaviour
{
    bool accept = false;
    bool stageClear = false;
    private BattleModelList log;
    private MatchModel match;
    
    public void Start()
    {
        SessionManager.LoadSession();
        NetworkManager.Initialize();
        GameData.Initiate();
    }
    
    public void Gacha()
    {
        NetworkRequest request = new NetworkRequest("g");
        GachaRequestModel req = new GachaRequestModel();
        // One roll of the premium gacha, with the result applied to the session as a transaction.
        req.GachaId = GachaType.PREMIUM;
        req.GachaRolls = 1;
        request.PutModel(req);
        request.OnSuccess += (ret) =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel)ret);
        };
        NetworkManager.Instance.SendRequest(request);
        
                                        // These session calls run as soon as the request is sent,
                                        // not in its success handler, so they do not wait for the
                                        // server reply.
                                        SessionManager.CurrentSession.GetStageEntered(1, Difficulty.NORMAL);
                SessionManager.CurrentSession.UpdateEnterStage(1, Difficulty.NORMAL);
    }

    public void SendNewRequest()
    {
        GetHistoryList();
    }

    public void ShopTemplate()
    {
        NetworkRequest request = new NetworkRequest("s");
        ShopRequestModelList shops = new ShopRequestModelList();
        // Buys quantity 1 of item index 0 in the first configured shop.
        shops.ShopId = GameData.Instance.Shops.Get(0).ShopId;
        ShopRequestModel shop = new ShopRequestModel();
        shop.Index = 0;
        shop.Quantity = 1;
        shops.AddItem(shop);
        request.PutModel(shops);
        request.OnSuccess += (transaction) =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel)transaction);
        };
        NetworkManager.Instance.SendRequest(request);

    }

    private void BattleFinished()
    {
        NetworkRequest req = new NetworkRequest("1");
        req.OnSuccess += m =>
        {
        };
    }

    private void EnterStage()
    {
        NetworkRequest request = new NetworkRequest("t");
        StageSelectModel stage = new StageSelectModel();
        // Enters the first stage on normal difficulty, and the returned match is kept in match.
        stage.StageId = GameData.Instance.Stages.Get(0).StageId;
        stage.Difficulty = Difficulty.NORMAL;
        request.PutModel(stage);
        request.OnSuccess += ret =>
        {
            match = (MatchModel)ret;
        };
        NetworkManager.Instance.SendRequest(request);
    }

    private void Evolution()
    {
        NetworkRequest req = new NetworkRequest("e");
        EvolutionRequestModel evoReq = new EvolutionRequestModel();
        // Targets monster index 0 with evolution index 0.
        evoReq.MonsterIndex = 0;
        evoReq.EvolutionIndex = 0;
        req.PutModel(evoReq);
        req.OnSuccess += result =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel) result);
        };
        NetworkManager.Instance.SendRequest(req);
    }

    private void InboxActionx()
    {
        NetworkRequest req = new NetworkRequest("4");
        InboxRequestModel inboxReq = new InboxRequestModel();
        // Redeems the inbox entry at index 0.
        inboxReq.AddIndex(0);
        inboxReq.Action = InboxAction.REDEEM;
        req.PutModel(inboxReq);
        req.OnSuccess += m =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel) m);
        };
        NetworkManager.Instance.SendRequest(req);
    }

    private void InboxListener()
    {
        NetworkRequest req = new NetworkRequest("3");
        req.OnSuccess += m =>
        {
            InboxModel firstModel = ((InboxModelList)m).Get(0);
            SessionManager.CurrentSession.NewInbox((InboxModelList) m);
        };
        // Registered with AddRequestListener instead of being sent; the handler stores each
        // received inbox list in the session.
        NetworkManager.Instance.AddRequestListener(req);
    }
    
    public void Login()
    {
        NetworkRequest request = new NetworkRequest("l");
        request.OnSuccess += (rst) =>
        {
            UserSession us = (UserSession)rst;
            // The returned UserSession becomes the login session.
            SessionManager.SetLoginSession(us);
        };
        request.OnFailure += (msg) =>
        {
        };
        NetworkManager.Instance.SendRequest(request);
    }

    private void RequestBattle()
    {
        NetworkRequest req = new NetworkRequest("m");
        req.OnSuccess += res =>
        {
            match = (MatchModel)res;
            log = new BattleModelList();
            for (int i = 0; i < match.Monsters.Count; i++)
            {
            }
        };
        NetworkManager.Instance.SendRequest(req);

    }

    private void SimulateBattle()
    {
        NetworkRequest battle = new NetworkRequest("b");
        battle.OnSuccess += ob =>
        {
            // stageClear is set by a successful battle request and cleared by GetStageReward,
            // which also clears match.
            stageClear = true;
            return;
            
        };
        NetworkManager.Instance.SendRequest(battle);
    }

    private void GetStageReward()
    {
        NetworkRequest req = new NetworkRequest("1");
        req.OnSuccess += o =>
        {
            match = null;
            stageClear = false;
        };
        NetworkManager.Instance.SendRequest(req);
    }

    private void SkillUp()
    {
        NetworkRequest req = new NetworkRequest("k");
        SkillUpRequestModel skillUp = new SkillUpRequestModel();
        // Targets monster box 0 and skill index 0.
        skillUp.MonsterBoxId = 0;
        skillUp.SkillIndex = 0;
        req.PutModel(skillUp);
        req.OnSuccess += res =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel) res);
        };
        NetworkManager.Instance.SendRequest(req);
    }

    private void SearchFriend()
    {
        NetworkRequest req = new NetworkRequest("5");
        FriendActionModel model = new FriendActionModel();
        // Sends an ADD friend action for a fixed user id, and the reply is cast to a FriendModel.
        model.Action = FriendAction.ADD;
        model.UserId = "1145236987";
        req.PutModel(model);
        req.OnSuccess += ret =>
        {
            FriendModel friend = (FriendModel)ret;
            
        };
        req.OnFailure += msg =>
        {
        };
        NetworkManager.Instance.SendRequest(req);
    }

    private void GetHistoryList()
    {
        NetworkRequest req = new NetworkRequest("h");
        req.OnSuccess += ret =>
        {
            HistoryHeaderModelList hs = (HistoryHeaderModelList) ret;
            hs.ToString();
        };
        NetworkManager.Instance.SendRequest(req);
    }

    private void GetHistoryDetail()
    {
        NetworkRequest req = new NetworkRequest("H");
        HistoryRequestModel hHeader = new HistoryRequestModel();
        // Requests the detail of battle id 1.
        hHeader.BattleId = 1;
        req.PutModel(hHeader);
        req.OnSuccess += ret =>
        {
            HistoryRequestModel hs = (HistoryRequestModel) ret;
            hs.ToString();
        };
        NetworkManager.Instance.SendRequest(req);
    }
}
