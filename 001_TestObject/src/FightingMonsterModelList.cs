/*
 * Holds monster models in field l and can project them to an array of their monster IDs, in list
 * order.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class FightingMonsterModelList
{
    public List<FightingMonsterModel> l;

    public string[] GetMonsterList()
    {
        // An empty list gives an empty array; a null l throws.
        string[] monsters = new string[l.Count];
        for (int i = 0; i < l.Count; i++)
        {
            monsters[i] = l[i].MonsterId;
        }
        return monsters;
    }
}
