/*
 * Builds a shop request made of a shop id and a growing list of item requests, which is serialized
 * together with that id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ShopRequestModelList
{
    [SerializeField]
    private int i;

    public int ShopId
    {
        get
        {
            return this.i;
        }
        set
        {
            this.i = value;
        }
    }

    [SerializeField]
    private List<ShopRequestModel> l = new List<ShopRequestModel>();

    public void AddItem(ShopRequestModel item)
    {
        this.l.Add(item);
    }
}
