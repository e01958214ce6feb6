/*
 * Serializable boss status. BossUpdateModelList wraps a public list of entries. Each
 * BossUpdateModel exposes remaining and maximum HP, own rank and damage, remaining and waiting
 * times and a participants string. Only WaitingTime can be set, and one further string field has
 * no accessor.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class BossUpdateModelList{

	public List<BossUpdateModel> l;
}

[Serializable]
public class BossUpdateModel
{
	[SerializeField]
	private int q;

	public int RemainingHP
	{
		get{ return q;}
	}
	
	[SerializeField]
	private int r;

	public int MaxHP
	{
		get{ return r;}
	}

	[SerializeField]
	private int u;

	public int MyRank
	{
		get{ return u;}
	}

	[SerializeField]
	private int i;

	public int MyDamage
	{
		get{ return i;}
	}
	
	[SerializeField]
	private long e;

	public long RemainingTime
	{
		get{ return e;}
	}

	[SerializeField]
	private long y;

	public long WaitingTime
	{
		set { y = value; }
		get{ return y;}
	}
	
	[SerializeField]
	private string w;

	public string Participants
	{
		get{ return w;}
	}

	[SerializeField]
	private string t;
}
