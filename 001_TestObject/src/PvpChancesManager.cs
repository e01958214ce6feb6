/*
 * Dialog for buying a PVP ticket with diamonds. PVP.CheckCost sets DiamondNeeded before enabling
 * it, and 0.3 s after enable ShowCount writes the cost message and the held count of IT0036
 * against that cost. Buy sends request "C" while fewer than 10 tickets are held. Success applies
 * the server transaction, raises the local cost by one, refreshes PVP's counter and closes the
 * dialog.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PvpChancesManager: MonoBehaviour {
	public static PvpChancesManager instance;
	[SerializeField]
	private TextMeshProUGUI messageText;
	[SerializeField]
	private TextMeshProUGUI diamondCountText;
	/// <summary>
	/// Kept between openings; labels are written only when this is positive.
	/// </summary>
	private int diamondNeeded;
	private string messageTextString;
	private ItemModelList itemData;
	InventoryItemModel pvpTicket;
	private void Awake () {
		instance = this;
		itemData = GameData.Instance.Items;
		messageTextString = GameData.Instance.UIContent.Get ("txt_RECHARGE_CHANCES").Content;
	}

	private void OnEnable () {
		Invoke ("ShowCount", 0.3f);
	}

	private void ShowCount () {
		pvpTicket = SessionManager.CurrentSession.GetInventory().Get ("PVPTic");

		InventoryItemModel secondModel = SessionManager.CurrentSession.GetInventory().Get ("IT0036");
		int gemChances = secondModel != null ? secondModel.Quantity : 0;
		// At 0 or below the labels keep their previous text.
		if (diamondNeeded > 0) {
			string text = Util.GetFormattedString (messageTextString, diamondNeeded.ToString ());
			messageText.text = text;
			diamondCountText.text = gemChances.ToString () + "/" + diamondNeeded.ToString ();
		}
	}

	/// <summary>
	/// Uses pvpTicket from the last ShowCount. At 10 or more tickets the call does nothing.
	/// </summary>
	public void Buy () {
		if (pvpTicket != null) {
			if (pvpTicket.Quantity < 10) {
				BuyTicket ();
			}
		} else {
			BuyTicket ();
		}
	}

	public void BuyTicket () {
		// Checks only for a positive gem count, not against diamondNeeded; with none, it offers
		// Cancel or Shop.
		if (SessionManager.CurrentSession.GetGem () <= 0) {
			gameObject.SetActive (false);
			UIContentModelList list = GameData.Instance.UIContent;
			UiManager.instance.TwoOptionPopup (list.Get ("pop_TEXT_NOT_ENOUGH_DIAMONDS").Content, list.Get ("txt_CANCEL").Content, Close, list.Get ("txt_SHOP").Content, ToShop);
		} else {
			UiManager.instance.ShowLoadingNetwork();
			NetworkRequest request = new NetworkRequest ("C");
			RewardAdsRequestModel rewardAdsRequestModel = new RewardAdsRequestModel ();
			request.OnSuccess += delegate (object res) {

				// Read before DoTransaction and PVP.ShowChancesCount, so it reflects the count
				// before this purchase; buying from 0 triggers a new match request.
				if (PVP.GetPvpChances == 0) {
					BattleMaster.GetMaster ().RefreshMatch ();
					BattleMaster.GetMaster ().getMatchMaking ();
				}
				UiManager.instance.ShowReport (Util.GetFormattedString (GameData.Instance.UIContent.Get ("txt_BUY_SUCCESS").Content, GameData.Instance.Items.Get ("IT0038").ItemName), 0);

				SessionManager.CurrentSession.DoTransaction ((TransactionModel) res);
				UiManager.instance.HideLoadingNetwork();
				// Local estimate of the next price, for example 3 becomes 4. CheckCost overwrites
				// it with the server value the next time the entry dialog opens.
				diamondNeeded += 1;
				PVP.instance.ShowChancesCount ();
				ShowCount ();
				gameObject.SetActive (false);
				Analytic.Instance.Send (AnalyticType.pvp_extra_entry, null);
			};
			request.OnFailure += delegate (string msg) {
				UiManager.instance.HideLoadingNetwork();
				// Only this exact message shows the info panel and hides the list; other failures
				// only drop the loading overlay.
				if (msg == "Cannot buy more ticket") {
					PVP.instance.bgInfo.SetActive (true);
					PVP.instance.DisableAllEnemyList ();
				}
			};

			NetworkManager.instance.AssignImportantRequest (request);
			NetworkManager.Instance.SendRequest (request);
		}
	}

	private void Close () {
		gameObject.SetActive (false);
		AudioManager.instance.PlayUISFX (UISFX.CLOSE_WINDOW);
	}

	private void ToShop () {
		gameObject.SetActive (false);
		UiManager.instance.OpenShopDirectly ("PVP");
	}

	public int DiamondNeeded {
		set {
			diamondNeeded = value;
		}
	}
}
