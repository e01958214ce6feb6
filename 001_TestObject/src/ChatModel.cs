/*
 * Serializable chat entry with settable message, sender name and user id, each stored in a
 * one-letter field.
 */
using System;
using UnityEngine;

[Serializable]
public class ChatModel
{

    [SerializeField]
    private string q;

    public string Message
    {
        get { return q; }
        set{ q = value; }
    }

    [SerializeField]
    private string w;

    public string Name
    {
        get { return w; }
        set { w = value; }
    }

    [SerializeField]
    private string e;

    public string UserId
    {
        get { return e; }
        set { e = value; }
    }
}
