/*
 * Runs the summon screen. ChangeState switches between the premium tab (index 0, paid in diamonds)
 * and the common tab (index 1, paid in coins) and records the tab in indexBefore. StandartSummon
 * and PremiumSummon are blocked by isRolling. Each checks the balance with CheckItem, then either
 * sends a gacha request through RollingGacha or opens the shortage popup. A held ticket1 item
 * turns the premium single summon into a confirm popup first. On success the results go to
 * GachaResult, and analytics report the balances captured in OnEnable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class GachaSummonManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so this refers to the most recently awakened manager.
    /// </summary>
    public static GachaSummonManager instance;
	
	[SerializeField] private Button toShopButton;

	[SerializeField] private GameObject gachaResult;
	
	[SerializeField] private GameObject gachaPopup;
	[SerializeField] private GameObject ticketContainer;
	[SerializeField] private GameObject GoldDiamondContainer;
	[SerializeField] private GameObject bannerParticle;

	[SerializeField] private TextMeshProUGUI textStandart;
	[SerializeField] private TextMeshProUGUI textPremium;
	[SerializeField] private TextMeshProUGUI textCountInPopup;
	[SerializeField] private TextMeshProUGUI textTopDescription;
	[SerializeField] private TextMeshProUGUI textBottomDescription;
	[SerializeField] private TextMeshProUGUI textTicketCount;
	[SerializeField] private TextMeshProUGUI textConfirm;
	[SerializeField] private TextMeshProUGUI textDrawCount;
	
	[SerializeField] private Image iconDiamond;
	[SerializeField] private Image summonBackground;
	[SerializeField] private Image[] iconsCurrency;

    [SerializeField] private GameObject[] buttonParticles;
	
	[SerializeField] private Sprite[] diamondAndGold;
	
	[SerializeField] private Transform[] buttonDmnCoin;

    [SerializeField] private LeantweenHelper helper;
    [SerializeField] private LeantweenHelper anim;

    /// <summary>
    /// Filled by SetCostGacha. Index 0 is GachaList.Get(0), the premium gacha, and index 1 is the
    /// common one. The same index also selects from backgrounds, drawKeys and diamondAndGold.
    /// </summary>
    private GachaModel[] diamondAndCoin = new GachaModel[2];
    private GachaModelList listGacha;
    private Sprite[] backgrounds;
    private InventoryItemModelList listItem;
    private UIContentModelList listText;
	private bool isDiamond;
	/// <summary>
	/// Stops a second summon from starting while a request or popup is pending. It is cleared on
	/// request failure, on success, when either popup opens, and in OnDisable.
	/// </summary>
	private bool isRolling;
	private bool isTicket;
	
	/// <summary>
	/// Localized strings filled in Initalizing. Entries 2 to 5 are the shortage popup texts for
	/// diamonds and coins, 6 is the ticket prompt, 7 is the confirm label and 8 is the shop label.
	/// </summary>
	private string[] texts = new string[9];
	private string[] drawKeys = new string[2];
	private string slash;
	string ticket1 = "IT0037";

    private Vector3 originPos;

    private GachaType typeOfGacha;

    private Coroutine routine;

    /// <summary>
    /// Read in OnEnable, before any roll on this visit, and reported by SendAnalytic as the
    /// balances held before summoning.
    /// </summary>
    private int diamondBeforeGacha;
    private int coinBeforeGacha;
    private int summonTicketBeforeGacha;

    [SerializeField] private RectTransform[] setTopRes;
    #region up buy down

    [Header("Top Tab")]
    [SerializeField] private ButtonText3[] buttons;
    [SerializeField] private Transform frontContainer;
    [SerializeField] private Transform backContainer;
    [SerializeField] private float distanceUp = 13.3f;

    /// <summary>
    /// A value of -1 means no tab has been raised yet, so TopPos skips lowering a previous button.
    /// </summary>
    private int indexBefore = -1;
    #endregion

    private void Awake()
    {
        instance = this;
        Initalizing();
    }

    /// <summary>
    /// Waits 0.4 seconds, then moves each rect in setTopRes down by 50 local units. OnEnable starts
    /// it every time the screen is enabled on an isXRes layout.
    /// </summary>
    private IEnumerator SetTopRect()
    {
        yield return new WaitForSeconds(0.4f);
        for (int i = 0; i < setTopRes.Length; i++)
        {
            Vector2 pos = new Vector2(setTopRes[i].localPosition.x, setTopRes[i].localPosition.y - 50);
            setTopRes[i].localPosition = pos;
        }
    }

    /// <summary>
    /// Runs from Awake, before OnEnable, so texts, drawKeys and backgrounds are filled before
    /// ChangeState reads them.
    /// </summary>
    void Initalizing()
    {
        listText = GameData.Instance.UIContent;
        texts[0] = listText.Get("pop_TEXT_DIAMONDS").Content;
        texts[1] = listText.Get("pop_TEXT_COINS").Content;
        texts[2] = listText.Get("pop_TEXT_NOT_ENOUGH_DIAMONDS").Content;
        texts[3] = listText.Get("pop_TEXT_DIAMONDS_FROM_THE_SHOP").Content;
        texts[4] = listText.Get("pop_TEXT_NOT_ENOUGH_COINS").Content;
        texts[5] = listText.Get("pop_TEXT_COINS_FROM_THE_SHOP").Content;
        texts[6] = listText.Get("pop_TEXT_USE_SUMMON_TICKET").Content;
        texts[7] = listText.Get("txt_CONFIRM").Content;
        texts[8] = listText.Get("txt_SHOP").Content;
        slash = listText.Get("txt_SLASH").Content;
        drawKeys[0] = listText.Get("txt_11_DRAW_SUMMON").Content;
        drawKeys[1] = listText.Get("txt_10_DRAW_SUMMON").Content;

        backgrounds = new Sprite[2];
        backgrounds[0] = SpriteManager.GetSprite("banner_summon_royal");
        backgrounds[1] = SpriteManager.GetSprite("banner_summon_common");

        // Replaces any inspector-assigned helper with the LeantweenHelper on this same GameObject.
        helper = GetComponent<LeantweenHelper>();

        // Stored once so ChangeState can put textStandart back after moving it aside for the
        // ticket icon.
        originPos = textStandart.transform.localPosition;
    }

    private void OnEnable()
    {
        if (UiManager.isXRes)
        {
            StartCoroutine(SetTopRect());
        }
        backgrounds[0] = SpriteManager.GetSprite("banner_summon_royal");
        backgrounds[1] = SpriteManager.GetSprite("banner_summon_common");
        UpdateItem();
        // Delays the "In Gacha" tween by 0.1 seconds.
        Invoke("WhileEnable",0.1f);
        SetCostGacha();
        // The screen always opens on the premium tab.
        ChangeState(0);
        MonsterSpawner.instance.DisableAllPositions(3);
        UiManager.SetHomeAction(Back);
        // Pairs with the unsubscribe in OnDisable, so Back is registered once for each enable.
        UiManager.instance.backClick += Back;
        summonTicketBeforeGacha = SessionManager.CurrentSession.GetGachaTicket();
        diamondBeforeGacha = SessionManager.CurrentSession.GetGem();
        coinBeforeGacha = SessionManager.CurrentSession.GetCoin();
    }

    void WhileEnable()
    {
        
        helper.enabled = true;
        helper.Play("In Gacha");
    }

    void OnDisable()
    {
        isRolling = false;
        UiManager.instance.backClick -= Back;
        isRolling = false;
        helper.enabled = false;
    }

    /// <summary>
    /// Closes the popup if it is open, plays the exit tween and returns to the main menu.
    /// </summary>
    public void Back()
    {
        if (gachaPopup.activeInHierarchy)
        {
            gachaPopup.SetActive(false);
        }

        helper.Play("Out Gacha");
        UiManager.instance.ShowUI("Main Menu UI");
    }

    public void UpdateItem()
    {
        listItem = SessionManager.CurrentSession.GetInventory();
    }

	void SetCostGacha()
	{
		GachaModelList gachas = GameData.Instance.GachaList;
		diamondAndCoin[0] = gachas.Get(0);
        diamondAndCoin[1] = gachas.Get(1);
    }
	
	/// <summary>
	/// Raises the chosen tab button, then sets the banner, draw label, currency icons and gacha
	/// type for that tab. For example, index 0 gives the royal banner, icons scaled to 1.1,
	/// GachaType.PREMIUM and the particle effects on. Index 1 gives the common banner, scale 1,
	/// GachaType.FREE and the coin button particles.
	/// </summary>
	public void ChangeState(int index)
	{
        Show(index);
        
        isDiamond = index == 0;

		summonBackground.sprite = backgrounds[index];
		textDrawCount.text = drawKeys[index];
		
		foreach(Image img in iconsCurrency)
		{
			img.transform.localScale = isDiamond ? new Vector3(1.1f,1.1f,1.1f) : Vector3.one; 
			img.sprite = diamondAndGold[index];
		}
        indexBefore = index;

        typeOfGacha = isDiamond ? GachaType.PREMIUM : GachaType.FREE;

        textStandart.transform.localPosition = originPos;
        isTicket = false;
        // On the premium tab, holding ticket1 shows a ticket icon with cost "1" and sets isTicket.
        // SetTextCost then leaves textStandart alone.
        if (isDiamond)
        {
            InventoryItemModel itm = SessionManager.CurrentSession.GetInventory().Get(ticket1);
            if (itm != null)
            {
                // The text shifts 10 units left to make room for the ticket icon; originPos is
                // restored above on each call so the shift never accumulates.
                textStandart.transform.localPosition = new Vector3(originPos.x - 10, originPos.y, 0);
                iconsCurrency[0].sprite = SpriteManager.GetSprite("icon_ticket");
                textStandart.text = "1";
                isTicket = true;
            }
        }

        textStandart.alignment = isDiamond ? TextAlignmentOptions.Right : TextAlignmentOptions.Left;

		SetTextCost(diamondAndCoin[index], isTicket);
		
        buttonParticles[0].SetActive(isDiamond);
        buttonParticles[1].SetActive(!isDiamond);

		bannerParticle.SetActive(isDiamond);
	}
	
	/// <summary>
	/// Single summon. When isTicket is set, the balance check is skipped and RollingGacha only
	/// shows the ticket confirm popup. If the player cannot afford the roll, the shortage popup
	/// opens with a multiplier of 1.
	/// </summary>
	public void StandartSummon()
	{
        if (!isRolling)
        {
            isRolling = true;

            if (isTicket || CheckItem(diamondAndCoin[indexBefore], false))
            {
                RollingGacha(false, 1, isTicket);
            }
            else
            {
				EnablePopup(diamondAndCoin[indexBefore], 1);
            }
        }
	}

	/// <summary>
	/// The ten-roll price is always ten times the single price. For example, CostItemQty 30 shows
	/// "30" (unless a ticket is shown) and "300".
	/// </summary>
	void SetTextCost(GachaModel mod, bool _isTicket)
	{
        if(!_isTicket)
        {
            textStandart.text = mod.CostItemQty.ToString();
        }

		int multiply = mod.CostItemQty * 10;
		textPremium.text = multiply.ToString();
	}
	
	/// <summary>
	/// Ten-roll summon. It never uses a ticket and needs ten times the single cost.
	/// </summary>
	public void PremiumSummon()
	{
        if (!isRolling)
        {
            isRolling = true;
            if (CheckItem(diamondAndCoin[indexBefore], true))
            {
                RollingGacha(true, 10);
            }
            else
            {
                EnablePopup(diamondAndCoin[indexBefore], 10);
            }
        }
	}
	
	/// <summary>
	/// Clears isRolling so the player can try again. It rewires toShopButton to ToShop, dropping
	/// any earlier listener such as UsingSummonTicket. The popup then shows the owned quantity
	/// against the total needed. For example, owning 120 with a cost of 30 and multiply 10 formats
	/// 120 and 300 with the slash text, or 0 and 300 when the item is absent.
	/// </summary>
	void EnablePopup(GachaModel mod, int multiply)
	{
        isRolling = false;
        gachaPopup.SetActive(true);

        isDiamond = indexBefore == 0;

        toShopButton.onClick.RemoveAllListeners();
        toShopButton.onClick.AddListener(ToShop);

        string iconName = string.Empty;
        
        #region Check Iditem
        if (isDiamond)
        {
            iconName = "icon_gems";
            textTopDescription.text = texts[2];
            textBottomDescription.text = texts[3];
        }
        else
        {
            iconName = "icon_coin";
            textTopDescription.text = texts[4];
            textBottomDescription.text = texts[5];
        }

        int total = mod.CostItemQty * multiply;
        InventoryItemModel model = listItem.Get(mod.CostItemId);
        if (model != null)
        {
            textCountInPopup.text = Util.GetFormattedString(slash, listItem.Get(mod.CostItemId).Quantity.ToString(), total.ToString());
        }
        else
        {  
            textCountInPopup.text = Util.GetFormattedString(slash, "0", total.ToString());
        }
        iconDiamond.sprite = SpriteManager.GetSprite(iconName);
        #endregion

        ShowDefaultPopup();
	}
	
	/// <summary>
	/// Refreshes listItem first so the check uses the current inventory. It returns false when the
	/// item is absent. For example, with a cost of 30, a premium request needs at least 300 and a
	/// single needs at least 30.
	/// </summary>
	bool CheckItem(GachaModel mod, bool isPremium)
	{
		UpdateItem();

		InventoryItemModel model = listItem.Get(mod.CostItemId);
		if (model == null)
		{
			return false;
		}

		int howManyRequest = 1;
		if (isPremium)
		{
			howManyRequest = 10;
		}

		if (model.Quantity >= mod.CostItemQty * howManyRequest)
		{
			return true;
		}

		return false;
	}

	public void ClosePopup()
	{
		anim.Play("Out");
	}

	/// <summary>
	/// The ticket path only opens the confirm popup. Otherwise it builds a request with the current
	/// typeOfGacha and rollCount and shows the loading indicator. The request is registered as
	/// important and then sent.
	/// </summary>
	void RollingGacha(bool isPremium, int rollCount, bool _isTicket = false)
    {
        if (_isTicket)
        {
            ShowPopupTicket();
        }
        else
        {
            UiManager.instance.ShowLoadingNetwork();

            NetworkRequest request = new NetworkRequest("g");
            GachaRequestModel model = new GachaRequestModel();
            model.GachaId = typeOfGacha;
            model.GachaRolls = rollCount;
            request.PutModel(model);

            // Shows the results and resets isRolling before DoTransaction applies the returned
            // transaction to the session.
            request.OnSuccess += (res) =>
            {
                TransactionModel models = (TransactionModel)res;
                SuccesRollingGacha(models, isPremium, rollCount);
                SessionManager.CurrentSession.DoTransaction(models);
            };

            request.OnFailure += (msg) =>
            {
                isRolling = false;
                UiManager.instance.OneOptionPopup(msg, GameData.Instance.UIContent.Get("txt_OK").Content);

                UiManager.instance.HideLoadingNetwork();
            };

            NetworkManager.instance.AssignImportantRequest(request);
            NetworkManager.Instance.SendRequest(request);
        }
    }
	
    /// <summary>
    /// On the diamond tab one extra roll is added to the premium display count. For example, 10
    /// rolls are shown as 11, which matches drawKeys[0]. A single roll uses the standard display
    /// with rollCount unchanged.
    /// </summary>
    void SuccesRollingGacha(TransactionModel model, bool isPremium, int rollCount)
    {
        UiManager.instance.HideLoadingNetwork();
        UiManager.instance.ShowUI("GachaResult");

        int extraRoll = isDiamond ? 1 : 0;

        if (isPremium)
        {
            GachaResult.instance.SetGemMonsterPremium(model, rollCount + extraRoll);
        }
        else
        {
            GachaResult.instance.SetGemMonsterStandart(model, rollCount);
        }

        UiManager.instance.SetCurrency();

        isRolling = false;

        SendAnalytic(rollCount, model);
    }

    /// <summary>
    /// Splits by gacha type. Premium reports the diamond and ticket balances captured before the
    /// roll, and common reports the coin balance. Both send the returned monster count and the
    /// inventory count minus one.
    /// </summary>
    void SendAnalytic(int rollCount, TransactionModel model)
    {
        string uid = SessionManager.CurrentSession.GetUserModel().UserID;

        int item = model.Inventory.Count - 1;

        if (typeOfGacha == GachaType.PREMIUM)
        {
          
            UIDSummonRoyal uid1 = new UIDSummonRoyal();
            uid1.uid = uid;
            uid1.quantity = rollCount;
            uid1.diamond = diamondBeforeGacha;
            uid1.ticket = summonTicketBeforeGacha;
            uid1.item = item;
            uid1.monster = model.Monster.Count;

            Analytic.Instance.Send(AnalyticType.summon_royal, uid1);
        }
        else if (typeOfGacha == GachaType.FREE)
        {
            UIDSummonCommon uid2 = new UIDSummonCommon();
            uid2.uid = uid;
            uid2.quantity = rollCount;
            uid2.coin = coinBeforeGacha;
            uid2.item = item;
            uid2.monster = model.Monster.Count;
            Analytic.Instance.Send(AnalyticType.summon_common, uid2);
        }
    }

	/// <summary>
	/// Switches the shared popup to the currency shortage layout, with the shop label on the
	/// confirm button.
	/// </summary>
	void ShowDefaultPopup()
	{
        GoldDiamondContainer.SetActive(true);
        ticketContainer.SetActive(false);
        textBottomDescription.gameObject.SetActive(true);
        textConfirm.text = texts[8];

    }

    /// <summary>
    /// Reuses gachaPopup as a ticket confirmation. The button now calls UsingSummonTicket, and the
    /// count is shown as owned over "/1". isRolling is cleared because nothing has been sent yet.
    /// </summary>
    void ShowPopupTicket()
    {
        isRolling = false;
        toShopButton.onClick.RemoveAllListeners();
        toShopButton.onClick.AddListener(UsingSummonTicket);
        GoldDiamondContainer.SetActive(false);
        ticketContainer.SetActive(true);
        gachaPopup.SetActive(true);
        textBottomDescription.gameObject.SetActive(false);
        textTopDescription.text = texts[6];
        textTicketCount.text = SessionManager.CurrentSession.GetInventory().Get("IT0037").Quantity.ToString() + "/1";
        textConfirm.text = texts[7];
    }

    /// <summary>
    /// Clears isTicket and sends a one-roll request without the ticket flag. typeOfGacha is still
    /// PREMIUM from ChangeState.
    /// </summary>
    void UsingSummonTicket()
    {

        gachaPopup.SetActive(false);
        isTicket = false;
        RollingGacha(false, 1);
    }

	/// <summary>
	/// Opens the shop, then picks the diamond or coin shop page from the current tab.
	/// </summary>
	public void ToShop()
	{
		gachaPopup.SetActive(false);
		UiManager.instance.OpenShopDirectly("GachaSummon");
		ShopManager.ShopType = isDiamond ? ShopIndex.DIAMOND : ShopIndex.COIN;
	}

    /// <summary>
    /// Moves the selected tab button up by distanceUp, after TopPos has lowered the previous one.
    /// </summary>
    public void Show(int index)
    {
        buttons[index].transform.localPosition = TopPos(index);
    }

    /// <summary>
    /// Lowers the previous tab, makes it interactable again and moves it to backContainer. The new
    /// tab becomes non-interactable in frontContainer. SetParent keeps world position by default,
    /// so localPosition is read after reparenting. With distanceUp 13.3, a local y of 0 becomes
    /// 13.3.
    /// </summary>
    Vector3 TopPos(int index)
    {
		if (indexBefore >= 0)
		{
			buttons[indexBefore].transform.localPosition = BottomPos(indexBefore);
			buttons[indexBefore].transform.SetParent(backContainer);
		}

        indexBefore = index;

        buttons[index].MyInteractable = false;
        buttons[index].transform.SetParent(frontContainer);
        Vector3 pos = buttons[index].transform.localPosition;

        return new Vector3(pos.x, pos.y + distanceUp, pos.z);
    }

    /// <summary>
    /// Makes the button interactable again and returns its local position moved down by distanceUp.
    /// </summary>
    Vector3 BottomPos(int index)
    {
        buttons[index].MyInteractable = true;
        Vector3 pos = buttons[index].transform.localPosition;
        return new Vector3(pos.x, pos.y - distanceUp, pos.z);
    }
}
