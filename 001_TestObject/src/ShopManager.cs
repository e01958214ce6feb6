/*
 * Runs the shop screen as a scene singleton: it builds a set of reusable item tabs once, fills
 * them from the selected shop's wares, and drives a two-step purchase for coin or diamond items
 * plus a store purchase for paid items. Initiate creates the ShopItemTab objects over several
 * frames and then sets init, after which WhileEnable, ShowItemListInShop and InstantiateItemDelay
 * reuse those tabs for whichever currentShopType is chosen. A soft-currency purchase goes
 * ShowConfirmation, AddQuantity, BuyItem, the second popup, then FinishConfirming, which sends a
 * server request and applies the returned transaction to the session. Paid items go BuyIAP, then
 * ProcessPaidItem and ProcessPaidIAP, which verify the purchase with the server. confirmedShopItem
 * and currentShopType are shared by every step and are read when each request is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ShopManager : MonoBehaviour
{
	/// <summary>
	/// Backing field for the instance property; Awake sets it to the first copy that wakes, or
	/// GetIns finds it lazily.
	/// </summary>
	private static ShopManager ins;

	public bool initReqIap;

	private int currentIndex;

	/// <summary>
	/// Indexes both GameData.Instance.Shops.List and the buttons array; request building reads it,
	/// so it must point at the shop the confirmed item came from.
	/// </summary>
	public int currentShopType;

	private LeantweenHelper lH;

	[SerializeField]
	private GameObject itemShopContent;

	[SerializeField]
	private GameObject inventoryUIPrefab;

	[SerializeField]
	private GameObject shopConfirmation;

	[SerializeField]
	private GameObject popUpConfirmation;

	[SerializeField]
	private ShopItemTab shopItemPrefab;

	/// <summary>
	/// Tabs created by Initiate; an empty array means they are not built yet, which is how
	/// WhileEnable decides between building and displaying.
	/// </summary>
	[SerializeField]
	private ShopItemTab[] shopitemArray;

	[SerializeField]
	private List<GameObject> itemGroupTypes;

	[SerializeField]
	private Scrollbar scrollbar;

	private bool resetScrollVelocity;

	/// <summary>
	/// Handle of the running InstantiateItemDelay, so ResetShop can stop a half-finished fill
	/// before a new one starts.
	/// </summary>
	private Coroutine lastCoroutine;

	/// <summary>
	/// Becomes true once the monthly pack is bought or reported bought, and stays true, so later
	/// refills keep the MONTH1 tab disabled.
	/// </summary>
	private bool isEverBoughtMonthlyPack;

	/// <summary>
	/// UI name to return to on close; null or empty makes CloseShop fall back to GoToOrigin.
	/// </summary>
	public string origin = string.Empty;

	[SerializeField]
	private RectTransform rectBtn;

	[SerializeField]
	private RectTransform lblShop;

	[SerializeField]
	private RectTransform rectBtnBack;

	/// <summary>
	/// Item both purchase flows act on; BuyIAP overwrites it, so it holds whichever item was chosen
	/// last.
	/// </summary>
	[Header("SHOP CONFIRMATION:")]
	private ShopModelItem confirmedShopItem;

	[SerializeField]
	private Image itemLogo;

	[SerializeField]
	private TextMeshProUGUI itemNameText;

	[SerializeField]
	private TextMeshProUGUI itemDescriptionText;

	[SerializeField]
	private TextMeshProUGUI priceText;

	[SerializeField]
	private TextMeshProUGUI totalText;

	[SerializeField]
	private TextMeshProUGUI moneyOwnedText;

	[SerializeField]
	private TextMeshProUGUI quantityText;

	[SerializeField]
	private TextMeshProUGUI confirmText;

	[SerializeField]
	private TextMeshProUGUI moneyOwnedLableText;

	[SerializeField]
	private Button purchaseButton;

	[SerializeField]
	private Button addButton;

	[SerializeField]
	private Button subtractButton;

	[SerializeField]
	private RectTransform itmRbn;

	[SerializeField]
	private RectTransform itmDesc;

	[SerializeField]
	private RectTransform lblPrice;

	[SerializeField]
	private RectTransform lblTot;

	[SerializeField]
	private RectTransform lblPcont;

	[SerializeField]
	private RectTransform lblTcont;

	[Header("BUY CONFIRMATION:")]
	[SerializeField]
	private TextMeshProUGUI confirmationText;

	[SerializeField]
	private TextMeshProUGUI amountText;

	[SerializeField]
	private Image itemImage;

	/// <summary>
	/// Localized templates loaded in Initiate and filled with the item name and total by
	/// ShowSecondConfirmation.
	/// </summary>
	private string confirmTemplateTextCoin;

	private string confirmTemplateTextDiamond;

	private Coroutine routine;

	private Vector3 packSize = new Vector3(1.25f, 1.25f, 1.25f);

	/// <summary>
	/// True while the first confirmation popup is open; CloseShop uses it so a back press closes
	/// that popup instead of the shop.
	/// </summary>
	private bool popupShop;

	private bool isAnimating;

	private bool isFromWorldMap;

	/// <summary>
	/// Guards BuyItem against repeated taps; cleared when a buy starts and restored when the second
	/// popup closes, when the cap check fails, or on the next enable.
	/// </summary>
	private bool canBuy;

	/// <summary>
	/// Items whose successful paid purchase also opens the inbox in ProcessPaidIAP.
	/// </summary>
	private List<string> packs = new List<string>
	{
		"PACK01",
		"PACK02",
		"PACK03",
		"PACK04",
		"PACK05",
		"PACK06"
	};

	private string itemName;

	private Sprite itemSprite;

	private int quantityRequested;

	private bool isIapShow;

	/// <summary>
	/// counterAds counts enables and limitAds is the next count that triggers the IAP request. With
	/// the starting values, the check in OnEnable passes on the 4th enable (counter 3 equals 3),
	/// then the limit becomes 6, so it passes again on the 7th, and so on, as long as init is true
	/// at that moment.
	/// </summary>
	private int counterAds;

	private int limitAds = 3;

	private bool init;

	[Range(-0.3f, 0.3f)]
	[SerializeField]
	private float speedScroll = 0.1f;

	[Header("Top Tab")]
	[SerializeField]
	private ButtonText3[] buttons;

	[SerializeField]
	private float distanceUp = 8f;

	[SerializeField]
	private Transform frontContainer;

	[SerializeField]
	private Transform backContainer;

	/// <summary>
	/// Tab raised by the last Show call; -1 means none is raised yet, so TopPos has nothing to
	/// lower.
	/// </summary>
	private int indexBefore = -1;

	/// <summary>
	/// Resolves the singleton lazily, so callers can reach it even when no Awake has assigned it
	/// yet.
	/// </summary>
	public static ShopManager instance
	{
		get
		{
			if (ins == null)
			{
				GetIns();
			}
			return ins;
		}
	}

	/// <summary>
	/// Keeps the first copy as the singleton and destroys later ones; lH comes from the same object
	/// and is used for sounds and confirmation animations.
	/// </summary>
	private void Awake()
	{
		if (ins == null)
		{
			ins = this;
		}
		else if (ins != this)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		lH = GetComponent<LeantweenHelper>();
	}

	private static void GetIns()
	{
		if (ins == null)
		{
			// FindObjectsOfTypeAll also returns inactive objects and assets; the scene.IsValid
			// check skips prefab assets so only an object in a scene is taken.
			foreach (ShopManager shopManager in Resources.FindObjectsOfTypeAll<ShopManager>())
			{
				if (shopManager.gameObject.scene.IsValid())
				{
					ins = shopManager;
					break;
				}
			}
		}
	}

	/// <summary>
	/// On the first enable init is still false, so the display work is skipped and Initiate calls
	/// WhileEnable itself once the tabs exist. The back handler added below is removed again in
	/// OnDisable.
	/// </summary>
	private void OnEnable()
	{
		if (init)
		{
			WhileEnable();
			if (UiManager.isXRes)
			{
				StartCoroutine(SetTopRes());
			}
			if (counterAds == limitAds)
			{
				StartCoroutine(ShowIap());
				limitAds += 3;
			}
		}
		counterAds++;
		canBuy = true;
		UiManager.instance.backClick += CloseShop;
		MonsterSpawner.instance.DisableAllPositions(3);
	}

	private void WhileEnable()
	{
		// CancelInvoke drops any Invoke calls still pending on this component before the redraw.
		CancelInvoke();
		// Refills the tabs if they exist; otherwise builds them, and Initiate comes back here when
		// done.
		if (shopitemArray.Length != 0)
		{
			ShowItemListInShop(currentShopType);
			Show(currentShopType);
		}
		else
		{
			StartCoroutine(Initiate());
		}
	}

	/// <summary>
	/// After a 0.3 s wait, moves the top button, title and back button 50 units down. The offset is
	/// added to their current positions rather than set, so every run moves them another 50 units.
	/// </summary>
	private IEnumerator SetTopRes()
	{
		yield return new WaitForSeconds(0.3f);
		float topLbl2 = -50f;
		Vector2 topLbl = new Vector2(rectBtn.localPosition.x, rectBtn.localPosition.y + topLbl2);
		rectBtn.localPosition = topLbl;
		topLbl = new Vector2(lblShop.localPosition.x, lblShop.localPosition.y + topLbl2);
		lblShop.localPosition = topLbl;
		topLbl = new Vector2(rectBtnBack.localPosition.x, rectBtnBack.localPosition.y + topLbl2);
		rectBtnBack.localPosition = topLbl;
	}

	/// <summary>
	/// Plays a UI sound, starts building the tabs, and on the isXRes layout sets the confirmation
	/// labels to fixed sizes and positions.
	/// </summary>
	private void Start()
	{
		lH.PlayUISFX(4);
		StartCoroutine(Initiate());
		if (UiManager.isXRes)
		{
			Vector2 sizeLbl = new Vector2(-250f, 30f);
			lblPrice.sizeDelta = sizeLbl;
			lblTot.sizeDelta = sizeLbl;
			sizeLbl = new Vector2(-100f, -46.8f);
			lblPrice.localPosition = sizeLbl;
			sizeLbl = new Vector2(-100f, lblTot.localPosition.y);
			lblTot.localPosition = sizeLbl;
			sizeLbl = new Vector2(-150f, 50f);
			itmRbn.sizeDelta = sizeLbl;
			sizeLbl = new Vector2(30f, 88.1f);
			itmRbn.localPosition = sizeLbl;
			sizeLbl = new Vector2(40f, itmDesc.localPosition.y - 5f);
			itmDesc.localPosition = sizeLbl;
			sizeLbl = new Vector2(141f, 59f);
			itmDesc.sizeDelta = sizeLbl;
			sizeLbl = new Vector2(150f, 30f);
			lblPcont.sizeDelta = sizeLbl;
			lblTcont.sizeDelta = sizeLbl;
			StartCoroutine(SetTopRes());
		}
	}

	/// <summary>
	/// Makes the next refill show the diamond shop.
	/// </summary>
	public void ResetCurrentShopType()
	{
		currentShopType = ShopIndex.DIAMOND;
	}

	/// <summary>
	/// Creates one tab per frame so the instantiation is spread out; tabs start inactive. The count
	/// is shop 0's total item count plus 5, so 20 wares gives 25 tabs.
	/// </summary>
	private IEnumerator Initiate()
	{
		int shopItemTabCount = GameData.Instance.Shops.List[0].Wares.GetTotalItem();
		confirmTemplateTextCoin = GameData.Instance.UIContent.Get("pop_TEXT_USE_COIN").Content;
		confirmTemplateTextDiamond = GameData.Instance.UIContent.Get("pop_TEXT_USE_DIAMOND").Content;
		shopItemTabCount += 5;
		shopitemArray = new ShopItemTab[shopItemTabCount];
		for (int i = 0; i < shopItemTabCount; i++)
		{
			ShopItemTab shopItemTab = UnityEngine.Object.Instantiate(shopItemPrefab.gameObject, itemShopContent.transform).GetComponent<ShopItemTab>();
			shopitemArray[i] = shopItemTab;
			shopItemTab.gameObject.SetActive(false);
			yield return new WaitForEndOfFrame();
		}
		// init is set only after every tab exists; CloseShop, ShowItemListInShop, ShowIap and
		// OpenItemShop check or wait on it.
		init = true;
		WhileEnable();
	}

	/// <summary>
	/// Fills the first popup for one item: quantity starts at 1, the unit price is FromQty, and the
	/// owned-money label uses coins when FromId is IT0035 and gems when it is IT0036. Any other
	/// FromId leaves the money texts as they were.
	/// </summary>
	public void ShowConfirmation(ShopModelItem shopItem)
	{
		lH.Play("IN Confirm Shop");
		confirmedShopItem = shopItem;
		shopConfirmation.SetActive(true);
		quantityText.text = "1";
		priceText.text = confirmedShopItem.FromQty.ToString();
		ItemModel getItem = GameData.Instance.Items.GetItemWithID(confirmedShopItem.ToId);
		itemSprite = SpriteManager.GetSprite(getItem.ResourceName);
		itemName = getItem.ItemName;
		itemLogo.sprite = itemSprite;
		itemNameText.text = itemName;
		itemDescriptionText.text = getItem.ItemDescription;
		if (confirmedShopItem.FromId == "IT0035")
		{
			moneyOwnedLableText.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("pop_MONEY_OWNED").Content, GameData.Instance.UIContent.Get("pop_TEXT_COINS").Content);
			moneyOwnedText.text = SessionManager.CurrentSession.GetCoin().ToString();
		}
		else if (confirmedShopItem.FromId == "IT0036")
		{
			moneyOwnedLableText.text = Util.GetFormattedString(GameData.Instance.UIContent.Get("pop_MONEY_OWNED").Content, GameData.Instance.UIContent.Get("pop_TEXT_DIAMONDS").Content);
			moneyOwnedText.text = SessionManager.CurrentSession.GetGem().ToString();
		}
		UpdateConfirmation();
		// Marks the popup as open so back presses close it first.
		popupShop = true;
	}

	public void UpdateConfirmation()
	{
		SetTotalPrice();
		RefreshInteractionButton();
	}

	private void SetTotalPrice()
	{
		// The total is read back from the two text fields; price 30 and quantity 4 shows 120. Both
		// fields must hold plain integers or int.Parse throws.
		totalText.text = (int.Parse(priceText.text) * int.Parse(quantityText.text)).ToString();
	}

	/// <summary>
	/// Purchase stays enabled only if the matching balance covers the total. The quantity buttons
	/// keep it in 1..99 by disabling add at 99 and subtract at 1.
	/// </summary>
	private void RefreshInteractionButton()
	{
		int num = int.Parse(quantityText.text);
		if (confirmedShopItem.FromId == "IT0035")
		{
			if (SessionManager.CurrentSession.GetCoin() < int.Parse(totalText.text))
			{
				DisablePurchaseButton();
			}
			else
			{
				EnablePurchaseButton();
			}
		}
		else if (confirmedShopItem.FromId == "IT0036")
		{
			if (SessionManager.CurrentSession.GetGem() < int.Parse(totalText.text))
			{
				DisablePurchaseButton();
			}
			else
			{
				EnablePurchaseButton();
			}
		}
		if (num >= 99)
		{
			addButton.interactable = false;
		}
		else
		{
			addButton.interactable = true;
		}
		if (num <= 1)
		{
			subtractButton.interactable = false;
		}
		else
		{
			subtractButton.interactable = true;
		}
	}

	private void EnablePurchaseButton()
	{
		purchaseButton.interactable = true;
		confirmText.color = Color.white;
	}

	private void DisablePurchaseButton()
	{
		purchaseButton.interactable = false;
		confirmText.color = Color.gray;
	}

	public void Back()
	{
		CloseShop();
	}

	public void FromWorldMap(bool state)
	{
		isFromWorldMap = state;
	}

	/// <summary>
	/// Handles back presses in priority order: an open PopupOffer, then the confirmation popup,
	/// then leaving the shop. Does nothing before init.
	/// </summary>
	public void CloseShop()
	{
		if (!init)
		{
			return;
		}
		if (PopupOffer.isActive)
		{
			PopupOffer.CloseStatic();
		}
		else if (!popupShop)
		{
			// With an origin, shows that UI, or the world map if FromWorldMap(true) was called,
			// then hides the shop, whose OnDisable drops the back handler.
			if (origin != string.Empty && origin != null)
			{
				if (isFromWorldMap)
				{
					isFromWorldMap = false;
					UiManager.instance.ShowUI("Worldmap");
				}
				else
				{
					UiManager.instance.ShowUI(origin);
				}
				if (origin == "Worldmap")
				{
					// Hands the back button to the world map when it was the origin.
					UiManager.instance.backClick += WorldMap.instance.Back;
				}
				if (origin == "News")
				{
					NewsManager.CloseNews();
				}
				base.gameObject.SetActive(value: false);
			}
			else
			{
				GoToOrigin();
			}
		}
		else
		{
			CloseShopConfirmation();
		}
	}

	/// <summary>
	/// Used when no origin is set: shows the main menu and unsubscribes CloseShop from the back
	/// event.
	/// </summary>
	private void GoToOrigin()
	{
		UiManager.instance.ShowUI("Main Menu UI");
		UiManager.instance.backClick -= CloseShop;
	}

	/// <summary>
	/// Re-enables BuyItem after the second popup closes, whether the request succeeded or failed.
	/// </summary>
	public void CloseSecondConfirmation()
	{
		canBuy = true;
		DisableSecondConfirmation();
	}

	public void CloseShopConfirmation()
	{
		lH.Play("OUT Confirm Shop");
		DisableConfirmation();
	}

	public void DisableSecondConfirmation()
	{
		popUpConfirmation.SetActive(value: false);
	}

	public void DisableConfirmation()
	{
		shopConfirmation.SetActive(value: false);
		popupShop = false;
	}

	/// <summary>
	/// Fills tabs one ware at a time, waiting on fixed-update steps between steps so the work spans
	/// frames; ware i goes into tab i. MONTH1 is filled with state false once the monthly pack has
	/// days remaining or was bought, and OFFER1 to OFFER6 tabs are filled and then hidden.
	/// </summary>
	private IEnumerator InstantiateItemDelay()
	{
		bool isLoad = false;
		ResetShop();
		List<ShopModelItem> itemsWillBeShown = GameData.Instance.Shops.List[currentShopType].Wares.List;
		int theCount = itemsWillBeShown.Count;
		for (int i = 0; i < theCount; i++)
		{
			ShopModelItem shopItem = itemsWillBeShown[i];
			yield return new WaitForFixedUpdate();
			shopitemArray[i].gameObject.SetActive(value: true);
			yield return new WaitForFixedUpdate();
			if (shopItem.ToId == "MONTH1" && (SessionManager.CurrentSession.GetUserModel().MonthlyPackDayRemaining > 0 || isEverBoughtMonthlyPack))
			{
				shopitemArray[i].SetShopItem(shopItem, packSize, state: false);
			}
			else
			{
				shopitemArray[i].SetShopItem(shopItem, packSize, state: true);
			}
			if (shopItem.ToId == "OFFER1" || shopItem.ToId == "OFFER2" || shopItem.ToId == "OFFER3" || shopItem.ToId == "OFFER4" || shopItem.ToId == "OFFER5" || shopItem.ToId == "OFFER6")
			{
				shopitemArray[i].gameObject.SetActive(value: false);
			}
			yield return new WaitForFixedUpdate();
			// isLoad is cleared on the last ware, so after the loop finishes the wait below does
			// not hold it.
			isLoad = true;
			if (i == theCount - 1)
			{
				isLoad = false;
			}
		}
		while (isLoad)
		{
			yield return null;
		}
		SetTabButtonAsShopIndex();
	}

	/// <summary>
	/// Stops any running fill first so it cannot reactivate tabs after they are hidden, then hides
	/// every child of the content.
	/// </summary>
	private void ResetShop()
	{
		if (lastCoroutine != null)
		{
			StopCoroutine(lastCoroutine);
		}
		foreach (Transform item in itemShopContent.transform)
		{
			item.gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// Setter-only: changes the shop and redraws at once if the shop is visible and ready;
	/// otherwise the value is used on the next WhileEnable.
	/// </summary>
	public static int ShopType
	{
		set
		{
			instance.currentShopType = value;
			if (instance.gameObject.activeInHierarchy && instance.init)
			{
				instance.WhileEnable();
			}
		}
	}

	public void ShowItemListInShop(int shopType)
	{
		// The type is recorded even before init, so the WhileEnable that Initiate calls later
		// shows it.
		currentShopType = shopType;
		if (!init)
		{
			return;
		}
		ResetShop();
		Show(currentShopType);
		lastCoroutine = StartCoroutine(InstantiateItemDelay());
	}

	private void SetTabButtonAsShopIndex()
	{
		int index = 0;
		switch (currentShopType)
		{
		case ShopIndex.COIN:
			index = 3;
			break;
		case ShopIndex.REGULAR:
			index = 2;
			break;
		case ShopIndex.PACK:
			index = 1;
			break;
		case ShopIndex.DIAMOND:
			index = 0;
			break;
		}
	}

	public void FinishConfirming()
	{
		RequestBuyItem();
	}

	/// <summary>
	/// Builds a request with the current shop's id, the confirmed item's index and
	/// quantityRequested, then shows the loading overlay and closes the first popup while it is
	/// sent. On success the returned transaction is applied to the session and the monthly tab
	/// check runs; both success and failure restore canBuy through CloseSecondConfirmation.
	/// </summary>
	private void RequestBuyItem()
	{
		NetworkRequest networkRequest = new NetworkRequest("s");
		ShopRequestModelList shoppinglist = new ShopRequestModelList();
		shoppinglist.ShopId = GameData.Instance.Shops.List[currentShopType].ShopId;
		ShopRequestModel shopRequestModel = new ShopRequestModel();
		int num = GameData.Instance.Shops.List[currentShopType].ShopId;
		shopRequestModel.Index = confirmedShopItem.index;
		shopRequestModel.Quantity = quantityRequested;
		shoppinglist.AddItem(shopRequestModel);
		networkRequest.PutModel(shoppinglist);
		networkRequest.OnSuccess += delegate(object transaction)
		{
			SessionManager.CurrentSession.DoTransaction((TransactionModel)transaction);
			UiManager.instance.HideLoadingNetwork();
			UiManager.instance.ShowReport(Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_BUY_SUCCESS").Content, itemName), 0);
			DisableMonthlyIAPBtn(confirmedShopItem.ToId);
			CloseSecondConfirmation();
			shoppinglist = null;
			shopRequestModel = null;
		};
		networkRequest.OnFailure += delegate
		{
			CloseSecondConfirmation();
			shoppinglist = null;
			shopRequestModel = null;
			UiManager.SetLoadingOff();
		};
		networkRequest.OnNetworkError += delegate
		{
		};
		NetworkManager.Instance.AssignImportantRequest(networkRequest);
		NetworkManager.Instance.SendRequest(networkRequest);
		UiManager.instance.ShowLoadingNetwork();
		CloseShopConfirmation();
	}

	/// <summary>
	/// quantityRequested is captured here and used later by the second popup and RequestBuyItem. If
	/// the inventory rejects the amount, the cap popup shows and canBuy is restored; otherwise
	/// canBuy stays false until the second popup closes.
	/// </summary>
	public void BuyItem()
	{
		if (canBuy)
		{
			canBuy = false;
			quantityRequested = int.Parse(quantityText.text);
			InventoryItemModelList inventory = SessionManager.CurrentSession.GetInventory();
			if (!inventory.IsTransactionValid(confirmedShopItem.ToId, quantityRequested))
			{
				UiManager.instance.OneOptionPopup(Util.GetFormattedString(GameData.Instance.UIContent.Get("pop_ITEM_MAX_CAP").Content, 9999), GameData.Instance.UIContent.Get("txt_OK").Content, null);
				CloseShopConfirmation();
				canBuy = true;
			}
			else
			{
				ShowSecondConfirmation();
			}
		}
	}

	/// <summary>
	/// The amount shown is quantity times the item's ToQty, so 3 bundles with ToQty 10 shows 30.
	/// </summary>
	private void ShowSecondConfirmation()
	{
		popUpConfirmation.SetActive(value: true);
		CloseShopConfirmation();
		if (confirmedShopItem.FromId == "IT0036")
		{
			confirmationText.text = Util.GetFormattedString(confirmTemplateTextDiamond, itemName, int.Parse(totalText.text));
		}
		else if (confirmedShopItem.FromId == "IT0035")
		{
			confirmationText.text = Util.GetFormattedString(confirmTemplateTextCoin, itemName, int.Parse(totalText.text));
		}
		itemImage.sprite = itemSprite;
		amountText.text = (quantityRequested * confirmedShopItem.ToQty).ToString();
	}

	public void GoToInventory()
	{
		UiManager.instance.ShowUI("Inventory");
		InventoryUI.Instance.fromShop = true;
		base.gameObject.SetActive(value: false);
	}

	/// <summary>
	/// No clamping here; RefreshInteractionButton disables add and subtract at the 99 and 1 limits
	/// instead.
	/// </summary>
	public void AddQuantity(int valueAdded)
	{
		int num = int.Parse(quantityText.text);
		num += valueAdded;
		quantityText.text = num.ToString();
		UpdateConfirmation();
	}

	public int GetQuantity()
	{
		return int.Parse(quantityText.text);
	}

	/// <summary>
	/// ProcessPaidItem reads the shop id from currentShopType, so it is set to 3 here; the two
	/// other callbacks are empty and only the verify callback does work.
	/// </summary>
	public void BuyIAP(ShopModelItem shopItem)
	{
		confirmedShopItem = null;
		confirmedShopItem = shopItem;
		currentShopType = 3;
		SingletonMonoBehaviour<IAPHandler>.Instance.BuyProductID(Config.ItemSKUs[shopItem.ToId], delegate
		{
		}, delegate
		{
		}, ProcessPaidItem);
	}

	/// <summary>
	/// Sends a one-unit request for the confirmed item in the current shop, without a store verify
	/// model, and applies the returned transaction.
	/// </summary>
	public void ProcessBoughtIAP()
	{
		NetworkRequest networkRequest = new NetworkRequest("s");
		ShopRequestModelList shoppinglist = new ShopRequestModelList();
		shoppinglist.ShopId = GameData.Instance.Shops.List[currentShopType].ShopId;
		ShopRequestModel shopRequestModel = new ShopRequestModel();
		shopRequestModel.Index = confirmedShopItem.index;
		shopRequestModel.Quantity = 1;
		shoppinglist.AddItem(shopRequestModel);
		networkRequest.PutModel(shoppinglist);
		networkRequest.OnSuccess += delegate(object transaction)
		{
			SendAnalytic();
			SessionManager.CurrentSession.DoTransaction((TransactionModel)transaction);
			UiManager.instance.HideLoadingNetwork();
			UiManager.instance.ShowReport(Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_BUY_SUCCESS").Content, GameData.Instance.Items.Get(confirmedShopItem.ToId).ItemName), 0);
			shoppinglist = null;
			shopRequestModel = null;
		};
		networkRequest.OnFailure += delegate
		{
			UiManager.instance.HideLoadingNetwork();
			shoppinglist = null;
			shopRequestModel = null;
		};
		networkRequest.OnNetworkError += delegate
		{
		};
		NetworkManager.Instance.AssignImportantRequest(networkRequest);
		NetworkManager.Instance.SendRequest(networkRequest);
		UiManager.instance.ShowLoadingNetwork();
	}

	/// <summary>
	/// Ignores the call while an animation runs or when the bar is already within 0.02 of the
	/// target end; down targets 0.02 and up targets 0.98.
	/// </summary>
	public void JumpToEdge(bool down)
	{
		if (isAnimating)
		{
			return;
		}
		if (scrollbar.value >= 0.98f && !down)
		{
			return;
		}
		if (scrollbar.value <= 0.02f && down)
		{
			return;
		}
		isAnimating = true;
		StartCoroutine(JumpToEdgeEnum(down));
	}

	/// <summary>
	/// Moves the bar each fixed step until it reaches or passes the target, then clears isAnimating
	/// so JumpToEdge accepts new calls.
	/// </summary>
	private IEnumerator JumpToEdgeEnum(bool down)
	{
		resetScrollVelocity = false;
		float target = ((!down) ? 0.98f : 0.02f);
		yield return new WaitForFixedUpdate();
		float speed = ((!down) ? speedScroll : (speedScroll * -1f));
		while (!resetScrollVelocity)
		{
			scrollbar.value += Time.deltaTime + speed;
			if (down)
			{
				if (scrollbar.value <= target)
				{
					resetScrollVelocity = true;
				}
			}
			else if (scrollbar.value >= target)
			{
				resetScrollVelocity = true;
			}
			yield return new WaitForFixedUpdate();
		}
		isAnimating = false;
	}

	/// <summary>
	/// Reports the SKU as a diamond purchase or a pack purchase depending on which PackItem list
	/// holds the item; an item in neither list sends nothing.
	/// </summary>
	private void SendAnalytic()
	{
		UIDSKU model = new UIDSKU();
		model.sku = Config.ItemSKUs[confirmedShopItem.ToId];
		if (PackItem.DiamondPack.Contains(confirmedShopItem.ToId))
		{
			Analytic.Instance.Send(AnalyticType.iap_diamonds, model);
		}
		else if (PackItem.OtherPack.Contains(confirmedShopItem.ToId))
		{
			Analytic.Instance.Send(AnalyticType.iap_packs, model);
		}
	}

	/// <summary>
	/// Stamps the store's verify model with the shop id and confirmed index, sends it for
	/// verification, then checks for the monthly tab.
	/// </summary>
	private void ProcessPaidItem(VerifyIAPModel model)
	{
		int shopId = GameData.Instance.Shops.List[currentShopType].ShopId;
		model.SetShopIdConfirmedIndex(shopId, confirmedShopItem.index);
		ProcessPaidIAP(model);
		DisableMonthlyIAPBtn(model.IAPId);
	}

	/// <summary>
	/// Disables only the first MONTH1 tab, and only when the given id equals the MONTH1 SKU in
	/// Config.ItemSKUs.
	/// </summary>
	private void DisableMonthlyIAPBtn(string dailyGemSKU)
	{
		int num = shopitemArray.Length;
		for (int i = 0; i < num; i++)
		{
			if (shopitemArray[i].GetToId() == "MONTH1" && dailyGemSKU == Config.ItemSKUs["MONTH1"])
			{
				shopitemArray[i].DisableButton();
				isEverBoughtMonthlyPack = true;
				break;
			}
		}
	}

	/// <summary>
	/// Sets the flag before searching and checks no SKU, so the next refill also shows MONTH1
	/// disabled even if no tab matches now.
	/// </summary>
	public void DisableMonthlyIAPFromPBM()
	{
		isEverBoughtMonthlyPack = true;
		int num = shopitemArray.Length;
		for (int i = 0; i < num; i++)
		{
			if (shopitemArray[i].GetToId() == "MONTH1")
			{
				shopitemArray[i].DisableButton();
				break;
			}
		}
	}

	/// <summary>
	/// Verifies a store purchase with the server. Success and failure both remove the pending
	/// verify model through IAPHandler and report true or false to onFinish. Success also applies
	/// the transaction, sets the iab preference and opens the inbox for PACK items.
	/// </summary>
	private void ProcessPaidIAP(VerifyIAPModel model, Action<bool> onFinish = null)
	{
		NetworkRequest networkRequest = new NetworkRequest("d");
		networkRequest.PutModel(model);
		networkRequest.OnSuccess += delegate(object transaction)
		{
			SendAnalytic();
			SessionManager.CurrentSession.DoTransaction((TransactionModel)transaction);
			UiManager.instance.HideLoadingNetwork();
			UiManager.instance.ShowReport(Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_BUY_SUCCESS").Content, GameData.Instance.Items.Get(confirmedShopItem.ToId).ItemName), 0);
			DisableMonthlyIAPBtn(model.IAPId);
			if (packs.Contains(confirmedShopItem.ToId))
			{
				UiManager.instance.ShowInbox();
			}
			if (onFinish != null)
			{
				onFinish(obj: true);
			}
			SingletonMonoBehaviour<IAPHandler>.Instance.RemoveAndSavePendingVerifyModel(model);
			PlayerPrefs.SetInt("iab", 1);
			// Each OFFER item stores the purchase time under its own key; ToBinary keeps the local
			// time kind, so DateTime.FromBinary restores the same value.
			if (confirmedShopItem.ToId == "OFFER1")
			{
				PlayerPrefs.SetString("pr_pack_momon_1", DateTime.Now.ToBinary().ToString());
			}
			if (confirmedShopItem.ToId == "OFFER2")
			{
				PlayerPrefs.SetString("pr_pack_momon_2", DateTime.Now.ToBinary().ToString());
			}
			if (confirmedShopItem.ToId == "OFFER3")
			{
				PlayerPrefs.SetString("pr_pack_momon_3", DateTime.Now.ToBinary().ToString());
			}
			if (confirmedShopItem.ToId == "OFFER4")
			{
				PlayerPrefs.SetString("pr_pack_momon_4", DateTime.Now.ToBinary().ToString());
			}
			if (confirmedShopItem.ToId == "OFFER5")
			{
				PlayerPrefs.SetString("pr_pack_momon_5", DateTime.Now.ToBinary().ToString());
			}
			if (confirmedShopItem.ToId == "OFFER6")
			{
				PlayerPrefs.SetString("pr_pack_momon_6", DateTime.Now.ToBinary().ToString());
			}
		};
		networkRequest.OnFailure += delegate
		{
			UiManager.instance.HideLoadingNetwork();
			if (onFinish != null)
			{
				onFinish(obj: false);
			}
			SingletonMonoBehaviour<IAPHandler>.Instance.RemoveAndSavePendingVerifyModel(model);
		};
		NetworkManager.Instance.AssignImportantRequest(networkRequest);
		NetworkManager.Instance.SendRequest(networkRequest);
		UiManager.instance.ShowLoadingNetwork();
	}

	/// <summary>
	/// Pairs with the subscription in OnEnable so repeated enables don't stack CloseShop on the
	/// back event.
	/// </summary>
	private void OnDisable()
	{
		UiManager.instance.backClick -= CloseShop;
	}

	/// <summary>
	/// TopPos runs before the assignment: it lowers the previous tab and reads the new tab's
	/// position. Calling Show twice with the same index lowers and then raises it again, so its
	/// position ends where it was.
	/// </summary>
	public void Show(int index)
	{
		buttons[index].transform.localPosition = TopPos(index);
	}

	/// <summary>
	/// SetParent keeps world position by default, so localPosition is read after reparenting to get
	/// the value in the front container's space.
	/// </summary>
	private Vector3 TopPos(int index)
	{
		if (indexBefore >= 0)
		{
			buttons[indexBefore].transform.localPosition = BottomPos(indexBefore);
			buttons[indexBefore].transform.SetParent(backContainer);
		}
		indexBefore = index;
		// The raised tab is made non-interactable so the current shop can't be picked again;
		// BottomPos restores it when lowered.
		buttons[index].MyInteractable = false;
		buttons[index].transform.SetParent(frontContainer);
		Vector3 localPosition = buttons[index].transform.localPosition;
		return new Vector3(localPosition.x, localPosition.y + distanceUp, localPosition.z);
	}

	private Vector3 BottomPos(int index)
	{
		buttons[index].MyInteractable = true;
		Vector3 localPosition = buttons[index].transform.localPosition;
		return new Vector3(localPosition.x, localPosition.y - distanceUp, localPosition.z);
	}

	/// <summary>
	/// Waits until the tabs exist before asking UiManager for the IAP request.
	/// </summary>
	private IEnumerator ShowIap()
	{
		while (!init)
		{
			yield return null;
		}
		UiManager.instance.RequestIap(0, 5);
	}

	public void OpenItem()
	{
		StartCoroutine(OpenItemShop());
	}

	/// <summary>
	/// Waits for init and one more second, then simulates a click on the first tab, which
	/// InstantiateItemDelay fills with the current shop's first ware.
	/// </summary>
	public IEnumerator OpenItemShop()
	{
		while (!init)
		{
			yield return null;
		}
		yield return new WaitForSeconds(1f);
		shopitemArray[0].Clicked();
	}
}
