/*
 * Request payload naming one battle; the public field q is what gets serialized, and BattleId
 * reads and writes it.
 */
using System;
using UnityEngine;

[Serializable]
public class HistoryRequestModel
{
    public int q;

    public HistoryRequestModel()
	{
	}
	
    public int BattleId
    {
        get {
            return q;
        }
        set {
            q = value;
        }
    }
}
