/*
 * Bracket entry whose short fields hold a player's id, name, avatar, PVP points and monster ids,
 * all read-only, so values come only from deserialized data.
 */
using System;
using UnityEngine;

[Serializable]
public class TourneyBracketModel
{
    [SerializeField] string i;
    [SerializeField] string n;
    [SerializeField] string e;
    [SerializeField] int w;
    [SerializeField] string[] m;

    public string UserId { get { return i; } }
    public string UserName { get { return n; } }
    public string Avatar { get { return e; } }
    public int PVPPoint { get { return w; } }
    public string[] MonsterIds { get { return m; } }
}
