/*
 * Serializable payload exposing one read-only PVP point value.
 */
using System;
using UnityEngine;

[Serializable]
public class PVPPointModel
{
    [SerializeField]
    private int q;

    public int PVPPoint
    {
        get { return q; }
    }
}
