/*
 * Serializable request entry holding an item index and a quantity, stored in j and q and read and
 * written through the Index and Quantity properties.
 */
using System;
using UnityEngine;

[Serializable]
public class ShopRequestModel
{
    [SerializeField]
    private int j;
    
    public int Index
    {
        get
        {
            return this.j;
        }
        set
        {
            this.j = value;
        }
    }

    [SerializeField]
    private int q;

    public int Quantity
    {
        get
        {
            return this.q;
        }
        set
        {
            this.q = value;
        }
    }
}
