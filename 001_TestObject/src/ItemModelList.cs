/*
 * Item catalog collection with lookups by type and by ID. GetItemsOfType reads
 * GameData.Instance.Items rather than this instance, so its results depend on the global catalog.
 * GetItemWithID and GetTotalItem use this instance's own List.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemModelList : WithDictionary<ItemModel>
{
    #region Actions
    public List<ItemModel> GetItemsOfType(int itemTypeId)
    {
        List<ItemModel> li = new List<ItemModel>();

        if (itemTypeId == ItemType.TYPE_ALL)
        {
            // For TYPE_ALL the shared list itself is returned, not a copy, so adding to or
            // removing from the result changes the catalog.
            li = GameData.Instance.Items.List;
        }
        else if (itemTypeId == ItemType.TYPE_ITEM)
        {
            foreach (var item in GameData.Instance.Items.List)
            {
                // TYPE_ITEM is a group that gathers potions, keys, chests and tickets, in catalog
                // order.
                switch (item.ItemTypeId)
                {
                    case ItemType.TYPE_POTION:
                    case ItemType.TYPE_KEY:
                    case ItemType.TYPE_CHEST:
                    case ItemType.TYPE_TICKET:
                        li.Add(item);
                        break;
                }
            }
        }
        else
        {
            foreach (var item in GameData.Instance.Items.List)
            {
                var itemType = item.ItemTypeId;
                // Any other value keeps only exact type matches; an unknown value gives an empty
                // new list, not null.
                if (itemType == itemTypeId)
                {
                    li.Add(item);
                }
            }
        }

        return li;
    }
    #endregion

    #region IterationVar
    public ItemModel GetItemWithID(string id)
    {
        // Returns the first item whose ID matches.
        return List.Find(mod => mod.ItemId == id);
    }

    /// <summary>
    /// Gets the total item.
    /// </summary>
    /// <returns>The total item.</returns>
    public int GetTotalItem()
    {
        return List.Count;
    }
    #endregion
}
