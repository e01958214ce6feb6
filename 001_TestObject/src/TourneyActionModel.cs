/*
 * Builds a tourney request through write-only properties. Each setter turns its value into the
 * serialized field: enums become integers, and the formation array becomes one joined string.
 */
using System;
using UnityEngine;


[Serializable]
public class TourneyActionModel {
    [SerializeField]
    private int a;
    public TourneyAction Action {
        set { this.a = (int)value; }
    }

    [SerializeField]
    private string p;
    /// <summary>
    /// Joins the numbers with "X", so [3, 1, 4] becomes "3X1X4" and an empty array becomes an empty
    /// string; a null array throws.
    /// </summary>
    public int[] Formation {
        set {

            int count = value.Length;
            string str = string.Empty;

            for (int i = 0; i < count; i++)
            {
                str += value[i];

                // The separator is placed only between entries, so the result has no trailing "X".
                if (i < count - 1)
                    str += "X";
            }

            p = str;
        }
    }

    [SerializeField]
    private int b;
    public int BattleId {
        set { b = value; }
    }

    [SerializeField]
    private string u;
    public string RequestedUserIdForMatchModel
    {
        set { u = value; }
    }
}
