/*
 * Holds the serialized shop items and gives each item its position in the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ShopModelItemList
{
    [SerializeField]
    private List<ShopModelItem> l;

    public List<ShopModelItem> List
    {
        get
        {
            return this.l;
        }
    }

    public void SetItemIndex()
    {
        // i caches the count and j walks from 0 to it, so three items get index 0, 1 and 2.
        for (int i = l.Count, j = 0; j < i; j++)
        {
            l[j].index = j;
        }
    }

    /// <summary>
    /// This count comes from the same list as List, so it throws if that list is null.
    /// </summary>
    public int GetTotalItem()
    {
        return this.List.Count;
    }
}
