/*
 * Holds a battle result in serialized form. BattleModelList carries the win flag, finish cause,
 * star count, battle id and a list of BattleModel entries, each pairing actor and target values.
 * FlipActorTarget on the list swaps actor and target in every entry and toggles the win flag, so
 * the result can be read from the other side.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class BattleModelList
{
    [SerializeField]
    private List<BattleModel> l;

    public BattleModelList()
    {
        l = new List<BattleModel>();
    }

    public List<BattleModel> List
    {
        get { return l; }
    }

    [SerializeField]
    private int q;
    [SerializeField]
    private int w;
    [SerializeField]
    private int r;
    /// <summary>
    /// IsActorWin tests only for 1, so ACTOR_LOSE (-1) and 0 both read as a loss.
    /// </summary>
    public static int WIN_BY_KNOCKOUT = 1;
    public static int WIN_BY_MONSTER_REMAINING = 2;
    public static int WIN_BY_HEALTH = 3;
    public static int ACTOR_WIN = 1;
    public static int ACTOR_LOSE = -1;

    /// <summary>
    /// BattleId stays -1 unless the serialized data supplies a value.
    /// </summary>
    [SerializeField]
    private long t = -1;

    /// <summary>
    /// The toggle turns 1 into 0 and any other value, including -1, into 1. Flipping twice from -1
    /// therefore ends at 0, not -1.
    /// </summary>
    public void FlipActorTarget()
    {
        foreach (BattleModel model in l)
        {
            model.FlipActorTarget();
        }

        q = q == 1 ? 0 : 1;
    }

    public bool IsActorWin
    {
        get { return q == 1; }
    }

    public int BattleFinishCause
    {
        get { return w; }
    }

    public int Stars
    {
        get { return r; }
    }

    public long BattleId
    {
        get { return t; }
    }
}

[System.Serializable]
public class BattleModel
{
    [SerializeField]
    private int q;
    [SerializeField]
    private int w;
    [SerializeField]
    private int e;
    [SerializeField]
    private int r;
    [SerializeField]
    private int a;
    [SerializeField]
    private int s;
    [SerializeField]
    private int d;
    [SerializeField]
    private int f;
    [SerializeField]
    private int u;
    [SerializeField]
    private int j;
    [SerializeField]
    private int t;
    [SerializeField]
    private int g;
    [SerializeField]
    private string h;
    [SerializeField]
    private string y;


    public int ActorAction {
        get { return q; }
    }

    public int TargetAction{
        get { return a; }
    }

    /// <summary>
    /// True only when the stored value is exactly 1, and the same holds for TargetFkCondition.
    /// </summary>
    public bool ActorFkCondition
    {
        get { return w == 1; }
    }

    public bool TargetFkCondition{
        get { return s == 1; }
    }  

    public int ActorHealth {
        get { return e; }
    }

    public int ActorDamage{
        get { return r; }
    }

    public int TargetHealth {
        get { return d; }
    }

    public int TargetDamage{
        get { return f; }
    }

    public int ActorSkill
    {
        get { return t; }
    }

    public int TargetSkill
    {
        get { return g; }
    }

    public int ActorElemental{
        get { return u; }
    }

    public int TargetElemental{
        get { return j; }
    }

    /// <summary>
    /// Swaps each actor field with its target counterpart, including the two buff strings.
    /// </summary>
    public void FlipActorTarget()
    {
        int action = q;
        q = a;
        a = action;

        int fkCondition = w;
        w = s;
        s = fkCondition;

        int health = e;
        e = d;
        d = health;

        int damage = r;
        r = f;
        f = damage;

        int skill = t;
        t = g;
        g = skill;

        int elemental = u;
        u = j;
        j = elemental;

        string buffs = y;
        y = h;
        h = buffs;
    }

    /// <summary>
    /// The buff string is split on '|' with empty pieces dropped, so "a||b|" gives two entries. A
    /// null string throws.
    /// </summary>
    public string[] ActorBuffs{
        get {
            return y.Split(new char[]{'|'}, System.StringSplitOptions.RemoveEmptyEntries);
        }
    }


    public string[] TargetBuffs
    {
        get
        {
            return h.Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
