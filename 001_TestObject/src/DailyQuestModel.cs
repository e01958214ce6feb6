/*
 * Daily quests. The list can renumber its entries by position, and each entry holds a title, a
 * description and a reward string that is parsed again on every read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DailyQuestModelList : WithDictionary<DailyQuestModel>
{
    /// <summary>
    /// Same renumbering as the daily login list: each Index becomes its list position, starting at
    /// 0.
    /// </summary>
    public void SetIndexesAsID()
    {
        for (int i = 0; i < List.Count; i++)
        {
            List[i].Index = i;
        }
    }
    
}

[Serializable]
public class DailyQuestModel : WithId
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

    public string Title
    {
        get { return q; }
    }


    [SerializeField]
    private string w;

    public string Description
    {
        get { return w; }
    }


    [SerializeField]
    private string e;

    /// <summary>
    /// The reward is stored as "item;quantity", so "x;5" gives item x. ItemQuantity parses the
    /// second part and throws when it is missing or not a number.
    /// </summary>
    public string ItemPrizeID
    {
        get {
            string[] arr = e.Split(';');
            return arr[0];
        }
    }

    public int ItemQuantity
    {
        get
        {
            string[] arr = e.Split(';');
            return int.Parse(arr[1]);
        }
    }

    public override string GetId()
    {
        return i.ToString();
       
    }
}
