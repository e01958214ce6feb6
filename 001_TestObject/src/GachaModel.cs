/*
 * Gacha entry whose id is the integer q as text. The cost string has the form "itemId:quantity"
 * and is split again on every read.
 */
using UnityEngine;
using System;

[Serializable]
public class GachaModel : WithId
{
    [SerializeField]
    private int q;

    [SerializeField]
    private string w;

    [SerializeField]
    private string e;

    public GachaModel()
	{
	}

	public override string GetId()
	{
		return q.ToString();
	}

    public string GachaName
    {
        get
        {
            return w;
        }
    }

    public string CostItemId
    {
        get
        {
            return e.Split(':')[0];
        }
    }

    public int CostItemQty
    {
        get
        {
            // Example: "I001:5" gives CostItemId "I001" and CostItemQty 5; text without a colon
            // throws here.
            return Int32.Parse(e.Split(':')[1]);
        }
    }
}
