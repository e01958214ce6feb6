/*
 * Drives the daily quest and achievement panel. Initiate builds one hidden tab per quest, one per
 * frame, and sets init. SetDailyQuest polls init, then shows each tab and sets it from the
 * session's quest status. ClaimReward sends the claim and re-runs SetDailyQuest on success. The
 * static flags MainMenu.NewAchievement and DropDownTopMenu.ToAchievement are read on opening and
 * then cleared, and ToAchievement decides which of the two content lists is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class DailyQuest : IUIObject {

    public static DailyQuest instance;
    private LeantweenHelper lH;
    [SerializeField]
    private GameObject dailyQuestTabPrefab;
    [SerializeField]    
    private GameObject achievementNotif;
    [SerializeField]
    private GameObject dailyQuestNotif;
    [SerializeField]
    private Transform[] contents;
    [SerializeField]
    private ButtonText3[] buttons;
    [SerializeField]
    private UnityEngine.UI.Scrollbar scrollBar;
    [SerializeField]
    private UnityEngine.UI.ScrollRect scrollRect;
    [SerializeField]
    private GameObject mohiIcon;
    
	private DailyQuestTab[] dailyQuestTabs;
    private int dailyQuestTabCount;
    private Coroutine inputRoutine;

    /// <summary>
    /// Stays false during the first OnEnable, because Unity runs OnEnable before Start. Start
    /// refreshes the panel itself the first time, and later re-enables refresh it through OnEnable.
    /// </summary>
    private bool wasOpen;

    /// <summary>
    /// Set only at the end of Initiate. SetDailyQuest waits on it, and SetButton skips CheckEmpty
    /// until it is true.
    /// </summary>
    private bool init;
    public bool wasSet;

    [SerializeField]
    private RectTransform btnRect;
    [SerializeField]
    private RectTransform pnlRect;

    public override IEnumerator LoadSelf()
    {
        yield return StartCoroutine(Initiate());
    }

    public void Awake(){
        if(instance!=null){
            // This passes the component to Destroy, not its GameObject.
            Destroy(instance);
        }
        instance = this;


        lH = GetComponent<LeantweenHelper>();
    }

    void Start()
    {
        wasOpen = true;
        FontManager.instance.SetupFont(transform);
        achievementNotif.SetActive(MainMenu.NewAchievement);
        dailyQuestNotif.SetActive(UiManager.instance.dailyQuestNotif.activeInHierarchy);

        if(MainMenu.NewAchievement){
            MainMenu.NewAchievement = false;
        }

        // A pending achievement jump opens contents[1] through SetButton(false). Unlike OnEnable,
        // quests are still refreshed here in either case.
        SetButton(!DropDownTopMenu.ToAchievement);
        StartCoroutine(SetDailyQuest());

        if(DropDownTopMenu.ToAchievement){
            DropDownTopMenu.ToAchievement = false;
        }

        // On this resolution the buttons move down 50 local units and the panel moves down 40.
        // This happens once per Start.
        if(UiManager.isXRes){
            Vector2 newVector = new Vector2(btnRect.localPosition.x, btnRect.localPosition.y - 50);
            btnRect.localPosition = newVector;

            newVector = new Vector2(pnlRect.localPosition.x, pnlRect.localPosition.y - 40);
            pnlRect.localPosition = newVector;
        }
    }

    public override void OnEnableUI(){

    }

    public IEnumerator Initiate(){
        dailyQuestTabCount = GameData.Instance.DailyQuests.GetCount();
        dailyQuestTabs = new DailyQuestTab[dailyQuestTabCount];
        for (int i = 0; i < dailyQuestTabCount; i++) {
            DailyQuestTab dq = Instantiate(dailyQuestTabPrefab, contents[0].transform).GetComponent<DailyQuestTab>();
            dq.Set(GameData.Instance.DailyQuests.List[i]);
            dailyQuestTabs[i] = dq;
            dailyQuestTabs[i].gameObject.SetActive(false);
            // Spreading instantiation over frames keeps a long quest list from stalling one frame.
            // LoadSelf waits for the whole loop.
            yield return new WaitForEndOfFrame();
        }
        init = true;
    }

    public IEnumerator SetDailyQuest() {
        while(!init) yield return new WaitForFixedUpdate();
        UiManager.instance.ShowLoadingNetwork();
        for (int i = 0; i < dailyQuestTabCount; i++) {
            dailyQuestTabs[i].gameObject.SetActive(true);
            // Status -2 hides the tab as claimed. Status -1 makes it claimable, moves it to the
            // top and raises both notification badges. Any other value leaves it unclaimable at
            // the bottom. Hidden tabs are what CheckEmpty counts as empty.
            if (SessionManager.CurrentSession.GetQuestStatus(i) == -2) {
                dailyQuestTabs[i].SetClaimed();
            }
            else if (SessionManager.CurrentSession.GetQuestStatus(i) == -1) {
                dailyQuestTabs[i].SetClaimable();
                UiManager.instance.dailyQuestNotif.SetActive(true);
                dailyQuestNotif.SetActive(true);
            }
            else {
                dailyQuestTabs[i].SetUnClaimable();
            }
        }

		yield return StartCoroutine(CheckEmpty());

        UiManager.instance.HideLoadingNetwork();

        wasSet = true;
    }

    private IEnumerator CheckEmpty(){

        // Returns at once unless buttons[1] is interactable, which SetButton sets when the quest
        // list is selected.
        if(!buttons[1].MyInteractable) yield break;

        if(dailyQuestTabs == null) {
            mohiIcon.SetActive(true);
            yield break;
        }

        int count = dailyQuestTabs.Length;

        if(count > 0) {
            // Hides the icon and stops at the first active tab. If no tab is active, the loop
            // leaves the icon shown. Example: three tabs that are all claimed end with the icon
            // visible.
            foreach (DailyQuestTab item in dailyQuestTabs) {
                if(item.gameObject.activeSelf){
                    mohiIcon.SetActive(false);
                    yield break;
                }
                mohiIcon.SetActive(true);
            }
        }
        else {
            mohiIcon.SetActive(true);
        }
        yield return new WaitForFixedUpdate();
    }

	public void ClaimReward(int index) {
		NetworkRequest request = new NetworkRequest("q");
		DailyMissionRewardModel dailyMissionRewardModel = new DailyMissionRewardModel();
		dailyMissionRewardModel.Index = index;
		request.PutModel(dailyMissionRewardModel);
		// On success the badges are cleared and SetDailyQuest runs again. That run shows the
		// loading overlay again and re-raises the badges if another quest is still claimable.
		request.OnSuccess += (object m) => {
			dailyQuestNotif.SetActive(false);
			UiManager.instance.dailyQuestNotif.SetActive(false);
			UiManager.instance.HideLoadingNetwork();
			StartCoroutine(SetDailyQuest());

			if(MailManager.instance != null) {
				// When the mail object exists but is inactive, the mail and dropdown badges are
				// lit so the reward mail is noticed. SetMail runs either way.
				if (!MailManager.instance.gameObject.activeSelf) {
					UiManager.instance.mailNotification.SetActive(true);
					UiManager.instance.dropDownNotification.SetActive(true);
				}
				MailManager.instance.SetMail();
			}
		};
		request.OnFailure += (string msg) => {
			// Shows the server message in a one-option popup, together with the localized daily
			// quest text.
			UiManager.instance.OneOptionPopup(msg, GameData.Instance.UIContent.Get("txt_DAILY_QUEST").Content, null);
            UiManager.instance.HideLoadingNetwork();
		};

        // Registered as important before it is sent, and the loading overlay is shown in between.
        NetworkManager.instance.AssignImportantRequest(request);
        UiManager.instance.ShowLoadingNetwork();
        NetworkManager.Instance.SendRequest(request);
	}

	public void PlayUISfx(int index) {
		AudioManager.instance.PlayUISFX(index);
	}


	public void SetButton(bool questBtn){


        // buttons[0] selects quests and buttons[1] selects achievements. The selected tab's button
        // is left interactable, and the other content list is hidden.
        buttons[0].MyInteractable = !questBtn;
        buttons[1].MyInteractable = questBtn;
        contents[0].gameObject.SetActive(questBtn);
        contents[1].gameObject.SetActive(!questBtn);

        if(questBtn && init){
            StartCoroutine(CheckEmpty());
        }else{
            mohiIcon.SetActive(false);
        }

        scrollRect.content = questBtn ? contents[0].GetComponent<RectTransform>() : contents[1].GetComponent<RectTransform>();
        // Deferred by 0.1 s so the reset lands after the content swap. Value 1 is the top end for
        // a bottom-to-top scrollbar.
        Invoke("ResetScrollbar", 0.1f);

	}




    private void ResetScrollbar()
    {
        scrollBar.value = 1f;
    }

    public void Back() {
        WorldMap.SetDraggable(true);
        AudioManager.instance.PlayUISFX(UISFX.BACK);
        UiManager.instance.ShowUI("Main Menu UI", 0);
    }

    void OnEnable()
    {
        UiManager.instance.backClick += Back;
        if (wasOpen)
        {
            achievementNotif.SetActive(MainMenu.NewAchievement);
            if (MainMenu.NewAchievement)
            {
                MainMenu.NewAchievement = false;
            }

            // Achievement jumps show contents[1] and skip the quest refresh, then clear the flag.
            SetButton(!DropDownTopMenu.ToAchievement);
            if (!DropDownTopMenu.ToAchievement)
            {
                StartCoroutine(SetDailyQuest());
            }
            else
            {
                DropDownTopMenu.ToAchievement = false;
            }
        }
    }

    void OnDisable()
    {
        UiManager.instance.backClick -= Back;
        mohiIcon.SetActive(false);
    }

    public static GameObject AchieveNotif
    {
        // Reads through the singleton, so it needs a live DailyQuest instance.
        get { return instance.achievementNotif; }
    }



}
