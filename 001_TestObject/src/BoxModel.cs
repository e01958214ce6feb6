/*
 * Owned monsters. MonsterBox is a keyed collection of BoxModel entries, each linking a box id to a
 * monster id, experience, skills and an evolution history. Model and SkillDescription look their
 * definitions up in GameData on every read instead of storing them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class MonsterBox: WithDictionary<BoxModel>
{
	/// <summary>
	/// Returns every entry holding the given monster id. Equals is called on each entry's
	/// MonsterId, so an entry with a null id throws.
	/// </summary>
	public  List<BoxModel> GetAllMonsterWithId( string moId )
	{
		return List.FindAll (item => item.MonsterId.Equals(moId));
	}
}

[Serializable]
public class BoxModel : WithId
{

	[SerializeField]
	private int i;

	public int BoxId{
		set{ i = value; }
		get{ return i;}
	}

	[SerializeField]
	private string m;

	public string MonsterId{
		set{ m = value; }
		get{ return m;}
	}

	[SerializeField]
	private int e;

	public int Experience{
		set{ e = value; }
		get{ return e;}
	}

	[SerializeField]
	private List<MonsterSkill> s;

	public List<MonsterSkill> MonsterSkills{
		set{ s = value; }
		get{ return s;}
	}

    [SerializeField]
    private string h;
    /// <summary>
    /// The stored comma-separated text is split with empty pieces dropped, so "a,,b" gives two
    /// entries. A null field gives an empty array.
    /// </summary>
    public string[] EvolutionHistory
    {
        get
        {
            if (h != null)
            {
                return h.Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
            }

            return new string[0];
        }
    }

	/// <summary>
	/// Keyed by BoxId.
	/// </summary>
	public override string GetId ()
	{
		return i.ToString ();
	}

	public MonsterModel Model
	{
		get
		{
			return GameData.Instance.Monsters.Get( m );
		}
	}
}
	
[Serializable]
public class MonsterSkill
{
	[SerializeField]
	private string i;

	public string SkillId{
		set{ i = value; }
		get{ return i;}
	}

	[SerializeField]
	private int l;

	public int SkillLevel{
		set{ l = value; }
		get{ return l;}
	}

    [SerializeField]
    private int q;
    /// <summary>
    /// Any nonzero stored value reads as locked. Setting stores 1 or 0.
    /// </summary>
    public bool IsLocked
    {
        get { return q != 0; }
        set { q = (value == true) ? 1 : 0; }
    }

	/// <summary>
	/// Formats the description with the parameter for the current level. Levels count from 1, so
	/// level 1 uses Param[0], and level 0 gives index -1 and throws.
	/// </summary>
	public string SkillDescription
	{
		get
		{
			SkillModel skillData = GameData.Instance.Skills.Get( i );
			return Util.GetFormattedString(skillData.SkillDescription, skillData.Param[l - 1]);
		}
	}

	public SkillModel Model
	{
		get { return GameData.Instance.Skills.Get(i); }
	}
}
