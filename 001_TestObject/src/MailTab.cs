/*
 * One row of the mail list. SetMail fills the title, dates, icon, item name and quantity from an
 * InboxModel. Claimed sends the row's sibling index and item name to MailManager.ClaimSelected.
 * countSet lets a row be filled only once per activation, and OnDisable clears it, so rows hidden
 * by MailManager.Reset can be filled again.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class MailTab : MonoBehaviour {

	[SerializeField]
	private TextMeshProUGUI titleText;

	[SerializeField]
	private TextMeshProUGUI dateReceived;

	[SerializeField]
	private TextMeshProUGUI expireText;

	[SerializeField]
	private Image itemIcon;

	[SerializeField]
	private TextMeshProUGUI itemStack;

	[SerializeField]
	private TextMeshProUGUI itemName;

	private bool isStamina;
    private InboxModel inboxModel;
    
    [SerializeField]
    private int countSet = 0;
    private string expire;

    public void SetMail(InboxModel theInboxModel)
	{
		// The second and later calls before the next OnDisable are ignored.
		countSet++;
		if (countSet > 1)
            return;

		inboxModel = theInboxModel;

		titleText.text = inboxModel.Title;
		expireText.text = Util.GetFormattedString (GameData.Instance.UIContent.Get ("txt_EXPIRED").Content, inboxModel.ExpireDate);
		dateReceived.text = inboxModel.DateText;
		// The "STAMINA" id gets a fixed sprite and label. Other ids are looked up, and if none is
		// found, the icon and name keep their previous values.
		if (inboxModel.ItemId != "STAMINA") {
			var model = GameData.Instance.Items.GetItemWithID (inboxModel.ItemId);
			if(model != null){
				itemIcon.sprite = SpriteManager.GetSprite (model.ResourceName);
				itemName.text = model.ItemName;
			}
			isStamina = false;
		} else {
			itemIcon.sprite = SpriteManager.GetSprite ("item_stamina");
			itemName.text = "Stamina";
			isStamina = true;
		}
		itemStack.text = inboxModel.ItemQuantity.ToString ();
	}

	public void Claimed()
    {
		MailManager.instance.selectedItem = null;
		string itemName = null;
		if (!isStamina) {
			itemName = GameData.Instance.Items.Get(inboxModel.ItemId).ItemName;
		} else {
			// Stamina rows reuse the label set in SetMail.
			itemName = this.itemName.text;
		}
        MailManager.instance.ClaimSelected (transform.GetSiblingIndex(), itemName);
    }

	public void PlayUISfx(int index)
    {
        AudioManager.instance.PlayUISFX(index);
    }
    void OnDisable()
    {
        countSet = 0;
    }
}
