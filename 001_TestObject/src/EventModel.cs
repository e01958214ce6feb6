/*
 * Serializable event definitions in a keyed list. Each EventModel exposes read-only id, name,
 * description, type, start and end times and a main event id.
 */
using System;
using UnityEngine;

[Serializable]
public class EventModelList : WithDictionary<EventModel>
{
}

[Serializable]
public class EventModel : WithId
{

    [SerializeField]
    private int q;

    public int EventId
    {
        get { return q; }
    }

    [SerializeField]
    private string w;

    public string EventName
    {
        get { return w; }
    }

    [SerializeField]
    private string t;

    public string EventDescription
    {
        get { return t; }
    }

    [SerializeField]
    private int e;

    public int EventType
    {
        get { return e; }
    }

    [SerializeField]
    private long a;

    public long StartTime
    {
        get { return a; }
    }

    [SerializeField]
    private long s;

    public long EndTime
    {
        get { return s; }
    }

    /// <summary>
    /// Keyed by EventId, not by EventMainId.
    /// </summary>
    public override string GetId()
    {
        return q.ToString();
    }

	[SerializeField]
	private int r;

	public int EventMainId{ get{ return r; } }
}
