/*
 * Serializable record of one monster's combat stats, held in public fields. The full constructor
 * takes every stat but forces elementId to 0. The parameterless constructor fills in a fixed
 * default monster.
 */
using System;
using UnityEngine;

[Serializable]
public class FightingMonster
{
	[SerializeField]
	public string monsterId;
	[SerializeField]
	public int elementId;
	[SerializeField]
	public int hp;
	[SerializeField]
	public string skills;
	[SerializeField]
	public int attack;
	[SerializeField]
	public int defense;
	[SerializeField]
	public int speed;
	[SerializeField]
	public int critical;
	[SerializeField]
	public int dodge;
	[SerializeField]
	public int hit;

	/// <summary>
	/// The skill string comes last in the argument list, after hit, unlike the field order. Element
	/// is not a parameter and always starts at 0.
	/// </summary>
	public FightingMonster(string id, int health, int atk, int def, int spd, int cri, int dod, int _hit, string skill)
	{
		monsterId = id;
		elementId = 0;
		hp = health;
		skills = skill;
		attack = atk;
		defense = def;
		speed = spd;
		critical = cri;
		dodge = dod;
		hit = _hit;
	}

	public FightingMonster()
	{
		monsterId = "M00001";
		elementId = 1;
		hp = 1000;
		skills = "SK0001:1";
		attack = 100;
		defense = 100;
		speed = 100;
		critical = 100;
		dodge = 6;
		hit = 300;
	}
}
