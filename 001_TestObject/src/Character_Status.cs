/*
 * Holds one combatant's stats. UpdateStatus loads them from TempVariable.instance at the slot
 * given by index, and paired methods read or overwrite each stat; the get-prefixed methods assign
 * rather than read. Start sets the static instance to this component, so the last one started
 * wins. It then loads the stats and copies hit into tempHit, so NormalizeHit can undo later
 * changes made through getDamage or getHit. UpdateStatusValidP and UpdateStatusValidE restore
 * health from BattleMaster's per-side arrays, and fall back to the loaded base health.
 */
using UnityEngine;

public class Character_Status : MonoBehaviour
{
    [SerializeField] string ID;
    string Name;
    [SerializeField] int health;
    [SerializeField] int Element;
    [SerializeField] string elementsNames;
    [SerializeField] int defense;
    [SerializeField] int speed;
    [SerializeField] int hit;
    [SerializeField] public int critical;
    [SerializeField] public int dodge;
    [SerializeField] int RoleId;
    [SerializeField] int monsterGrade;

    public int index;
    public int idxUpdate;

    [Header("To Normal")]
    int tempHit;
    public static Character_Status instance;

    public string _ID()
    {
        return ID;
    }

    public string named
    {
        get { return Name; } 
    }
    public int _health()
    {
        return health;
    }

    public int setHealth(int hlth)
    {
        return health = hlth;
    }

    /// <summary>
    /// Subtracts and returns the new total, e.g. health 100 and hlth 30 give 70, while getHealth
    /// adds instead.
    /// </summary>
    public int HealthForUI(int hlth)
    {
        return health = health - hlth;
    }

    public int getHealth(int hlt)
    {
        return health += hlt;
    }

    public int iElements
    {
        get { return this.Element; } 
    }

    public string eName
    {
        get { return GameData.Instance.Elements.GetName(this.Element); }
    }

    public string Elements()
    {
        return elementsNames;
    }

    /// <summary>
    /// Overwrites hit, not health, so a later NormalizeHit also undoes this.
    /// </summary>
    public int getDamage(int dmg)
    {
        return hit = dmg;
    }

    public int _defense()
    {
        return defense;
    }

    public int getDefense(int df)
    {
        return defense = df;
    }

    public int _speed()
    {
        return speed;
    }
    public int getSpeed(int sp)
    {
        return speed = sp;
    }

    public int _hit()
    {
        return hit;
    }

    public int getHit(int ht)
    {
        return hit = ht;
    }

    public int _critical()
    {
        return critical;
    }

    public int getCritical(int ct)
    {
        return critical = ct;
    }

    public int _dodge()
    {
        return dodge;
    }

    public int getDodge(int dg)
    {
        return dodge = dg;
    }

    public int _RoleId()
    {
        return RoleId;
    }

    public int getRoleId(int role)
    {
        return RoleId = role;
    }
    int MonsterGrade(int index)
    {
        return monsterGrade = index;
    }

    public int _monsterGrade
    {
        get { return monsterGrade; }
    }

    void Start()
    {
        instance = this;
        UpdateStatus();
        // The copy is taken after UpdateStatus, so the baseline that NormalizeHit restores is the
        // loaded hit value, not the inspector value.
        tempHit = hit;
    }
    public void UpdateStatus()
    {
        // With no TempVariable instance, every field keeps its serialized inspector value.
        if (TempVariable.instance)
        {
            ID = TempVariable.instance.id(index);
            Name = TempVariable.instance.monstername(index);
            health = TempVariable.instance.Healths(index);
            hit = TempVariable.instance.hits(index);
            speed = TempVariable.instance.speed(index);
            critical = TempVariable.instance.critical(index);
            dodge = TempVariable.instance.dodge(index);
            RoleId = TempVariable.instance.roleId(index);
            Element = TempVariable.instance.Elements(index);
            defense = TempVariable.instance.defense(index);
            dodge = TempVariable.instance.dodge(index);
            monsterGrade = TempVariable.instance.Grade(index);
            // Runs after Element is assigned, so the name lookup uses the freshly loaded element.
            elementsNames = eName;
        }
    }

    /// <summary>
    /// Takes the player's saved battle health at slot idx. A value of zero or below, or any
    /// exception such as a missing array or an index out of range, falls back to the base health at
    /// index, which may be a different slot from idx.
    /// </summary>
    public void UpdateStatusValidP(int idx)
    {
        try
        {
            health = BattleMaster.GetMaster().tempHealthPlayer[idx];
            if(health <= 0)
            {
                health = TempVariable.instance.Healths(index);
            }
        }
        catch
        {
            health = TempVariable.instance.Healths(index);
        }
    }

    /// <summary>
    /// Same rule as the player version but reads the enemy array: a non-positive value or any
    /// exception restores the base health at index.
    /// </summary>
    public void UpdateStatusValidE(int idx)
    {
        try
        {
            health = BattleMaster.GetMaster().tempHealthEnemy[idx];
            if (health <= 0)
            {
                health = TempVariable.instance.Healths(index);
            }
        }
        catch
        {
            health = TempVariable.instance.Healths(index);
        }
    }
    public void NormalizeHit()
    {
        hit = tempHit;
    }
}
