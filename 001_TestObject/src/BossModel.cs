/*
 * Serializable boss definition with settable properties over one-letter fields. GetId returns
 * BossId as text for the keyed collection. ItemRequired builds an item from one
 * semicolon-separated string.
 */
using System;
using UnityEngine;

[Serializable]
public class BossModel : WithId
{
	[SerializeField]
	private int q;

	public int BossId
	{
		set { q = value; }
		get{ return q;}
	}

	[SerializeField]
	private int a;

	public int ActiveDuration
	{
		set { a = value; }
		get{ return a;}
	}

	[SerializeField]
	private string w;

	public string BossName
	{
		set { w = value; }
		get{ return w;}
	}

	[SerializeField]
	private string r;

	public string ResourceId
	{
		set { r = value; }
		get{ return r;}
	}

	[SerializeField]
	private string s;

	public string DataModel
	{
		set { s = value; }
		get{ return s;}
	}

	[SerializeField]
	private string z;

	public string HighestDamageReward
	{
		set { z = value; }
		get{ return z;}
	}

	[SerializeField]
	private string x;

	public string LastHitReward
	{
		set { x = value; }
		get{ return x;}
	}

	[SerializeField]
	private string c;

	public string ParticipationReward
	{
		set { c = value; }
		get{ return c;}
	}

	[SerializeField]
	private string v;

	/// <summary>
	/// Builds a new item on every read from "id;count"; "x;3" gives id x and count 3. A string
	/// without a second part throws IndexOutOfRangeException, and a count that is not a number
	/// throws FormatException.
	/// </summary>
	public InventoryItemModel ItemRequired
	{
		get{ 
			return new InventoryItemModel(v.Split(new char[]{ ';'})[0], int.Parse(v.Split(new char[]{ ';'})[1]));
		}
	}

	[SerializeField]
	private long e;

	public long StartTime
	{
		set { e = value; }
		get{ return e;}
	}

	/// <summary>
	/// Keyed by BossId.
	/// </summary>
	public override string GetId ()
	{
		return q.ToString ();
	}
}
