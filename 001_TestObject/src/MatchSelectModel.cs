/*
 * Serializable holder for one integer, read and written through the Index property.
 */
using System;
using UnityEngine;

[Serializable]
public class MatchSelectModel
{
    [SerializeField]
    private int q;

    public int Index {
        get { return this.q; }
        set { this.q = value; }
    }
}
