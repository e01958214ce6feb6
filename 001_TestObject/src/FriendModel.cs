/*
 * Read-only friend record whose fields have no setters, so only deserialization fills them: ID,
 * name, avatar string, last login as a long, and PVP points. The empty constructor leaves every
 * field at its default.
 */
using UnityEngine;
using System;

[Serializable]
public class FriendModel
{
	[SerializeField]
	private string i;

	[SerializeField]
	private string n;
    
	[SerializeField]
	private string b;

	[SerializeField]
	private long l;

	[SerializeField]
	private int q;
	
	public FriendModel()
	{
	}
	
	public string UserId
	{
		get {
			return i;
		}
	}

	public string UserName
	{
		get {
			return n;
		}
	}
	
	public string UserAvatar
	{
		get {
			return b;
		}
	}

	public long LastLogin
	{
		get {
			return l;
		}
	}

	public int PVPPoint
	{
		get {
			return q;
		}
	}
}
