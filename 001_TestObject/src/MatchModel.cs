using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A PvP opponent as the server sends it (match, friend and tournament replies, and each team of a
/// battle history): name, avatar, rating points and the fighting team. Keys follow UserModel
/// (n name, b avatar, u PvP points).
/// </summary>
[Serializable]
public class MatchModel
{
    [SerializeField]
    private string n;
    [SerializeField]
    private string b;
    [SerializeField]
    private int u;
    [SerializeField]
    private List<FightingMonsterModel> m = new List<FightingMonsterModel>();

    public MatchModel()
    {
    }

    /// <summary>
    /// Copies the fields; the team list is a new list holding the same monster entries.
    /// </summary>
    public MatchModel(MatchModel other)
    {
        n = other.n;
        b = other.b;
        u = other.u;
        m = other.m != null ? new List<FightingMonsterModel>(other.m) : new List<FightingMonsterModel>();
    }

    public string UserName { get { return n; } }

    public string Avatar { get { return b; } }

    public int PVPPoint { get { return u; } }

    public List<FightingMonsterModel> Monsters { get { return m; } }
}
