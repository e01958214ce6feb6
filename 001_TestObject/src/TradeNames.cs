/*
 * Name pools keyed by their whole raw string. RandomNamesList splits it on semicolons on each
 * call, so "a;b" yields two names in a new array.
 */
using System;
using UnityEngine;

[Serializable]
public class RandomNameslist : WithDictionary<RandomNames>
{
}

[Serializable]
public class RandomNames : WithId
{
    [SerializeField] protected string n;

    public string[] RandomNamesList
    {
        get
        {
            return n.Split(';');
        }
    }

    public override string GetId()
    {
        return n;
    }

}
