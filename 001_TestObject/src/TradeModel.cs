/*
 * Serializable wrapper that carries a single int array, exposed read-write as Indexes.
 */
using System;
using UnityEngine;

[Serializable]
public class TradeModel
{
    [SerializeField] protected int[] q;

    public int[] Indexes { get { return q; } set { q = value; } }
}
