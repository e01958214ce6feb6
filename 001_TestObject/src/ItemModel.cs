/*
 * Holds one item definition in single-letter serialized fields and exposes them read-only; GetId
 * returns the ID and Clone makes a shallow memberwise copy.
 */
using System;
using UnityEngine;

[Serializable]
public class ItemModel: WithId, ICloneable
{
    [SerializeField]
    private string i;       //ItemID


    [SerializeField]
    private string n;       //Item's name


    [SerializeField]
    private int t;          //Item's type ID


    [SerializeField]
    private string d;       //Item description 


    [SerializeField]
    private string r;       //Resource name (i.e. image resource name)


    [SerializeField]
    private int q;          //Useable


    [SerializeField]
    private int w;          //Sellable


    [SerializeField]
    private int a;          //Maximum Quantity

    //PROPERTIES
    public string ItemId { get { return i; } }

    public string ItemName { get{ return n; } }

    public int ItemTypeId { get{ return t; } }

    public string ItemDescription { get{ return d; } }

    public string ResourceName { get{ return r; } }

    public override string GetId() {
        return i;
    }

    public object Clone() {
        return this.MemberwiseClone();
    }

    /// <summary>
    /// Type 3 gives 8; C# uses only the low five bits of the shift count, so type 32 gives 1.
    /// </summary>
    public int ItemTypeIdBit { get { return 1 << ItemTypeId; } }

    /// <summary>
    /// Only exactly 1 reads as true.
    /// </summary>
    public bool Useable { get{ return q == 1; } }
    public bool Sellable { get{ return w == 1; } }
    public int MaxQuantity { get { return a; } } 
}
