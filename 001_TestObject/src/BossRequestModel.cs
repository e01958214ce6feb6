/*
 * Serializable request naming a boss id and a monster formation array, which is stored by
 * reference.
 */
using System;
using UnityEngine;

[Serializable]
public class BossRequestModel
{

	[SerializeField]
	private int q;

	public int BossId
	{
		set{ q = value;}
		get{ return q;}
	}

	[SerializeField]
	private int[] w;

	public int[] MonsterFormation
	{
		set{ w = value;}
		get{ return w;}
	}
}
