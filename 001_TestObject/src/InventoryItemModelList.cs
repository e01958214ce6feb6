/*
 * Keeps a list of item quantities keyed by item ID string. Repeated adds merge into one entry, and
 * an entry is dropped once its quantity falls to zero or below. ModifyValue sends signed changes
 * to AddItem or RemoveItem, while MaxCapDelta and IsTransactionValid check amounts against a fixed
 * ceiling of 9999. GetItemsOfType filters by integer type ID, but it reads the current session's
 * inventory rather than this instance's List.
 */
using System;
using System.Collections.Generic;
using System.Linq;

[Serializable]
public class InventoryItemModelList: WithDictionary<InventoryItemModel>
{
    public InventoryItemModelList (): base()
    {
    }

    /// <summary>
    /// An existing entry takes in sum, so repeated adds of one ID here never create a second entry;
    /// a new ID starts with sum as its quantity.
    /// </summary>
    public void AddItem(string itemID, int sum)
    {
        InventoryItemModel InventoryItem = List.Find(mod => mod.ItemId == itemID);
        if (InventoryItem != null)
        {
            InventoryItem.Quantity += sum;
        }
        else
        {
            List.Add(new InventoryItemModel(itemID, sum));
        }
    }

    /// <summary>
    /// sum is added, not subtracted, so callers pass a negative amount: quantity 5 with sum -7
    /// gives -2 and the entry is removed. Unknown IDs are ignored.
    /// </summary>
    public void RemoveItem(string itemId, int sum)
    {
        InventoryItemModel item = List.Find(s => s.ItemId == itemId);

        if (item == null)
            return;
        item.Quantity += sum;

        if (item.Quantity <= 0)
            List.Remove(item);
    }

    public void ModifyValue(string itemId, int q)
    {
        // A zero change does nothing, and a negative q goes to RemoveItem unchanged.
        if (q > 0)
            AddItem(itemId, q);
        else if (q < 0)
            RemoveItem(itemId, q);
    }
    public List<InventoryItemModel> GetItemsOfType (int itemTypeId)
    {
        List<InventoryItemModel> result = new List<InventoryItemModel>();
        // Every type except currency is kept.
        if (itemTypeId == ItemType.TYPE_ALL) { //All items except type 3
            foreach (InventoryItemModel ii in SessionManager.CurrentSession.GetInventory ().List) {
				int t = ii.GetType();
				if(t != ItemType.TYPE_CURRENCY) { 
					result.Add (ii);
				}
			}
		} else if (itemTypeId == ItemType.TYPE_ITEM) { //Return all use items
			foreach (InventoryItemModel ii in SessionManager.CurrentSession.GetInventory ().List) {
				int t = ii.GetType();
				switch (t) {
					case ItemType.TYPE_POTION:
					case ItemType.TYPE_KEY:
					case ItemType.TYPE_CHEST:
					case ItemType.TYPE_TICKET:
					case ItemType.TYPE_BOX:
					case ItemType.TYPE_STAMINA_POTION:
					case ItemType.TYPE_CARD:
						result.Add (ii);
						break;
				}
			}
        } else { //Return specific items only
			foreach (InventoryItemModel ii in SessionManager.CurrentSession.GetInventory ().List){
				// A one-element list, so this is an equality test against itemTypeId.
				List<int> itemTypeChoice = new List<int>(){itemTypeId};
				int t = ii.GetType();
				if(itemTypeChoice.Contains(t)) {
                    result.Add (ii);
                }
			}
		}

        return result;
    }

    public int MaxCapDelta(string itemID)
    {
        InventoryItemModel InventoryItem = List.Find(mod => mod.ItemId == itemID);
        if (InventoryItem == null)
        {
            return 9999;
        }
        return 9999 - InventoryItem.Quantity;
    }

    /// <summary>
    /// The limit is strict: 9990 held plus 8 passes, but plus 9 reaches 9999 and fails.
    /// </summary>
    public bool IsTransactionValid(string itemID, int quantity)
    {
        InventoryItemModel InventoryItem = List.Find(mod => mod.ItemId == itemID);
        if (InventoryItem == null)
        {
            return quantity < 9999;
        }
        return InventoryItem.Quantity + quantity < 9999;

    }
    
    /// <summary>
    /// Returns -1 when the ID is absent, as List.FindIndex does.
    /// </summary>
    public int GetIndex(string itemID)
    {
        return List.FindIndex(x => x.ItemId == itemID);
    }

    public override string ToString()
    {
        string r = string.Empty;
        // Entries come out in list order as "name : quantity", each followed by a space.
        List.ForEach(item => r += GameData.Instance.Items.Get(item.ItemId).ItemName + " : " + item.Quantity + " ");
        return r;
    }
}
