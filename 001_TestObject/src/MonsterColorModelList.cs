/*
 * Runs Deserialize on every color entry once the list has been loaded, so that each entry's colors
 * and opacity are filled before anything reads them.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class MonsterColorModelList : WithDictionary<MonsterColorModel>
{
    public void Deserialize()
    {
        foreach (var item in List)
        {
            item.Deserialize();
        }
    }
}
