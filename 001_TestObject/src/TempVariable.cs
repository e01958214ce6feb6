/*
 * Stores monster records as parallel lists, one list per attribute, where the same index across
 * all lists describes one monster. Clear must run first, since it creates the lists that the Add
 * methods append to. Callers push each attribute through its Add method in the same order, then
 * read values back by index. Text in the resource or icon name list can be rewritten in bulk with
 * check.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A single instance is exposed through the static instance field once Start has run.
/// </summary>
public class TempVariable : MonoBehaviour {


    public static TempVariable instance;

    List<string> MonsterId;

    [HideInInspector]
    public string[] arrMonster;


    [SerializeField]
    List<string> IconName;

    [HideInInspector]
    public int IconIdx;

    /// <summary>
    /// Static, so every TempVariable shares this list, and Clear on any instance resets it for all
    /// of them.
    /// </summary>
    static List<int> MonsterGrade;

    List<string> MonsterName;

    List<string> EvolutionJson;

    [SerializeField]
    List<string> ResourceName;

    List<int> Health;

    List<int> Element;

    List<int> Hit;

    List<int> Critical;

    List<int> Dodge;

    List<int> Speed;

    List<int> Attack;

    List<int> Defense;

    List<int> RoleId;

    public string corr, replaceCorr;

    public Choose cd;

    public enum Choose {
        resourceName,
        iconName
    }
    #region 게터 함수
    public string id(int index)
    {
        return MonsterId[index];
    }

    public void GetIcon(string icon)
    {
        IconName.Add(icon);
    }

    /// <summary>
    /// Reads the icon at IconIdx; an index outside IconName's count throws.
    /// </summary>
    public string Icon
    {
        get { return IconName[IconIdx]; }
    }

    public int Grade(int index)
    {
        return MonsterGrade[index];
    }

    public string monstername(int index)
    {
        return MonsterName[index];
    }

    public string Evolve(int index)
    {
        return EvolutionJson[index];
    }   

    public string Resource(int index)
    {
        return ResourceName[index];
    }
    public int Healths(int index)
    {
        return Health[index];
    }

    public int Elements(int index)
    {
        return Element[index];
    }

    public int hits(int index)
    {
        return Hit[index];
    }

    public int critical(int index)
    {
        return Critical[index];
    }

    public int dodge(int index)
    {
        return Dodge[index];
    }

    public int speed(int index)
    {
        return Speed[index];
    }

    public int attack(int index)
    {
        return Attack[index];
    }

    public int defense(int index)
    {
        return Defense[index];
    }
        
    public int roleId(int index)
    {
        return RoleId[index];
    }
    #endregion

    #region 게터

    /// <summary>
    /// Rebuilds arrMonster from the whole ID list on every call, so after adding "a" and then "b"
    /// it holds both IDs.
    /// </summary>
    public void GetMonsterID(string ids) {
        MonsterId.Add(ids);
        arrMonster = UtilStatic.ToArray(MonsterId);
    }   

    public void GetMonsterName(string names)
    {
        MonsterName.Add(names);
    }

    public void GetEvolve(string names)
    {
        EvolutionJson.Add(names);
    }

    public void GetResource(string names)
    {
        ResourceName.Add(names);
    }
    public void GetHealth(int healths)
    {
        Health.Add(healths);
    }

    public void GetGrade(int index) {
        MonsterGrade.Add(index);
    }

    public void GetHit(int hit)
    {
        Hit.Add(hit);
    }

    public void GetAttack(int hit)
    {
        Attack.Add(hit);
    }

    public void GetSpeed(int speed)
    {
        Speed.Add(speed);
    }

    public void GetCritical(int duration)
    {
        Critical.Add(duration);
    }

    public void GetDodge(int duration)
    {
        Dodge.Add(duration);
    }

    public void GetElement(int idx)
    {
        Element.Add(idx);
    }

    public void GetDefense(int idx)
    {
        Defense.Add(idx);
    }

    public void GetRoleID(int index)
    {
        RoleId.Add(index);
    }
    #endregion
    // Use this for initialization
    void Start () {
        // FindObjectOfType returns the first active TempVariable found, which may not be this
        // component if several exist.
        instance = FindObjectOfType<TempVariable>();
    }

    /// <summary>
    /// Replaces every list with a new empty one, including the serialized IconName and
    /// ResourceName, which drops any values set in the Inspector.
    /// </summary>
    public void Clear()
    {
        MonsterId = new List<string>();
        MonsterGrade = new List<int>();
        Element = new List<int>();
        IconName = new List<string>();
        MonsterName = new List<string>();
        Hit = new List<int>();
        Health = new List<int>();
        Attack = new List<int>();
        Defense = new List<int>();
        Speed = new List<int>();
        Critical = new List<int>();
        Dodge = new List<int>();
        EvolutionJson = new List<string>();
        ResourceName = new List<string>();
        RoleId = new List<int>();
    }

    /// <summary>
    /// Applies the corr to replaceCorr text substitution to whichever list cd selects.
    /// </summary>
    public void check() {
        SwitchCorr();
    }

    void SwitchCorr() {
        switch (cd) {
            case Choose.resourceName:
                // ReB refers to the same list as ResourceName, so both writes change the same
                // entries. With corr "_old" and replaceCorr "_new", "slime_old" becomes
                // "slime_new". A null corr throws ArgumentNullException, and an empty corr throws
                // ArgumentException.
                List<string> ReB = ResourceName;
                for (int i = 0; i < ResourceName.Count; i++)
                {
                    ReB[i] = ResourceName[i].Replace(corr, replaceCorr);
                    ResourceName[i] = ReB[i];
                }
                break;
            case Choose.iconName:                
                // Same in-place replacement as the resource branch, applied to IconName.
                List<string> IcB = IconName;
                for (int i = 0; i < IconName.Count; i++)
                {
                    IcB[i] = IconName[i].Replace(corr, replaceCorr);
                    IconName[i] = IcB[i];
                }
                break;
        }
    }
	
}
