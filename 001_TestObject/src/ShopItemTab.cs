using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One ware of the shop list. Wares bought with real money (their ToId has a store SKU) show the
/// store price and open the store purchase; the rest show their coin or diamond price and open the
/// shop confirmation.
/// </summary>
public class ShopItemTab : MonoBehaviour
{
    [SerializeField] private Image itemLogo;
    [SerializeField] private Image currencyLogo;
    [SerializeField] private TextMeshProUGUI textName;
    [SerializeField] private TextMeshProUGUI textPrice;
    [SerializeField] private Button button;

    private ShopModelItem model;
    private bool isIap;

    private void Awake()
    {
        button.onClick.AddListener(Clicked);
    }

    /// <summary>
    /// packScale enlarges the icon of store packs. state false shows the ware but disables buying,
    /// as for a monthly pack that is still running.
    /// </summary>
    public void SetShopItem(ShopModelItem item, Vector3 packScale, bool state)
    {
        model = item;
        isIap = Config.ItemSKUs.ContainsKey(item.ToId);

        ItemModel itemModel = GameData.Instance.Items.GetItemWithID(item.ToId);
        itemLogo.sprite = SpriteManager.GetSprite(itemModel.ResourceName);
        itemLogo.transform.localScale = isIap ? packScale : Vector3.one;
        // A ware giving more than one shows the amount after the name, e.g. "Key x10".
        textName.text = item.ToQty > 1 ? itemModel.ItemName + " x" + item.ToQty : itemModel.ItemName;

        currencyLogo.gameObject.SetActive(!isIap);
        if (isIap)
        {
            IAPItem iapItem = Config.GetIAPItemWithID(item.ToId);
            textPrice.text = iapItem != null ? iapItem.price : string.Empty;
        }
        else
        {
            currencyLogo.sprite = SpriteManager.GetSprite(GameData.Instance.Items.GetItemWithID(item.FromId).ResourceName);
            textPrice.text = item.FromQty.ToString();
        }

        button.interactable = state;
    }

    public void Clicked()
    {
        if (isIap)
        {
            ShopManager.instance.BuyIAP(model);
        }
        else
        {
            ShopManager.instance.ShowConfirmation(model);
        }
    }

    public void DisableButton()
    {
        button.interactable = false;
    }

    /// <summary>
    /// Empty for a pooled tab that has not been given a ware yet.
    /// </summary>
    public string GetToId()
    {
        return model != null ? model.ToId : string.Empty;
    }
}
