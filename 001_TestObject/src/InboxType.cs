/*
 * Template for one kind of inbox message, keyed by i, holding a default title, body and resource
 * string. Title and Body are settable so that InboxTypeList can fill a placeholder.
 */
using System;
using UnityEngine;

[Serializable]
public class InboxType : WithId
{
    #region DataPiece
    [SerializeField]
    private string i;
    [SerializeField]
    private string t;
    [SerializeField]
    private string b;
    [SerializeField]
    private string r;
    #endregion

    public InboxType()
    {
    }

    #region Getter
	
	public override string GetId()
	{
		return i;
	}

    public string TypeId
    {
        get
        {
            return i;
        }
    }

    public string Title
    {
        get
        {
            return t;
        }
        set
        {
            t = value;
        }
    }

    public string Body
    {
        get
        {
            return b;
        }
        set
        {
            b = value;
        }
    }
	
	public string Resource
    {
        get
        {
            return r;
        }
    }
    #endregion
}
