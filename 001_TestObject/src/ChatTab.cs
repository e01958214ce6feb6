/*
 * Renders one chat line and makes its sender clickable. Set picks a template by sender: an empty
 * UserId for system lines, the session user, or anyone else. It formats name and message into the
 * text, then resizes the child button after a short delay. A click goes through ShowInfo: own
 * lines open the session user's info, and friends (including pending and requested) open match
 * data that is cached or fetched by GetMatchModel. Anyone else gets a tooltip.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ChatTab : MonoBehaviour {
    [SerializeField] ChatModel model;
    [SerializeField] MatchModel matchModel;

    RectTransform thisImage;
    Button thisButton;
    TextMeshProUGUI text;
    bool isSystem;

    void Awake() {
        this.thisButton = this.transform.GetChild(0).GetComponent<Button>();
        this.thisImage = this.thisButton.GetComponent<RectTransform>();
    }

    void Start() {
        this.thisButton.onClick.AddListener(this.ShowInfo);
    }

    public void Set(ChatModel mod) {
        this.model = mod;
        // An empty UserId marks a system line, and ShowInfo uses the same test to ignore clicks on
        // it.
        this.isSystem = this.model.UserId.Length <= 0;

        string templateString = string.Empty;

        if (!isSystem) {
            templateString = this.model.UserId == ChatManager.UserId ? ChatManager.PlayerKey : ChatManager.OtherKey;
        } else {
            templateString = ChatManager.SystemKey;
        }

        text = GetComponent<TextMeshProUGUI>();
        text.text = Util.GetFormattedString(templateString, this.model.Name, this.model.Message);
        // Sizing is deferred 0.1 s through Invoke, and SetSize reads model.Name, so Set must have
        // run before it fires.
        this.Invoke("SetSize", 0.1f);
    }

    void SetSize() {
        // Width is 12 per name character and height is fixed at 28, so a 5-letter name gives 60 by
        // 28. When the image is still missing, Awake is rerun to fetch it, but no size is applied
        // on that call.
        float x = 12 * this.model.Name.Length;

        if (this.thisImage != null) {
            this.thisImage.sizeDelta = new Vector2(x, 28);
        } else {
            this.Awake();
        }
    }

    void ShowInfo() {
        if (this.model.UserId.Length <= 0) {
            return;
        }

        if (this.model.UserId == ChatManager.UserId) {
            ChatManager.ShowPlayerInfo(SessionManager.CurrentSession.GetUserModel());
        } else if (SessionManager.CurrentSession.FriendList.List.Find(x => x.UserId == this.model.UserId) != null
            || SessionManager.CurrentSession.FriendPendingList.List.Find(x => x.UserId == this.model.UserId) != null
            || SessionManager.CurrentSession.FriendRequestList.List.Find(x => x.UserId == this.model.UserId) != null) {
            // A non-empty UserName means match data was already fetched; otherwise
            // GetMatchModel(true) fetches it and reruns ShowInfo on success.
            if (this.matchModel.UserName.Length > 0) {
                ChatManager.ShowPlayerInfo(this.matchModel);
            } else {
                this.GetMatchModel(true);
            }
        } else {
            ChatManager.ShowTooltip(this.transform, this);
        }
    }

    public void GetMatchModel(bool show) {
        UiManager.instance.ShowLoadingNetwork();
        NetworkRequest request = new NetworkRequest("i");
        FriendActionModel fModel = new FriendActionModel();
        fModel.Action = FriendAction.ACCEPT;
        fModel.UserId = this.model.UserId;
        request.PutModel(fModel);
        // The reply is cast to MatchModel and cached in matchModel; the loading overlay is hidden
        // on both success and failure.
        request.OnSuccess += delegate (object ret) {
            this.matchModel = (MatchModel)ret;
            UiManager.instance.HideLoadingNetwork();

            if (show) {
                this.ShowInfo();
            } else {
                ChatManager.ShowPlayerInfo(this.matchModel);
            }
        };
        request.OnFailure += delegate (string msg) {
            UiManager.instance.HideLoadingNetwork();
        };
        NetworkManager.instance.AssignImportantRequest(request);
        NetworkManager.instance.SendRequest(request);
    }

    public ChatModel Model {
        get { return this.model; }
    }
}
