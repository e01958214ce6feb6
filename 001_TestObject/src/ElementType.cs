/*
 * Element definitions keyed by numeric id. ElementList converts the id to text, looks it up in the
 * inherited map and returns the entry's resource or name.
 */
using System;
using UnityEngine;

[Serializable]
public class ElementList : WithDictionary<ElementType>
{
    /// <summary>
    /// An unknown id gives an empty string.
    /// </summary>
    public string GetResource( int elementId)
    {
        if (map.ContainsKey(elementId.ToString()))
            return map[elementId.ToString()].Resource;
        return string.Empty;
    }

    /// <summary>
    /// An unknown id gives the text "INVALID", not null.
    /// </summary>
    public string GetName(int elementId)
    {
        if (map.ContainsKey(elementId.ToString()))
            return map[elementId.ToString()].Name;
        return "INVALID";
    }
}

[Serializable]
public class ElementType : WithId
{
    [SerializeField]
    private int i;

    public override string GetId()
    {
        return i.ToString();
    }

    [SerializeField]
    private string n;

    public string Name
    {
        get { return n; }
    }

    [SerializeField]
    private string r;

    public string Resource
    {
        get { return r; }
    }
}
