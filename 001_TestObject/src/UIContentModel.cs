/*
 * UI text entries kept in a WithDictionary list, keyed by their id i, with c holding the content
 * for that id.
 */
using System;
using UnityEngine;

[Serializable]
public class UIContentModelList : WithDictionary<UIContentModel>
{
}

[Serializable]
public class UIContentModel : WithId{
    [SerializeField] string i;
    [SerializeField] string c;
    public string Id { get { return i; } }
    public string Content { get { return c; } }

    public override string GetId()
    {
        return i;
    }
}
