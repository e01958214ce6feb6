/*
 * Shows one daily quest row: its title, description, prize icon and stack, a claim button, and a
 * countdown to local 23:59:59. Set fills the row and starts Countdown, which reschedules itself
 * every second through Invoke. OnEnable and OnDisable stop the chain and restart it once Set has
 * run. DailyQuest sets the button state and the row order, and the claim goes back to
 * DailyQuest.instance.
 */
using System;
using UnityEngine;
using TMPro;
using UnityEngine.UI;


public class DailyQuestTab : MonoBehaviour
{

	[SerializeField]
	private TextMeshProUGUI questTitleText;
	[SerializeField]
	private TextMeshProUGUI questDescriptionText;
    [SerializeField]
	private TextMeshProUGUI timeleftText;
	[SerializeField]
	private TextMeshProUGUI itemStackText;
	[SerializeField]
	private Image itemIcon;
	[SerializeField]
	private DailyQuestModel dailyQuestModel;

    [SerializeField]
    private ButtonText2 confirmButton;

    private DateTime tomorrow;
    private DateTime current;
    private string key;
    private bool isLoaded;


    void Awake() {
        // Game time is in milliseconds. It is rounded to whole seconds, added to the base time and
        // converted to local time.
        current = MainMenu.DefaultTime.AddSeconds(Math.Round(GameData.GameTime / 1000d)).ToLocalTime();
        tomorrow = new DateTime(current.Year, current.Month, current.Day, 23, 59, 59);
        key = GameData.Instance.UIContent.Get("txt_COUNTDOWN_FULL").Content;
    }

    void OnEnable() {
        CancelInvoke();
        if(isLoaded) Countdown();

    }

    void OnDisable() {
        CancelInvoke();
    }


    private void Countdown(){

        if(key == null) key = GameData.Instance.UIContent.Get("txt_COUNTDOWN_FULL").Content;

        // Moves the target to the end of the current day once it is passed. Example: at 22:30:15
        // the label shows 01:29:44.
        if(current > tomorrow) tomorrow = new DateTime(current.Year, current.Month, current.Day, 23, 59, 59);
        TimeSpan tScope = tomorrow - current;
        timeleftText.text = Util.GetFormattedString(key, tScope.Hours.ToString().PadLeft(2, '0'),
                                                                tScope.Minutes.ToString().PadLeft(2, '0'),
                                                                tScope.Seconds.ToString().PadLeft(2, '0'));

        // Current time is updated after drawing, so each tick shows the time taken one second
        // earlier.
        current = MainMenu.DefaultTime.AddSeconds(Math.Round(GameData.GameTime / 1000d)).ToLocalTime();
        Invoke("Countdown", 1);
    }

	public void Set(DailyQuestModel theDailyQuestModel) {
		dailyQuestModel = theDailyQuestModel;
        questTitleText.text = dailyQuestModel.Title;
        questDescriptionText.text = dailyQuestModel.Description;

        // The stamina prize has a fixed sprite. Every other ID is resolved through the item
        // table's resource name.
        if(dailyQuestModel.ItemPrizeID == "STAMINA")
        {
            itemIcon.sprite = SpriteManager.GetSprite("item_stamina");
        } else {
            ItemModel itemModel = GameData.Instance.Items.Get(dailyQuestModel.ItemPrizeID);
            itemIcon.sprite = SpriteManager.GetSprite(itemModel.ResourceName);
        }
        
        // Cancels any running chain so that calling Set again does not start a second one.
        CancelInvoke();
        Countdown();

		itemStackText.text = theDailyQuestModel.ItemQuantity.ToString();

        isLoaded = true;
	}

    public void SetUnClaimable() {
		confirmButton.MyInteractable = false;
        // Unclaimable rows go last and claimable rows go first, so ready rewards sort to the top
        // of the list.
        gameObject.transform.SetAsLastSibling();
    }

    public void SetClaimable() {
        confirmButton.MyInteractable = true;
        gameObject.transform.SetAsFirstSibling();
    }

    public void SetClaimed() {
        gameObject.SetActive(false);
    }

    public void ClaimButtonClicked()
	{
		DailyQuest.instance.ClaimReward(dailyQuestModel.Index);
    }

	public void PlayUISfx(int index) {
		AudioManager.instance.PlayUISFX(index);
	}
}
