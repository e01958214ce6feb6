/*
 * Serializable friend list with add, remove, lookup, count and membership test. Every lookup scans
 * in order and matches UserId by string content, taking the first hit.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class FriendModelList
{
    [SerializeField]
    private List<FriendModel> l;

	public FriendModelList()
	{
		l = new List<FriendModel>();
	}

	/// <summary>
	/// Creates the list lazily if it is null. The constructor also creates it; the other members
	/// use l directly.
	/// </summary>
	public List<FriendModel> List
	{
		get {
			if (l == null) {
				l = new List<FriendModel>();
			}
			return l;
		}
	}

	public void AddFriend(FriendModel theFriend)
	{
		// No check for an existing entry with the same UserId, so removal and lookup later act
		// only on the first of any duplicates.
		l.Add(theFriend);
	}

	public void RemoveFriend(FriendModel theFriend)
	{
        // Matching by UserId means a different instance carrying the same ID removes the stored
        // one; a null argument throws.
        FriendModel foundModel = l.Find(x => x.UserId == theFriend.UserId);
        if (foundModel != null)
        {
            l.Remove(foundModel);
        }
    }

    public void RemoveFriend(string theFriendID)
    {
        FriendModel foundModel = l.Find(x => x.UserId == theFriendID);
        if (foundModel != null)
        {
            l.Remove(foundModel);
        }
    }

    public FriendModel GetFriend(string id)
    {
        return l.Find(x => x.UserId == id);
    }

    public int Total
	{
		get {
			return l.Count;
		}
	}

	public bool IsContain(string theFriendID)
    {
		var found = l.Find(x => x.UserId == theFriendID);
		return found != null;
    }
}
