/*
 * Daily login rewards. The list holds entries with an index, a prize item id and a quantity, and
 * each entry's GetId reports its index, so ids follow whatever Index holds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class DailyLoginModelList : WithDictionary<DailyLoginModel>
{
    /// <summary>
    /// Overwrites each entry's Index with its list position, starting at 0 and replacing any
    /// serialized value.
    /// </summary>
    public void SetIndexesAsID()
    {
        for (int i = 0; i < List.Count; i++)
        {
            List[i].Index = i;
        }
    }

    /// <summary>
    /// Returns the first entry whose Index equals i.
    /// </summary>
    public DailyLoginModel GetDailyLoginModel( int i )
    {
        return List.Find(dailyLogin => dailyLogin.Index == i);
    }
}

[Serializable]
public class DailyLoginModel : WithId
{
    [SerializeField]
    private int i;

    public int Index
    {
        get { return i; }
        set { i = value; }
    }

    [SerializeField]
    private string q;

    public string ItemPrizeID
    {
        get
        {
            return q;
        }
    }

    [SerializeField]
    private int w;

    public int ItemQuantity
    {
        get
        {
            return w;
        }
    }

    public override string GetId()
    {
        return i.ToString();

    }
}
