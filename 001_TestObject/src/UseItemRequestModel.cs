/*
 * Request holding an item id, how many to use and a box index, all settable so a caller can fill
 * it in field by field.
 */
using System;
using UnityEngine;

[Serializable]
public class UseItemRequestModel
{
    [SerializeField] protected string q;
    [SerializeField] protected int w;
    [SerializeField] protected int e;

    public string ItemId { get { return q; } set { q = value; } }
    public int QuantityToUse { get { return w; } set { w = value; } }
    public int BoxIndex { get { return e; } set { e = value; } }
}
