using UnityEngine;


/// <summary>
/// Experience values per index, e.g. per difficulty; string input must parse as float.
/// </summary>
public class Experience
{
	private float[] exp;

	public Experience(params float[] exps)
	{
		exp = exps;
	}

	public Experience(params string[] exps)
	{
		exp = new float[exps.Length];
		for (var i = 0; i < exps.Length; i++)
		{
			// float.Parse uses the invariant culture, so a decimal point is read the same on every
			// locale, and throws on text it cannot read.
			exp[i] = float.Parse(exps[i], System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	public int Length
	{
		get { return exp.Length; }
	}

	public float GetExp(int index)
	{
		return exp[index];
	}
}

/// <summary>
/// Reward items and amounts held as parallel arrays indexed by difficulty row.
/// </summary>
public class Reward
{
	// resource/quest id
	private string[][] reward;
	private int[][] amount;

	/*
		[EASY][...]
		[NORMAL][...]
		[ELITE][...]
	*/

	public Reward(string[][] items, int[][] amounts)
	{
		reward = items;
		amount = amounts;
	}

	public string[] GetItemList(int index)
	{
		return reward[index];
	}

	public int[] GetAmountList(int index)
	{
		return amount[index];
	}
}

public class Monster
{
	// Ids
	private string[][] monsterNames;

	// Object Representation of JSON Data
	private FightingMonsterModel[][] fightingModels;

	public Monster(EnemiesDifficultyWraper monsters)
	{
		monsterNames = monsters.GetListId();
		fightingModels = monsters.GetModel();
	}

	/// <summary>
	/// Index selects the difficulty row of monster ids.
	/// </summary>
	public string[] GetMonsterList(int index)
	{
		return monsterNames[index];
	}
}
