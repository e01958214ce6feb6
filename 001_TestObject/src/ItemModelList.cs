using UnityEngine;
using System.Collections.Generic;

public class ItemModelList : WithDictionary<ItemModel>
{
    #region Actions
    public List<ItemModel> GetItemsOfType(int itemTypeId)
    {
        List<ItemModel> li = new List<ItemModel>();

        // -1 returns the catalogue list itself, not a copy, so changing the result changes the
        // catalogue.
        if (itemTypeId == -1)
        {
            li = GameData.Instance.Items.List;
        }
        else if (itemTypeId == 99)
        {
            foreach (var item in GameData.Instance.Items.List)
            {
                switch (item.ItemTypeId)
                {
                    case 1:
                    case 4:
                    case 5:
                    case 6:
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
