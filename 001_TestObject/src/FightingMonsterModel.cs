/*
 * Copies a FightingMonster's fields into single-letter serialized fields and exposes them only
 * through getters, so this type offers no way to change them after construction. Skills splits the
 * stored skill string on commas the first time it is read and then reuses the array.
 */
using System;
using UnityEngine;

[Serializable]
public class FightingMonsterModel
{
	[SerializeField]
	private string i;
	[SerializeField]
	private int e;
	[SerializeField]
	private int h;
	[SerializeField]
	private string k;
	[SerializeField]
	private int a;
	[SerializeField]
	private int d;
	[SerializeField]
	private int s;
	[SerializeField]
	private int c;
	[SerializeField]
	private int o;
	[SerializeField]
	private int t;

	/// <summary>
	/// Private and without SerializeField, so Unity does not serialize it; it starts null and is
	/// built on the first Skills read.
	/// </summary>
	private string[] skills;

	public FightingMonsterModel(FightingMonster monster)
	{
		i = monster.monsterId;
		e = monster.elementId;
		h = monster.hp;
		k = monster.skills;
		a = monster.attack;
		d = monster.defense;
		s = monster.speed;
		c = monster.critical;
		o = monster.dodge;
		t = monster.hit;
	}

	public string MonsterId
	{
		get {
			return i;
		}
	}

	public int ElementId
	{
		get {
			return e;
		}
	}

	public int HP
	{
		get {
			return h;
		}
	}

	public string[] Skills
	{
		get {
			if (skills == null) {
				// The default skill text "SK0001:1" has no comma, so this gives a one-element
				// array holding "SK0001:1"; colons are not split here.
				skills = k.Split(',');
			}
			return skills;
		}
	}

	public int Attack
	{
		get {
			return a;
		}
	}

	public int Defense
	{
		get {
			return d;
		}
	}

	public int Speed
	{
		get {
			return s;
		}
	}

	public int Critical
	{
		get {
			return c;
		}
	}

	public int Dodge
	{
		get {
			return o;
		}
	}

	public int Hit
	{
		get {
			return t;
		}
	}
}
