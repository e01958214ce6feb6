/*
 * Drives the social screen: it lists friends, incoming requests, pending requests or search
 * results as a pool of pooled SocialTab rows, and shows a player-info panel. Each list is read
 * from SessionManager.CurrentSession and drawn by SetSocialUI, which grows the pool, hides every
 * row, then fills and shows one row per entry. Row buttons call back through the static Instance
 * into SendRequest, which waits for UiManager.reconAct to clear before sending a network request.
 * On success the matching session list is edited and the current category is redrawn. Search,
 * player details and battle challenges send their own requests and use isSearching and startBattle
 * to track state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
using System;

/// <summary>
/// Screen controller; Instance points to the most recently awakened copy.
/// </summary>
public class SocialManager : MonoBehaviour
{
    public static SocialManager Instance;
    /// <summary>
    /// Friend whose info panel is open or who was just challenged; RemoveFriendConfirmation and
    /// RemoveFriend act on this model.
    /// </summary>
    [SerializeField]
    private FriendModel currentFriendModel;
    
    /// <summary>
    /// Category on show, which decides which list RefreshSocUI draws and which actions UpdateSocUI
    /// redraws for.
    /// </summary>
    public SocialTabCategory currentCategory;
    
    [SerializeField]
    private GameObject playerInfo;

    [SerializeField]
    private GameObject socTabPrefab;
    /// <summary>
    /// Row pool that only grows; a row's position in this list equals its SocialTab.index, which
    /// RequestBattle uses to find the friend.
    /// </summary>
    [SerializeField] 
    private List<SocialTab> socTabList = new List<SocialTab>();
    [SerializeField]
    private GameObject socContent;

    [SerializeField]
    private GameObject inputSearch;
    public GameObject reqNotification;
    [SerializeField]
    private float distanceUp = 8;

    [SerializeField]
    private RectTransform socFriends;
    [SerializeField]
    private RectTransform socViewport;

    /// <summary>
    /// Viewport sizes; only the y values are applied, giving 598 in normal mode and 489 in search
    /// mode.
    /// </summary>
    private Vector2 viewportNormal = new Vector2(511f, 598f);
    private Vector2 viewportSearch = new Vector2(511f, 489f);

    private Vector2 panelNormal = new Vector2(0f, -110f);
    private Vector2 panelSearch = new Vector2(0f, 0f);

    [SerializeField]
    private LeantweenHelper lH;

    [SerializeField]
    private TMP_InputField searchText;
    [SerializeField]
    private GameObject sadMascot;
    [SerializeField]
    private TextMeshProUGUI sadMascotChat;

    [Header("PLAYER INFO")]
    [SerializeField]
    private TextMeshProUGUI namePlayerInfo;
    [SerializeField]
    private TextMeshProUGUI rankTitleInfo;
    [SerializeField]
    private TextMeshProUGUI pvpPointInfo;
    [SerializeField]
    private Image rankLogoInfo;
    [SerializeField]
    private Image playerInfoPotrait;
    [SerializeField]
    private Button removeButton;
    [SerializeField]
    private PrefabMaterial[] friendMonsters;

    [SerializeField]
    private MatchModel matchModel;

    /// <summary>
    /// Set when SetFriendDetail is called for a battle, so that its success handler starts a
    /// challenge instead of filling the info panel.
    /// </summary>
    private bool startBattle;

    /// <summary>
    /// Guards BeginSearch so that only one search is in flight; both callbacks clear it.
    /// </summary>
    private bool isSearching;

    [SerializeField]
    private RectTransform[] rectTop;

    /// <summary>
    /// True while the player-info panel is open; CloseSocial uses it to choose between closing the
    /// panel and leaving the screen.
    /// </summary>
    bool playerInfoActive;
    /// <summary>
    /// Counts RemoveFriend calls since ClosePlayerInfo last set it back to 0.
    /// </summary>
    int limRem;

    [Header("Top Tab")]
    [SerializeField]
    private ButtonText3[] buttons;
    [SerializeField]
    private Transform frontContainer;
    [SerializeField]
    private Transform backContainer;
    /// <summary>
    /// Index of the raised top-tab button, or -1 when none has been raised yet.
    /// </summary>
    int indexBefore = -1;
    private void Awake()
    {
        // A previous instance's component is destroyed so that Instance always refers to this one.
        if (Instance != null)
        {
            Destroy(Instance);
        }
        Instance = this;
        lH = GetComponent<LeantweenHelper>();
    }
    void Start()
    {
        // Passes rectTop with 50 and 0 to UiManager.SetPosRect, only when UiManager.isXRes is set.
        if (UiManager.isXRes)
            StartCoroutine(UiManager.SetPosRect(rectTop, 50f, 0f));
    }
    private void SetTabButton()
    {
        int cat = 0;
        // Maps the categories to 0–3 in the order INGAME, REQUEST, PENDING, SEARCH.
        switch (currentCategory)
        {
            case SocialTabCategory.INGAME:
                cat = 0;
                break;
            case SocialTabCategory.REQUEST:
                cat = 1;
                break;
            case SocialTabCategory.PENDING:
                cat = 2;
                break;
            case SocialTabCategory.SEARCH:
                cat = 3;
                break;
        }
    }

    /// <summary>
    /// Each time the screen opens it returns to the friends list with the first top tab raised. The
    /// back handler is added here and removed in OnDisable, so it is registered only while the
    /// screen is active.
    /// </summary>
    private void OnEnable()
    {
        SwitchToNormalMode();
        currentCategory = SocialTabCategory.INGAME;
        RefreshSocUI();
        Show(0);
        UiManager.instance.backClick += CloseSocial;
    }

    private void OnDisable() {
        UiManager.instance.backClick -= CloseSocial;
    }
    /// <summary>
    /// Takes an int so it can be bound from a UI event. It redraws only when the current category
    /// shows a list that the given action changes. For example, REFUSE redraws only the REQUEST
    /// view.
    /// </summary>
    public void UpdateSocUI(int theAction)
    {
        switch((FriendAction)theAction) 
        {
            case FriendAction.REMOVE:
                if (currentCategory == SocialTabCategory.PENDING || currentCategory == SocialTabCategory.INGAME) 
                    RefreshSocUI();
            break;
            case FriendAction.REFUSE:
                if (currentCategory == SocialTabCategory.REQUEST)
                    RefreshSocUI();
            break;
            case FriendAction.CANCEL_REQUEST:
                if (currentCategory == SocialTabCategory.PENDING)
                    RefreshSocUI();
            break;
            case FriendAction.ACCEPT:
                if (currentCategory == SocialTabCategory.INGAME)
                    RefreshSocUI();
            break;
            case FriendAction.ADD:
                if(currentCategory == SocialTabCategory.REQUEST)
                    RefreshSocUI();
            break;
        }
    }
    public void RefreshSocUI()
    {
        switch (currentCategory)
        {
            case SocialTabCategory.INGAME:
                SetInGame();
                break;
            case SocialTabCategory.REQUEST:
                SetRequest();
                break;
            case SocialTabCategory.PENDING:
                SetPending();
                break;
            case SocialTabCategory.SEARCH:
                SetSearch();
                break;
        }
    }
    public void SetInGame()
    {
        SwitchToNormalMode();
        // The list object is passed directly to SetSocialUI, so rows hold models from the session
        // list itself.
        FriendModelList tempList = SessionManager.CurrentSession.FriendList;
        currentCategory = SocialTabCategory.INGAME;
        SetSocialUI(tempList, SocialTabCategory.INGAME);
    }
    public void SetRequest()
    {
        // Opening the request list clears the request notification.
        UiManager.instance.DisableSocReqNotification() ;
        SwitchToNormalMode();
        FriendModelList tempList = SessionManager.CurrentSession.FriendRequestList;
        currentCategory = SocialTabCategory.REQUEST;
        SetSocialUI(tempList, SocialTabCategory.REQUEST);
    }
    public void SetPending()
    {
        SwitchToNormalMode();
        FriendModelList tempList = SessionManager.CurrentSession.FriendPendingList;
        currentCategory = SocialTabCategory.PENDING;
        SetSocialUI(tempList, SocialTabCategory.PENDING);
    }
    public void SetSearch()
    {
        // Clears the search text and only hides the rows; results appear after BeginSearch
        // succeeds.
        searchText.text = string.Empty;
        SwitchToSearchMode();
        currentCategory = SocialTabCategory.SEARCH;
        ResetTabList();
    }
    public void SetContinousSearch()
    {
        BeginSearch();
    }

    /// <summary>
    /// Moves the list 55 units down from wherever it sits now and shortens the viewport to 489 to
    /// make room for the search input. SwitchToNormalMode puts the list back at zero.
    /// </summary>
    private void SwitchToSearchMode()
    {
        sadMascot.SetActive(false);
        inputSearch.gameObject.SetActive(true);
        socFriends.transform.localPosition = new Vector2(socFriends.transform.localPosition.x, socFriends.transform.localPosition.y - 55f);
        socFriends.sizeDelta = panelNormal;
        socViewport.sizeDelta = new Vector2(socViewport.sizeDelta.x, viewportSearch.y);
    }
    private void SwitchToNormalMode()
    {
        inputSearch.gameObject.SetActive(false);
        socFriends.transform.localPosition = Vector2.zero;
        socFriends.sizeDelta = panelSearch;
        socViewport.sizeDelta = new Vector2(socViewport.sizeDelta.x, viewportNormal.y);            
    }
    
    /// <summary>
    /// Searches need at least 5 characters; shorter text shows a popup and sends nothing. Results
    /// exclude anyone already in the friend, pending or request lists, and also the player's own
    /// user ID.
    /// </summary>
    public void BeginSearch()
    {
        if (searchText.text.Length < 5)
        {
            string warning = GameData.Instance.UIContent.Get("pop_SOC_SEARCH_MIN").Content;
            string ok = GameData.Instance.UIContent.Get("txt_OK").Content;
            UiManager.instance.OneOptionPopup(warning, ok, null);
            return;
        }

        if (isSearching) return;
        isSearching = true;
        NetworkRequest req = new NetworkRequest("5");
        FriendActionModel action = new FriendActionModel();
        action.Action = FriendAction.SEARCH;
        action.UserId = searchText.text;
        req.PutModel(action);
        req.OnSuccess += (ret) =>
        {
            FriendModelList searchRes = (FriendModelList)ret;
            
            FriendModelList existingFriend = new FriendModelList();
            existingFriend.List.AddRange(SessionManager.CurrentSession.FriendList.List);
            existingFriend.List.AddRange(SessionManager.CurrentSession.FriendPendingList.List);
            existingFriend.List.AddRange(SessionManager.CurrentSession.FriendRequestList.List);
            
            // Combining all three session lists into one FriendModelList lets a single IsContain
            // check filter each result.
            searchRes.List.RemoveAll(x => existingFriend.IsContain(x.UserId));
            if(searchRes.IsContain(SessionManager.CurrentSession.GetUserModel().UserID))
                searchRes.RemoveFriend(SessionManager.CurrentSession.GetUserModel().UserID);

            SetSocialUI(searchRes, SocialTabCategory.SEARCH);
            UiManager.instance.HideLoadingNetwork();
            isSearching = false;
        };
        req.OnFailure += (msg) =>
        {
            UiManager.instance.HideLoadingNetwork();
            isSearching = false;
        };
        // The loading indicator is shown before sending, and both callbacks hide it again.
        NetworkManager.instance.AssignImportantRequest(req);
        UiManager.instance.ShowLoadingNetwork();
        NetworkManager.Instance.SendRequest(req);
    }

    /// <summary>
    /// Rows are reused. AdjustTabList makes sure at least total rows exist, ResetTabList hides all
    /// of them, and then the first total rows are filled and shown. With a pool of 3 and 5 entries,
    /// two rows are created and all five are shown. With 2 entries, only rows 0 and 1 are shown. An
    /// empty list shows the mascot with a category-specific message.
    /// </summary>
    private void SetSocialUI(FriendModelList friendList, SocialTabCategory category)
    {
        int total = friendList.Total;
        if (total == 0) 
        {
            sadMascot.SetActive(true);
            if (category == SocialTabCategory.INGAME)             
                sadMascotChat.text = GameData.Instance.UIContent.Get("pop_MASCOT_NO_SOC_INGAME").Content;
            else if (category == SocialTabCategory.REQUEST)
                sadMascotChat.text = GameData.Instance.UIContent.Get("pop_MASCOT_NO_SOC_REQ").Content;
            else if (category == SocialTabCategory.PENDING)
                sadMascotChat.text = GameData.Instance.UIContent.Get("pop_MASCOT_NO_SOC_PENDING").Content;
            else if (category == SocialTabCategory.SEARCH)
                sadMascotChat.text = GameData.Instance.UIContent.Get("pop_MASCOT_NO_SOC_SEARCH").Content;
        }
        else 
        {
            sadMascot.SetActive(false);
        }
        
        AdjustTabList(total);
        ResetTabList();

        int socTabCount = socTabList.Count;
        for (int i = 0; i < total; i++)
        {
            // Activating the row first runs its OnEnable grow-in animation; then its model is set,
            // which SetSocialTab needs before it can bind the row.
            socTabList[i].gameObject.SetActive(true);
            socTabList[i].theFriendModel = friendList.List[i];
            socTabList[i].SetSocialTab(category);
        }
    }

    /// <summary>
    /// Fills the panel from the given model and shows the remove button only for the friends list.
    /// It then calls SetFriendDetail(false, 0), whose success handler activates playerInfo and
    /// fills the monster slots.
    /// </summary>
    public void ShowPlayerInfo(FriendModel theFriendModel)
    {
        lH.Play("IN Player Info");
        currentFriendModel = theFriendModel;
        namePlayerInfo.text = currentFriendModel.UserName;
        playerInfoPotrait.sprite = SpriteManager.GetSprite("avatar_"+currentFriendModel.UserAvatar);

        if (currentCategory == SocialTabCategory.INGAME)
            removeButton.gameObject.SetActive(true);
        else
            removeButton.gameObject.SetActive(false);

        Sprite badge;
        rankTitleInfo.text = RatingPoint.GetTitle(theFriendModel.PVPPoint, out badge);
        rankLogoInfo.sprite = badge;

        // A rating of 0 or less is shown as 1500; for example, -20 is displayed as "1500".
        int pvpPointCount = theFriendModel.PVPPoint <= 0 ? 1500 : theFriendModel.PVPPoint;
        pvpPointInfo.text = pvpPointCount.ToString();
        SetFriendDetail(false,0);
        playerInfoActive = true;
    }

    /// <summary>
    /// Only adds rows. New rows get indices that continue the list, so with 3 rows and a total of
    /// 5, the new rows get indices 3 and 4.
    /// </summary>
    private void AdjustTabList(int total)
    {
        int currTotal = socTabList.Count;
        if (currTotal >= total) return;

        for (int i = 0; i < (total - currTotal); i++)
        {
            SocialTab newMail = Instantiate(socTabPrefab, socContent.transform).GetComponent<SocialTab>();
            newMail.index = currTotal + i;
            socTabList.Add(newMail);
        }
    }

    private void ResetTabList()
    {
        int count = socTabList.Count;

        for (int i = 0; i < count; i++)
        {
            socTabList[i].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// The friend's name and " ?" are added to the end of the localized question; choosing yes
    /// calls RemoveFriend.
    /// </summary>
    public void RemoveFriendConfirmation() {
        string q = GameData.Instance.UIContent.Get("pop_CONFIRM_REMOVE_FRIEND").Content;
        string yes = GameData.Instance.UIContent.Get("txt_YES").Content;
        string no = GameData.Instance.UIContent.Get("pop_NO").Content;
        q+= currentFriendModel.UserName;
        q+= " ?";

        UiManager.instance.TwoOptionPopup(q, yes, RemoveFriend, no, null);
    }
    /// <summary>
    /// The request is only sent when limRem is 1 after the increment. ClosePlayerInfo, called right
    /// after sending, sets it back to 0.
    /// </summary>
    public void RemoveFriend()
    {
        limRem++;
        if (limRem > 1) return;
        SendRequest(FriendAction.REMOVE, currentFriendModel);
        ClosePlayerInfo();
    }
    /// <summary>
    /// Sends the same FriendAction.ACCEPT request in both modes and also sets BattleMaster's isPvp.
    /// With forbattle, the friend is taken from socTabList[index] and a successful reply starts a
    /// challenge. Otherwise the reply's monsters fill the info panel.
    /// </summary>
    public void SetFriendDetail(bool forbattle, int index)
    {
        BattleMaster.GetMaster().isPvp = true;
        NetworkRequest req = new NetworkRequest("i");
        
        FriendActionModel action = new FriendActionModel();
        if (!forbattle)
        {
            action.Action = FriendAction.ACCEPT;
            action.UserId = currentFriendModel.UserId;
            UiManager.SetLoadingOn();
        }
        else
        {
            currentFriendModel = socTabList[index].theFriendModel;

            action.Action = FriendAction.ACCEPT;
            action.UserId = currentFriendModel.UserId;
            startBattle = true;
            UiManager.instance.GetUIObject("Loading").SetActive(true);
        }
        req.PutModel(action);

        req.OnSuccess += (ret) =>
        {
            matchModel = (MatchModel)ret;
            MatchModel mm = matchModel;
            if (startBattle)
            {
                BattleMaster.GetMaster().startChallenge(mm);
                startBattle = false;
            }
            else 
            {
                playerInfo.SetActive(true);
                int count = matchModel.Monsters.Count;
                // Slots past the monster count are hidden and the rest are filled. With 2 monsters
                // and 3 slots, slot 2 is hidden and slots 0–1 are shown. This assumes the reply
                // has no more monsters than friendMonsters has slots.
                for (int i = count; i < friendMonsters.Length; i++)
                    friendMonsters[i].gameObject.SetActive(false);
                for (int i = 0; i < count; i++)
                {
                    friendMonsters[i].gameObject.SetActive(true);
                    friendMonsters[i].SetStatusMonster(matchModel.Monsters[i]);
                }
                UiManager.instance.HideLoadingNetwork();
            }
        };
        req.OnFailure += (msg) =>
        {
            // On failure the battle flag is cleared so the next successful reply is not taken as a
            // challenge.
            startBattle = false;
            UiManager.instance.HideLoadingNetwork();
            UiManager.instance.GetUIObject("Loading").SetActive(false);
        };
        NetworkManager.instance.AssignImportantRequest(req);
        UiManager.instance.ShowLoadingNetwork();
        NetworkManager.Instance.SendRequest(req);
    }

    public void RequestBattle(int index)
    {
        SetFriendDetail(true, index);
    }

    /// <summary>
    /// Deferred through a coroutine so the request is built only after any reconnect has finished.
    /// </summary>
    public void SendRequest(FriendAction theAction, FriendModel theFriendModel) 
    {
        StartCoroutine(ErrorChecking(theAction,theFriendModel));
    }
    private IEnumerator ErrorChecking(FriendAction action, FriendModel fModel) {
        // Checks UiManager.reconAct once per frame and continues only when it is false.
        while(UiManager.reconAct) {
            yield return null;
        }

        FinalizeRequest(action,fModel);
    }
    private void FinalizeRequest(FriendAction action, FriendModel fModel) {
        
        NetworkRequest req = new NetworkRequest("5");

        FriendActionModel fam = new FriendActionModel();
        fam.Action = action;
        fam.UserId = fModel.UserId;
        req.PutModel(fam);

        // On success the cached session lists are edited locally instead of being reloaded, and
        // then the matching view is redrawn. ACCEPT moves the model from requests to friends. ADD
        // puts it in pending and reruns the search with the current text.
        req.OnSuccess += (ret) =>
        {
            switch (action)
            {
                case FriendAction.ADD:
                    SessionManager.CurrentSession.FriendPendingList.AddFriend(fModel);
                    SetContinousSearch();
                break;
                case FriendAction.REFUSE:
                    SessionManager.CurrentSession.FriendRequestList.RemoveFriend(fModel);
                    SetRequest();
                break;
                case FriendAction.CANCEL_REQUEST:
                    SessionManager.CurrentSession.FriendPendingList.RemoveFriend(fModel);
                    SetPending();
                break;
                case FriendAction.ACCEPT:
                    SessionManager.CurrentSession.FriendList.AddFriend(fModel);
                    SessionManager.CurrentSession.FriendRequestList.RemoveFriend(fModel);
                    SetRequest();
                break;
                case FriendAction.REMOVE:
                    SessionManager.CurrentSession.FriendList.RemoveFriend(fModel);
                    SetInGame();
                break;
            }
            UiManager.instance.HideLoadingNetwork();
        };
        req.OnFailure += (msg) =>
        {
            UiManager.instance.HideLoadingNetwork();
        };
        NetworkManager.instance.AssignImportantRequest(req);
        UiManager.instance.ShowLoadingNetwork();
        NetworkManager.Instance.SendRequest(req);
    }

    /// <summary>
    /// Bound to the back action. It closes the info panel when one is open; otherwise it plays the
    /// back sound and shows the main menu.
    /// </summary>
    public void CloseSocial()
    {
        if (playerInfoActive) 
        {
            ClosePlayerInfo();
            AudioManager.instance.PlayUISFX(UISFX.CLOSE_WINDOW);
        }
        else
        {
            AudioManager.instance.PlayUISFX(UISFX.BACK);
            UiManager.instance.ShowUI("Main Menu UI", 0f);
        }
    }
    private void DisableSocial() {
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Resetting limRem allows one more removal the next time the panel is opened.
    /// </summary>
    public void ClosePlayerInfo()
    {
        lH.Play("OUT Player Info");
        limRem = 0;
        playerInfoActive = false;
    }
    #region Top Tab
    /// <summary>
    /// Raises the chosen top tab by distanceUp and lowers the previously raised one.
    /// </summary>
    public void Show(int index) {
        buttons[index].transform.localPosition = TopPos(index);
    }
    /// <summary>
    /// The previous button is lowered before the new one is raised, so only one tab is raised at a
    /// time. The new button is made non-interactable and moved to frontContainer. Its position is
    /// read after reparenting, so the offset is applied in the new parent's space. With distanceUp
    /// 8, a button at y 0 ends up at y 8.
    /// </summary>
    private Vector3 TopPos(int index) {
        if(indexBefore >= 0) {
            buttons[indexBefore].transform.localPosition = BottomPos(indexBefore);
            buttons[indexBefore].transform.SetParent(backContainer);
        }
        indexBefore = index;
        buttons[index].MyInteractable = false;
        buttons[index].transform.SetParent(frontContainer);
        Vector3 pos = buttons[index].transform.localPosition;
        return new Vector3(pos.x, pos.y+distanceUp, pos.z);
    }
    /// <summary>
    /// Makes the button clickable again and returns its position moved down by distanceUp, which
    /// undoes the raise from TopPos.
    /// </summary>
    private Vector3 BottomPos(int index) {
        buttons[index].MyInteractable = true;
            Vector3 pos = buttons[index].transform.localPosition;
            return new Vector3(pos.x, pos.y-distanceUp, pos.z);
        }
    #endregion
    
}
