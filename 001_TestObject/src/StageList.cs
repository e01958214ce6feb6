/*
 * Adds area filtering and bulk parsing on top of the stage list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class StageList : WithDictionary<StageModel>
{
    public List<StageModel> GetByAreaId(int areaId)
    {
        // Returns a new list, which is empty when no stage matches the area.
        return List.FindAll(stage => stage.AreaId == areaId);
    }

    public void DeserializeStagesRewards()
    {
        // Parses rewards, enemies and stamina for every stage, as DeserializeRewards does them.
        List.ForEach(item => item.DeserializeRewards());
    }
}
