/*
 * Serializable replay data: ReplayFunction wraps an array of SaveVar records, each holding level
 * name, date, both user names, and player and enemy arrays of moves, conditions, health and
 * damage.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ReplayFunction
{
    public SaveVar[] sav;

    /// <summary>
    /// Keeps the passed array reference without copying, so later caller changes appear in sav.
    /// </summary>
    public void GetVar(SaveVar[] sav)
    {
        this.sav = sav;
    }
}


[Serializable]
public class SaveVar
{
    [SerializeField] public string LevelName;
    [SerializeField] public string Date;
    [SerializeField] public string playerUserName;
    [SerializeField] public string enemyUserName;
    [SerializeField] public int[] playerMove;
    [SerializeField] public int[] enemymove;
    [SerializeField] public bool[] playerFkCondition;
    [SerializeField] public bool[] enemyFkCondition;
    [SerializeField] public int[] playerHealth;
    [SerializeField] public int[] enemyHealth;
    [SerializeField] public int[] playerDamage;
    [SerializeField] public int[] EnemyDamage;
}
