/*
 * Holds the stamina state as loaded by the serializer. It exposes only getters, so q, w and e are
 * never changed after load.
 */
using System;
using UnityEngine;

[Serializable]
public class StaminaModel
{
    [SerializeField]
    private int q;
    public int Stamina
    {
        get { return this.q; }
    }

    [SerializeField]
    private int w;
    public int DelayTime {
        get { return this.w; }
    }

    [SerializeField]
    private long e;
    public long LastLoginTime {
        get { return this.e; }
    }

}
