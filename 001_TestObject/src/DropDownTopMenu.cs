/*
 * Runs the top dropdown menu. Awake wires five buttons to home, achievements, inbox, settings and
 * credits, and also wires every button to close the menu. SetButton is the single open/close
 * switch. Opening shows the buttons and the dim background, hooks the back key, closes news and
 * resets help. Closing unhooks the back key and hides the buttons one second later. The static
 * isOpened is shared state, and ToAchievement carries a jump request to DailyQuest.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class DropDownTopMenu : MonoBehaviour {

    public static DropDownTopMenu instance;

    [SerializeField]
    private Button[] buttons;
    [SerializeField]
    private GameObject dropButton;
    [SerializeField]
    private GameObject upButton;
    [SerializeField]
    private GameObject background;

    [SerializeField]
    private Button areaButton;

    public static bool isOpened;
    private bool toAchievement;

	private LeantweenHelper anim;

    public static bool isActive;


    void Awake()
    {
        instance = this;

		anim = GetComponent<LeantweenHelper>();

        // The background dim comes from the loader instead of the serialized field.
        background = GameObjectLoader.GetObj.Get("BackgroundDim");

        buttons[0].onClick.AddListener(UiManager.instance.ToHome);
        // Listeners run in the order they were added. For example, home first runs ToHome, then
        // DestroyMap, then the SetAnimUp added below.
        buttons[0].onClick.AddListener(DestroyMap);
        buttons[1].onClick.AddListener(ToAchievementDirect);
        buttons[2].onClick.AddListener(UiManager.instance.ShowInbox);
        buttons[3].onClick.AddListener(UiManager.instance.ShowSettings);
        buttons[4].onClick.AddListener(UiManager.instance.ShowCredits);
        areaButton.onClick.AddListener(PullUp);

        foreach (Button item in buttons)
        {
            item.onClick.AddListener(SetAnimUp);
        }

    }

    void SetAnimUp()
    {

        anim.Play("up");
        // Toggles the menu against isOpened. From a menu button this closes it.
        Set();
    }


    public void PlayUISfx(int index)
    {
        AudioManager.instance.PlayUISFX(index);
    }

    public void DestroyMap()
    {
        if(WorldMap.instance != null && MapManager.instance.IsMapObjectLoaded) {
            WorldMap.instance.ForceBack();
        }
    }

    public void Back()
    {
        Set();
        LeantweenHelper lH = GetComponent<LeantweenHelper>();
        lH.Play("up");
    }

    public void Set()
    {
        AudioManager.instance.PlayUISFX(UISFX.ANIMATION);
        SetButton(!isOpened);
	}
		
	public void PullUp()
    {
        AudioManager.instance.PlayUISFX(UISFX.ANIMATION);
        anim.Play("up");
        SetButton(false);
	}

    void SetButton(bool actionForUpButton)
    {

        if (actionForUpButton)
        {
            // Opening stops a pending DisableIcons, so the buttons are not hidden after the menu
            // reopens.
            StopAllCoroutines();
        }


        upButton.SetActive(actionForUpButton);
        dropButton.SetActive(!actionForUpButton);
        background.SetActive(actionForUpButton);

        isOpened = actionForUpButton;
        if (actionForUpButton)
        {
            
            // While the menu is open, back runs SetAnimUp and closes the menu instead of the
            // screen below.
            UiManager.instance.backClick += SetAnimUp;

            areaButton.gameObject.SetActive(true);
            foreach (Button item in buttons)
            {
                item.gameObject.SetActive(actionForUpButton);
            }

            if(NewsManager.instance.gameObject.activeInHierarchy)
                NewsManager.CloseNews();

            HelpManager.Reset();
        }
        else
        {
            // The buttons stay active for one second after closing before they are deactivated.
            StartCoroutine(DisableIcons());
            UiManager.instance.backClick -= SetAnimUp;
            areaButton.gameObject.SetActive(false);
        }


    }

    IEnumerator DisableIcons()
    {
        yield return new WaitForSeconds(1);
        foreach (Button item in buttons)
        {
            item.gameObject.SetActive(false);
        }

    }
    public void ToAchievementDirect()
    {

        // If an active hero or tournament formation fails its check, the menu stays where it is.
        if (HeroMenu.instance != null && HeroMenu.instance.gameObject.activeInHierarchy) {
            if(!HeroMenu.IsFormationValid()) return;
        }

        if (HeroMenuTournament.instance != null && HeroMenuTournament.instance.gameObject.activeInHierarchy) {
            if (!HeroMenuTournament.instance.CheckFormation("Daily Quest")) return;
        }

        HelpManager.Reset();
        NewsManager.CloseNews();
        // DailyQuest reads this flag when it opens and clears it afterwards.
        toAchievement = true;
        WorldMap.SetDraggable(false);
        UiManager.instance.ShowUI("Daily Quest");
    }

    public static bool ToAchievement
    {
        // Both accessors go through the singleton, so a DropDownTopMenu must exist.
        get { return instance.toAchievement; }
        set
        {
            instance.toAchievement = value;

        }
    }

    public void SetIsOpen(bool isOpen)
    {
        isOpened = isOpen;
    }

    public bool IsOpen { get { return isOpened; } }
}
