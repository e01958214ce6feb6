/*
 * Serializable broadcast message with id, count, title and body. The send time is kept as raw
 * milliseconds until Deserialize turns it into a local DateTime.
 */
using System;
using UnityEngine;

[Serializable]
public class BroadcastMessageModel
{

    [SerializeField]
    private int i;

    public int Id
    {
        get { return i; }
    }

    [SerializeField]
    private int c;

    public int Count
    {
        get { return c; }
    }

    [SerializeField]
    private string t;

    public string Title
    {
        get { return t; }
        set { t = value; }
    }

    [SerializeField]
    private string m;

    public string Message
    {
        get { return m; }
        set { m = value; }
    }

    [SerializeField]
    long sa;

    /// <summary>
    /// SendAt holds DateTime's default value until Deserialize has run.
    /// </summary>
    DateTime date;
    public DateTime SendAt
    {
        get { return date; }
    }

    public void Deserialize()
    {
        // Divides the milliseconds by 1000, rounds to whole seconds with Math.Round's default
        // to-even rule, adds them to the Unix epoch and converts to local time. Both 1500 and 2500
        // ms round to 2 seconds.
        date = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(Math.Round(sa / 1000d)).ToLocalTime();
    }
}
