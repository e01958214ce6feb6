/*
 * Holds three bracket rounds loaded from serialized data, with eight, four and two battles, plus
 * indices that pick out placings. The serializer fills the rounds and the indices. FirstPlace and
 * SecondPlace index into the two-entry round, while ThirdPlace and ThirdPlaceBattle index into the
 * four-entry round. Each index is bounds-checked, so a negative or too-large value gives null
 * rather than throwing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public class TourneyBracketContainerModel {
    [SerializeField]
    private TourneyBracketModel[] b8;
    [SerializeField]
    private TourneyBracketModel[] b4;
    [SerializeField]
    private TourneyBracketModel[] b2;

    [SerializeField]
    private int f;
    [SerializeField]
    private int s;
    [SerializeField]
    private int t;
    [SerializeField]
    private int[] c;

    /// <summary>
    /// A negative f, such as -1, or one at or past b2.Length returns null.
    /// </summary>
    public TourneyBracketModel FirstPlace
    {
        get
        {
            if (f > -1 && f < b2.Length) {
                return b2[f];
            }
            return null;
        }
    }

    public TourneyBracketModel SecondPlace
    {
        get
        {
            if (s > -1 && s < b2.Length)
            {
                return b2[s];
            }
            return null;
        }
    }

    /// <summary>
    /// Indexes into b4 rather than b2, so third place is chosen from the semi-final round.
    /// </summary>
    public TourneyBracketModel ThirdPlace
    {
        get
        {
            if (t > -1 && t < b4.Length)
            {
                return b4[t];
            }
            return null;
        }
    }

    public TourneyBracketModel[] QuaterFinal
    {
        get
        {
            return b8;
        }
    }

    public TourneyBracketModel[] SemiFinal
    {
        get
        {
            return b4;
        }
    }

    public TourneyBracketModel[] Final
    {
        get
        {
            return b2;
        }
    }

    /// <summary>
    /// Builds a new list on every read, in round order: eight, then four, then two. AddRange throws
    /// if any round array is null.
    /// </summary>
    public List<TourneyBracketModel> AllTourneyBracket
    {
        get
        {
            List<TourneyBracketModel> items = new List<TourneyBracketModel>();
            items.AddRange(b8);
            items.AddRange(b4);
            items.AddRange(b2);
            return items;
        }
    }

    /// <summary>
    /// Fills the two slots in the order of c, skipping any entry that is not a valid index into b4.
    /// For example, c = [-1, 2] gives [b4[2], null]; slots that are not filled stay null.
    /// </summary>
    public TourneyBracketModel[] ThirdPlaceBattle
    {
        get
        {
            TourneyBracketModel[] battle = new TourneyBracketModel[2];
            int index = 0;
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] > -1 && c[i] < b4.Length)
                {
                    battle[index++] = b4[c[i]];
                }
            }
            return battle;
        }
    }
}
