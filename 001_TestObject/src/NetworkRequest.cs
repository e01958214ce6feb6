/*
 * Wraps one server request. Callers add parameters to an SFSObject with the Put methods. The
 * network layer reads that object, the request code and the send flag through INetworkRequest,
 * then reports back through three callbacks. On success the reply becomes a value chosen by the
 * request code and goes to OnSuccess, or to OnFailure when conversion yields null. With
 * autoCloseRequest set, success and failure both remove the request from NetworkManager, but a
 * network error does not.
 */
using UnityEngine;
using System;
using Sfs2X.Entities.Data;

public sealed class NetworkRequest : NetworkInterface.INetworkRequest
{
    SFSObject param = new SFSObject();

    public NetworkRequest.DOnNetworkResult OnSuccess;
    public NetworkRequest.DOnRequestFail OnFailure;
    public NetworkRequest.DOnNetworkError OnNetworkError;

    /// <summary>
    /// When false, nothing in this class removes the request, so the owner has to call RequestDone
    /// itself.
    /// </summary>
    public bool autoCloseRequest = true;
    public readonly string reqCode;

    private bool isCompleted = false;

    public bool send = true;

    public NetworkRequest(string requestCode)
    {
        reqCode = requestCode;
    }

    public void PutString(string key, string value)
    {
        param.PutText(key, value);
    }

    public void PutInt(string key, int value)
    {
        param.PutInt(key, value);
    }

    public void PutBool(string key, bool b)
    {
        param.PutBool(key, b);
    }

    /// <summary>
    /// Only fields JsonUtility serialises are included, stored as text under key "P".
    /// </summary>
    public void PutModel(object model)
    {
        param.PutText("P", JsonUtility.ToJson(model));
    }

    public void RequestDone()
    {
        NetworkManager.Instance.RemoveRequest(this);
    }

    /// <summary>
    /// OnSuccess runs only for a non-null result and OnFailure only for a null one. If the matching
    /// callback is unset, the result is dropped.
    /// </summary>
    private void GetResult(SFSObject res)
    {
        object res_obj = ConvertToDataType(res);

        if (OnSuccess != null && res_obj != null)
        {
            OnSuccess(res_obj);
        }
        else if (OnFailure != null && res_obj == null)
        {
            OnFailure("Data type from server did not match");
        }
    }

    void NetworkInterface.INetworkRequest.OnRequestSuccess(SFSObject result)
    {
        GetResult(result);

        if (autoCloseRequest)
        {
            RequestDone();
        }
    }

    void NetworkInterface.INetworkRequest.OnRequestFailure(string message)
    {
        if (OnFailure != null)
        {
            OnFailure(message);
        }

        if (autoCloseRequest)
        {
            RequestDone();
        }
    }

    /// <summary>
    /// Unlike the other two outcomes, this never calls RequestDone, whatever autoCloseRequest
    /// holds.
    /// </summary>
    void NetworkInterface.INetworkRequest.OnNetworkError(ErrorCode e, string msg)
    {
        if (OnNetworkError != null)
        {
            OnNetworkError(e, msg);
        }
    }

    SFSObject NetworkInterface.INetworkRequest.GetParam()
    {
        return this.param;
    }

    string NetworkInterface.INetworkRequest.GetRequestCode()
    {
        return this.reqCode;
    }

    bool NetworkInterface.INetworkRequest.IsCompleted()
    {
        return this.isCompleted;
    }

    /// <summary>
    /// The usual payload is JSON text under "R". Code "J" always returns the int under "J". If "R"
    /// is missing and the code is not "h", "H", "T" or "ac" (which read other keys), the raw
    /// SFSObject is returned unchanged. Only then does the switch pick a type. Example: "f" with an
    /// "R" string parses to StaminaModel, while "f" without "R" hands OnSuccess the SFSObject
    /// itself.
    /// </summary>
    private object ConvertToDataType(SFSObject res)
    {
        String res_str = res.GetText("R");

        if (reqCode == "J")
        {
            return res.GetInt("J");
        }

        if (res_str == null && reqCode != "h" && reqCode != "H" && reqCode != "T" && reqCode != "ac")
        {
            return res;
        }

