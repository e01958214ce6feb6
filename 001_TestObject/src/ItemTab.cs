using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Item slot used for rewards and materials: the item icon with a quantity or a caller-made label
/// under it.
/// </summary>
public class ItemTab : MonoBehaviour
{
    public Image itemLogo;
    public InventoryItemModel invenModel = new InventoryItemModel();

    [SerializeField] private TextMeshProUGUI textQuantity;

    public void Set(ItemModel model, int quantity)
    {
        invenModel = new InventoryItemModel(model.ItemId, quantity);
        Show(model, QuantityText(quantity));
    }

    public void Set(InventoryItemModel model)
    {
        invenModel = model;
        Show(GameData.Instance.Items.Get(model.ItemId), QuantityText(model.Quantity));
    }

    /// <summary>
    /// The label is shown as given, e.g. an owned/needed count with colour tags.
    /// </summary>
    public void Set(ItemModel model, string text)
    {
        invenModel = new InventoryItemModel(model.ItemId, 0);
        Show(model, text);
    }

    /// <summary>
    /// Shows only the icon of the item; the quantity label is left as it is.
    /// </summary>
    public void SetID(string itemId)
    {
        invenModel.ItemId = itemId;
        itemLogo.sprite = SpriteManager.GetSprite(GameData.Instance.Items.Get(itemId).ResourceName);
    }

    private void Show(ItemModel model, string text)
    {
        itemLogo.sprite = SpriteManager.GetSprite(model.ResourceName);
        textQuantity.text = text;
    }

    /// <summary>
    /// A quantity of 0 means none was given (some reward lists omit it), so no number is shown.
    /// </summary>
    private string QuantityText(int quantity)
    {
        return quantity > 0 ? quantity.ToString() : string.Empty;
    }
}
