/*
 * Serializable request naming a stage, a difficulty and a string of equipped items. The difficulty
 * is stored as the integer value of its enum.
 */
using System;
using UnityEngine;

[Serializable]
public class StageSelectModel {
    [SerializeField]
    private int i;
    public int StageId {
        get { return i; }
        set { i = value; }
    }

    [SerializeField]
    private int d;
    public Difficulty Difficulty {
        get { return (Difficulty)d; }
        set { d = (int)value; }
    }

    [SerializeField]
    private string q;
    public string EquipItems {
        get { return this.q; }
        set { this.q = value; }
    }
}
