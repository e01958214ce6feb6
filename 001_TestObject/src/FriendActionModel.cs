/*
 * Request payload pairing a user ID with a friend action. The action is stored as its int value,
 * set through the write-only Action and read back raw through ActionID.
 */
using System;
using UnityEngine;

[Serializable]
public class FriendActionModel
{
	[SerializeField]
	private string i;

	[SerializeField]
	private int a;

    public string UserId
    {
        get
        {
            return i;
        }
        set
        {
            this.i = value;
        }
    }

    public FriendAction Action
    {
        set
        {
            a = (int)value;
        }
    }

	public int ActionID
	{
		get {
			return a;
		}
	}
}
