/*
 * Serializable request with one integer index, exposed as MonsterBoxIndex.
 */
using System;
using UnityEngine;

[Serializable]
public class SkillRollRequestModel 
{
    [SerializeField]
    private int q;
    public int MonsterBoxIndex {
        get { return this.q; }
        set { this.q = value; }
    }
}
