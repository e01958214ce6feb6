/*
 * Adventure hub menu with story, PvP and event buttons. Start wires the buttons and icons and,
 * when UiManager.isXRes is set, shifts the layout rects down by 50 units. OnEnable resets battle
 * state for a non-PvP run, clears replay mode and hooks the back action, which OnDisable unhooks.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Adventure : IUIObject
{

    public static Adventure instance;
    [SerializeField]
    private LeantweenHelper helper;
    [SerializeField]
    private Button story, pvp, eventButton;
    [SerializeField]
    private Image storyIcon, pvpIcon, eventIcon;

    [SerializeField]
    private LeantweenHelper leantween;
    private Coroutine inputRoutine = null;
    [SerializeField] RectTransform[] rectTrans;
	[SerializeField] RectTransform rectNoAnim;

    void Start()
    {
	    story.onClick.AddListener(SelectStory);
	    pvp.onClick.AddListener(SelectPvp);
	    eventButton.onClick.AddListener(SelectEvent);
	    storyIcon.sprite = SpriteManager.GetSprite("icon_story");
	    pvpIcon.sprite = SpriteManager.GetSprite("icon_pvp");
	    eventIcon.sprite = SpriteManager.GetSprite("icon_events_02");
	    if (UiManager.isXRes) {
		    // The animated rects are moved through UiManager, while rectNoAnim is shifted directly
		    // by the same 50 units.
		    StartCoroutine(UiManager.SetPosRect(rectTrans, 50f, 0.1f));
		    Vector2 vec = new Vector2(rectNoAnim.localPosition.x, rectNoAnim.localPosition.y-50f);
		    rectNoAnim.localPosition = vec;
	    }
    }

     
    public void Back()
    {
        UiManager.instance.ShowUI("Main Menu UI");
    }

    void SelectStory()
    {
        UiManager.instance.ShowUI("Worldmap");
    }

    void SelectPvp()
    {
	    // PvP needs at least three selected monsters; otherwise an error popup built from UI
	    // content is shown and the PvP screen is not opened.
	    if (UiManager.MonsterIds.Length<3) {
		    UIContentModel uic = GameData.Instance.UIContent.Get("pop_ERROR_MONSTER_UNDER_3");
		    UiManager.instance.NoOptionPopup(uic.Content);
	    }
	    else {
		    UiManager.instance.ShowUI("PVP");
		    Analytic.Instance.Send(AnalyticType.pvp_open, null);
	    }
	    
    }
    void SelectEvent()
    {
	    UiManager.instance.ShowUI("Event");
	    // fromAdventure is set after a 0.05 s delay instead of immediately, so it lands after
	    // ShowUI has run.
	    Invoke("SetEvent", 0.05f);
    }

    void SetEvent()
    {
	    EventManager.instance.fromAdventure = true;
    }

    private void Awake()
    {
        instance = this;
    }

    private void OnEnable()
    {
        BattleMaster.GetMaster().AddCharacter();
        if (MenuLevelData.instance != null)
        {
            MenuLevelData.BackgroundLoading = string.Empty;
        }
        BattleMaster.GetMaster().isPvp = false;
        // Added here and removed in OnDisable, so Back is registered only while this menu is
        // enabled.
        UiManager.instance.backClick += Back;

        if (HistoryManager.instance != null && HistoryManager.IsReplay)
        {
            HistoryManager.IsReplay = false;
        }

        MonsterSpawner.instance.DisableAllPositions(3);
    }

    private void OnDisable()
    {
        UiManager.instance.backClick -= Back;
    }

    private void PlayLeanTween()
    {
    }
}
