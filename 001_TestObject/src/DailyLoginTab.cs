/*
 * Displays one daily-login reward cell: day label, quantity, item icon and checkmark. Disable and
 * Activate switch between the gray claimed look and the normal look. Start makes the whole cell a
 * button that opens an item tooltip for the model set by Set.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class DailyLoginTab : MonoBehaviour {
	[SerializeField] TextMeshProUGUI dayText;
	[SerializeField] TextMeshProUGUI stackText;
	[SerializeField] Image itemIcon;
	[SerializeField] Image bgLabel;
	[SerializeField] Color[] enableDisableColor;
	[SerializeField] Color stackColor;
	[SerializeField] GameObject checkMark;
	[SerializeField] Image[] allImage;
	[SerializeField] bool isMonthly;

	ItemModel model;

	void Start() {
		this.gameObject.AddComponent<Button>().onClick.AddListener(ShowTooltip);
		this.GetComponent<Button>().targetGraphic = this.itemIcon;
		this.itemIcon.raycastTarget = true;
	}

	public void Set(int index, DailyLoginModel theItem) {
		// The prefix increment turns the zero-based index into the day shown, so index 0 displays
		// as day 1.
		dayText.text = GameData.Instance.UIContent.Get("txt_DAY").Content + " " + (++index);
		stackText.text = theItem.ItemQuantity.ToString();
		this.model = GameData.Instance.Items.GetItemWithID(theItem.ItemPrizeID);
		itemIcon.sprite = SpriteManager.GetSprite(this.model.ResourceName);
	}

	/// <summary>
	/// Nothing changes when allImage is null. enableDisableColor needs at least two entries: index
	/// 1 is used here and index 0 in Activate. Passing false for disableDayText keeps the day
	/// label's colour.
	/// </summary>
	public void Disable(bool disableDayText) {
		if (allImage == null) {
			return;
		}

		this.stackText.color = Color.gray;
		
		if (this.bgLabel != null) {
			this.bgLabel.color = enableDisableColor[1];
		}

		if (this.checkMark != null) {
			this.checkMark.SetActive(true);
		}

		if (disableDayText) {
			this.dayText.color = Color.gray;
		}

		for (int i = 0, iLet = allImage.Length; i < iLet; i++) {
			this.allImage[i].color = Color.gray;
		}
	}

	public void Activate() {
		if (allImage == null) {
			return;
		}
		
		if (this.bgLabel != null) {
			this.bgLabel.color = enableDisableColor[0];
		}

		if (this.checkMark != null) {
			this.checkMark.SetActive(false);
		}

		this.stackText.color = Color.white;
		// Monthly cells restore the day label to stackColor, others to white.
		this.dayText.color = this.isMonthly ? this.stackColor : Color.white;

		for (int i = 0, iLet = allImage.Length; i < iLet; i++) {
			this.allImage[i].color = Color.white;
		}
	}

	public void EnableCheckmark() {
		checkMark.SetActive(true);
	}

	void ShowTooltip() {
		ItemTooltip.SetTooltip(model, transform.position);
	}

    public ItemModel Model { get { return this.model; } }
}
