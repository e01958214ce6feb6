/*
 * Read-only transaction result that deserialization fills: a list of monster boxes, a list of
 * inventory items, a separate list of override monster boxes, and a quantity.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class TransactionModel
{
    [SerializeField] protected List<BoxModel> m;
    [SerializeField] protected List<InventoryItemModel> i;
    [SerializeField] protected List<BoxModel> o;
    [SerializeField] protected int q;

    public List<BoxModel> Monster { get { return m; } }
    public List<InventoryItemModel> Inventory { get { return i; } }
    public List<BoxModel> OverrideMonster { get { return o; } }
    public int Quantity { get { return q; } }
}
