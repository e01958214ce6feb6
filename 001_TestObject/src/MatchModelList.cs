/*
 * Wraps a single serialized list of MatchModel so the serializer can handle it as an object,
 * exposed through the List property.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class MatchModelList
{
    [SerializeField]
    private List<MatchModel> l;

    public List<MatchModel> List {
        get { return this.l; }
        set { this.l = value; }
    }
}
