/*
 * Trade cost entries keyed by grade, each packing an item id and a cost into one string w in the
 * form "item;cost".
 */
using System;
using UnityEngine;

[Serializable]
public class TradeCostModelist : WithDictionary<TradeCostModel>
{
}

[Serializable]
public class TradeCostModel : WithId
{
    [SerializeField] protected int q;
    [SerializeField] protected string w;

    public int Grade { get { return q; } }
    public string ItemId { get { return w.Split(';')[0]; } }
    /// <summary>
    /// Splits w again on each read, e.g. "gem;50" gives cost 50; a missing second part or a
    /// non-numeric cost throws.
    /// </summary>
    public int Cost { get { return int.Parse(w.Split(';')[1]); } }

    public override string GetId()
    {
        return q.ToString();
    }
}
