/*
 * Serializable request naming a monster index and an evolution index through settable properties.
 */
using System;
using UnityEngine;

[Serializable]
public class EvolutionRequestModel
{
	[SerializeField]
	private int i;

	[SerializeField]
	private int e;

	public int MonsterIndex {
		get { return i; }
		set { i = value; }
	}

	public int EvolutionIndex {
		get { return e; }
		set { e = value; }
	}
}
