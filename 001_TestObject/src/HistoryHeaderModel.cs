/*
 * Summary row of one battle history entry: battle ID, win flag as an int, PVP points, user ID,
 * name, avatar, an actor ID and a date as a long. Every value is settable except ActorId, which
 * only deserialization fills.
 */
using System;
using UnityEngine;

[Serializable]
public class HistoryHeaderModel
{
    /// <summary>
    /// Unity serializes by field name, so renaming q, e or the other short fields changes the keys
    /// the data must use; each field's property is declared near it or further down.
    /// </summary>
    [SerializeField]
    private int q;

    [SerializeField]
    private int e;

	[SerializeField]
	private int t;
	public int PVPPoint
	{
		get {
			return t;
		}
		set {
			t = value;
		}
	}
	
	[SerializeField]
	private string w;
	public string UserId
	{
		get {
			return w;
		}
		set {
			w = value;
		}
	}

	[SerializeField]
	private string y;
	
	public string UserName
	{
		get {
			return y;
		}
		set {
			y = value;
		}
	}

	[SerializeField]
	private string u;
	
	public string Avatar
	{
		get {
			return u;
		}
		set {
			u = value;
		}
	}

	[SerializeField]
	private string a;

	public string ActorId
	{
		get {
			return a;
		}
	}

	[SerializeField]
	private long r;
	
	public long Date
	{
		get {
			return r;
		}
		set {
			r = value;
		}
	}

    public int BattleId
    {
        get {
            return q;
        }
        set {
            q = value;
        }
    }

    public int IsWin
    {
        get {
            return e;
        }
        set {
            e = value;
        }
    }
}
