/*
 * Serializable payload carrying one settable index.
 */
using System;
using UnityEngine;

[Serializable]
public class DailyMissionRewardModel
{

    [SerializeField]
    private int q;

    public int Index
    {
        get { return q; }
        set { q = value; }
    }
}
