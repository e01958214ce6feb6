/*
 * Request payload carrying a gacha type and a roll count. The type is stored as its int value so
 * it serializes, and it is cast back on read.
 */
using System;
using UnityEngine;

[Serializable]
public class GachaRequestModel
{
    [SerializeField]
    private int q;

    [SerializeField]
    private int w;

    public GachaType GachaId
    {
        get {
            return (GachaType)q;
        }
        set {
            this.q = (int)value;
        }
    }

    public int GachaRolls
    {
        get {
            return this.w;
        }
        set {
            w = value;
        }
    }
}
