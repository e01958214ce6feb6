/*
 * Adds lookup and bulk parsing on top of the skill list.
 */
using System.Collections.Generic;

[System.Serializable]
public class SkillModelList : WithDictionary<SkillModel>
{
    public SkillModel GetSkillWithID(string id)
    {
        // A linear search that returns the first match, or null when no skill has that id.
        return List.Find(mod => mod.SkillId == id);
    }


    public void DeserializeSkillUpMaterials()
    {
        // DeserialzieMaterials has to run on every skill before any skill's Materials or SkillLock
        // are read.
        this.List.ForEach(delegate (SkillModel item){
            item.DeserialzieMaterials();
        });
    }
}
