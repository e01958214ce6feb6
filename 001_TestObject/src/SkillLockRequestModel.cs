/*
 * Serializable request with two integer indices and an action. The action is stored as the integer
 * value of its enum, and Action casts it back when read.
 */
using System;
using UnityEngine;

[Serializable]
public class SkillLockRequestModel 
{
    [SerializeField]
    private int q;
    public int MonsterBoxIndex {
        get { return this.q; }
        set { this.q = value; }
    }

    [SerializeField]
    private int w;

    public int SkillIndex {
        get { return this.w; }
        set { this.w = value; }
    }

    [SerializeField]
    private int e;

    public SkillLockAction Action {
        get { return (SkillLockAction)this.e; }
        set { this.e = (int)value; }
    }
}
