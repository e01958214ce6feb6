/*
 * Declares a keyed list of PVP point entries along with the entry type. Each entry carries a point
 * range from min to max, plus a title, an icon name and a monster type string, all filled by the
 * serializer and exposed read-only.
 */
using System;
using UnityEngine;

/// <summary>
/// Adds nothing to its base class and only fixes the element type to PvpPointModel.
/// </summary>
[Serializable]
public class PvpPointModelList : WithDictionary<PvpPointModel>
{
}

[Serializable]
public class PvpPointModel : WithId
{
    [SerializeField]
    private int min;
    [SerializeField]
    private int max;
    [SerializeField]
    private string t;
    [SerializeField]
    private string i;
    [SerializeField]
    private string m;

    public string Title
    {
        get
        {
            return t;
        }
    }

    public string IconName
    {
        get
        {
            return i;
        }
    }

    public string MonsterType
    {
        get
        {
            return m;
        }
    }

    public int MinPoint
    {
        get
        {
            return min;
        }
    }

    public int MaxPoint
    {
        get
        {
            return max;
        }
    }

    /// <summary>
    /// The key is the range's lower bound, so two entries with the same min produce the same id.
    /// </summary>
    public override string GetId()
    {
        return min.ToString();
    }
}