        switch (reqCode)
        {
            case "3":
                return JsonUtility.FromJson<InboxModelList>(res_str);
            case "aa":
                return res_str;
            case "zzz":
            case "4":
            case "g":
            case "k":
            case "7":
            case "8":
            case "e":
            case "s":
            case "w":
            case "1":
            case "Z":
            case "C":
            case "0":
            case "ab":
            case "d":
                // These codes share TransactionModel, as do "G", "x" and tourney registration
                // below.
                return JsonUtility.FromJson<TransactionModel>(res_str);
            case "l":
                return JsonUtility.FromJson<UserSession>(res_str);
            case "f":
                return JsonUtility.FromJson<StaminaModel>(res_str);
            case "t":
                return JsonUtility.FromJson<MatchModel>(res_str);
            case "X":
                return JsonUtility.FromJson<BattleEventModel>(res_str);
            case "ae":
                return JsonUtility.FromJson<DropItemEventModel>(res_str);
            case "m":
                return JsonUtility.FromJson<MatchModelList>(res_str);
            case "b":
                return JsonUtility.FromJson<BattleModelList>(res_str);
            case "G":
                return JsonUtility.FromJson<TransactionModel>(res_str);
            case "2":
                return JsonUtility.FromJson<PVPPointModel>(res_str);
            case "ui":
                return JsonUtility.FromJson<UIContentModelList>(res_str);
            case "U":
                return JsonUtility.FromJson<FriendModel>(res_str);
            case "E":
                return JsonUtility.FromJson<EventModelList>(res_str);
            case "kick":
                // Reached only when "R" is present, since the earlier check returns the raw object
                // otherwise; the value is the int under "code".
                return res.GetInt("code");
            case "j":
            case "5":
                return JsonUtility.FromJson<FriendModelList>(res_str);
            case "u":
                return JsonUtility.FromJson<FriendActionModel>(res_str);
            case "h":
                // "h" and "H" read a nested SFSObject under their own key and re-serialise it to
                // JSON, so they work without "R".
                return JsonUtility.FromJson<HistoryHeaderModelList>(res.GetSFSObject("h").ToJson());
            case "L":
                // "L" builds the same HistoryDetailModel as "H", but from the "R" text rather than
                // a nested object.
                HistoryDetailModel historyDetail = JsonUtility.FromJson<HistoryDetailModel>(res_str);
                historyDetail.DeserializeData();
                return historyDetail;
            case "H":
                HistoryDetailModel objectHistoryDetail = JsonUtility.FromJson<HistoryDetailModel>(res.GetSFSObject("H").ToJson());
                objectHistoryDetail.DeserializeData();
                return objectHistoryDetail;
            case "i":
                return JsonUtility.FromJson<MatchModel>(res_str);
            case "I":
                return res_str;
            case "N":
                return JsonUtility.FromJson<BossUpdateModelList>(res_str);
            case "B":
                return JsonUtility.FromJson<BattleModelList>(res_str);
            case "F":
                return JsonUtility.FromJson<BossModelList>(res_str);
            case "O":
                return JsonUtility.FromJson<ChatModel>(res_str);
            case "x":
                return JsonUtility.FromJson<TransactionModel>(res_str);
            case "n":
                return JsonUtility.FromJson<BossUpdateModel>(res_str);
            case "K":
                // Also stores the raw shop JSON in PlayerPrefs under "Saved Store" before the
                // model is built.
                PlayerPrefs.SetString("Saved Store", res_str);
                return JsonUtility.FromJson<ShopModelList>(res_str);
            case "c":
                return JsonUtility.FromJson<InventoryItemModel>(res_str);
            case "V":
            case "v":
                return JsonUtility.FromJson<AchievementUpdateModel>(res_str);
            case "T":
                // With an "a" key, each TourneyAction reads a different payload. History list and
                // detail use a nested SFSObject under "T". Bracket and match use a UTF string
                // under "T", registration uses "R", and the participant count is a long under "T".
                // An unknown action returns the raw object. Without "a", the "R" text is parsed as
                // a TourneyModel.
                if (res.ContainsKey("a"))
                {
                    switch (res.GetInt("a"))
                    {
                        case (int)TourneyAction.HistoryList:
                            ISFSObject CustomizedSfsObject = res.GetSFSObject("T");
                            return JsonUtility.FromJson<HistoryHeaderModelList>(CustomizedSfsObject.ToJson());
                        case (int)TourneyAction.HistoryDetail:
                            HistoryDetailModel tourneyDetail = JsonUtility.FromJson<HistoryDetailModel>(res.GetSFSObject("T").ToJson());
                            tourneyDetail.DeserializeData();
                            return tourneyDetail;
                        case (int)TourneyAction.Bracket:
                            return JsonUtility.FromJson<TourneyBracketContainerModel>(res.GetUtfString("T"));
                        case (int)TourneyAction.Register:
                            return JsonUtility.FromJson<TransactionModel>(res.GetUtfString("R"));
                        case (int)TourneyAction.GetMatchModel:
                            return JsonUtility.FromJson<MatchModel>(res.GetUtfString("T"));
                        case (int)TourneyAction.GetTotalParticipant:
                            return res.GetLong("T");
                        default:
                            return res;
                    }
                }

                //Old way
                return JsonUtility.FromJson<TourneyModel>(res_str);
            case "a":
                return JsonUtility.FromJson<BroadcastMessageModel>(res_str);
            case "ac":
                // Returns the int under "w", or -1 when it is absent, so this code never takes the
                // null-result failure path.
                if (res.ContainsKey("w"))
                {
                    int inviteResult = res.GetInt("w");
                    return inviteResult;
                }
                return -1;
            case "p":
            // "p" and any unlisted code parse "R" as a DefaultRequest.
            default:
                return JsonUtility.FromJson<DefaultRequest>(res_str);
        }
    }

    bool NetworkInterface.INetworkRequest.IsToSend()
    {
        return send;
    }

    /// <summary>
    /// The success value's type depends on the request code, so handlers must cast it themselves.
    /// </summary>
    public delegate void DOnNetworkResult(object result);

    public delegate void DOnRequestFail(String msg);

    public delegate void DOnNetworkError(ErrorCode code, String msg);
}
