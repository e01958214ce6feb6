/*
 * Walks every loaded monster and calls its two parsing steps, evolutions first and animation data
 * second.
 */
using System.Collections.Generic;

public class MonsterModelList : WithDictionary<MonsterModel>
{
    public void DeserializeMonstersEvolution()
    {
        List.ForEach(item =>
        {
            item.DeserializeEvoltutions();
            item.DeserializeAnimationData();
        });
    }
}
