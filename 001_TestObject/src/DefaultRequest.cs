/*
 * Serializable request payload whose fields are all strings, including Quantity and Index, which
 * are converted to and from int on every access.
 */
using System;
using System.Diagnostics.Contracts;
using UnityEngine;

[Serializable]
public class DefaultRequest
{
    [SerializeField]
    private string i;

    public string UserId
    {
        get { return i; }
        set { i = value; }
    }
    
    [SerializeField]
    private string t;

    public string ItemId
    {
        get { return t; }
        set { t = value; }
    }

    [SerializeField]
    private string n;

    public string UserName
    {
        get { return n; }
        set { n = value; }
    }

    [SerializeField]
    private string q;

    /// <summary>
    /// Stored as text: setting 5 stores "5", and reading parses it back with int.Parse. The read
    /// throws when the field was never set or holds text that is not a number.
    /// </summary>
    public int Quantity
    {
        get { return int.Parse(q); }
        set { q = value.ToString(); }
    }

    [SerializeField]
    private string m;

    public string MonsterId
    {
        get { return m; }
        set { m = value; }
    }

    [SerializeField]
    private string s;

    public string SkillId
    {
        get { return s; }
        set { s = value; }
    }

    [SerializeField]
    private string j;

    /// <summary>
    /// Same text round trip as Quantity.
    /// </summary>
    public int Index
    {
        get { return int.Parse(j); }
        set { j = value.ToString(); }
    }

    [SerializeField]
    private string p;

    public string Param
    {
        get { return p; }
        set { p = value; }
    }
}
