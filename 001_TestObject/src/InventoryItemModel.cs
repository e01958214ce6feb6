/*
 * Inventory entry pairing an item ID with a quantity; name, type and description come from looking
 * the ID up in GameData.Instance.Items. The default constructor sets the ID to empty rather than
 * null. Clone gives a memberwise copy, and with only a string and an int there is nothing shared
 * to mutate.
 */
using System;
using UnityEngine;

/// <summary>
/// Model for inventory item.
/// </summary>
[Serializable]
public class InventoryItemModel : WithId, ICloneable
{
    #region DataPiece
    [SerializeField]
    private string i;

    [SerializeField]
    private int q;
    #endregion

    public InventoryItemModel(string itemID, int quantity)
    {
        i = itemID;
        q = quantity;
    }

    public InventoryItemModel()
    {
        i = String.Empty;
    }

    #region Getter
    /// <summary>
    /// Gets the item identifier.
    /// </summary>
    /// <value>The item identifier.</value>
    public string ItemId
    {
        get
        {
            return i;
        }
        set
        {
            i = value;
        }
    }

    /// <summary>
    /// Gets the quantity.
    /// </summary>
    /// <value>The quantity.</value>
    public int Quantity
    {
        get
        {
            return q;
        }
        set
        {
            q = value;
        }
    }
	
	public override string GetId()
	{
		return i;
	}

    /// <summary>
    /// Clone this instance.
    /// </summary>
    public object Clone()
    {
        return MemberwiseClone();
    }

    public string GetName()
    {
        // Each of these four runs its own Find over the whole item list, matching ItemId by value;
        // callers needing several fields can call GetItemModel once instead.
        return GameData.Instance.Items.List.Find(mod => mod.ItemId == ItemId).ItemName;
    }
    /// <summary>
    /// This int-returning GetType hides object.GetType, so calls through an object-typed reference
    /// still reach the runtime type method.
    /// </summary>
    public int GetType()
    {
        return GameData.Instance.Items.List.Find(mod => mod.ItemId == ItemId).ItemTypeId;
    }
    public string GetDescription()
    {
        return GameData.Instance.Items.List.Find(mod => mod.ItemId == ItemId).ItemDescription;
    }
    public ItemModel GetItemModel()
    {
        return GameData.Instance.Items.List.Find(mod => mod.ItemId == ItemId);
    }
    #endregion
}
