/*
 * Holds achievement definitions and turns their packed reward strings into usable values. After
 * the list is loaded, DeserializeReward must be called so that each AchievementModel fills Reward
 * and MaxCount, which stay null and 0 until then. AchievementUpdateModel pairs an achievement id
 * with a value.
 */
using System;
using TestObject;
using UnityEngine;

[Serializable]
public class AchievementModelList : WithDictionary<AchievementModel>
{
    public void DeserializeReward()
    {
        var count = List.Count;
        for (var i = 0; i < count; i++)
            List[i].DeserializeRewards();
    }
}

[Serializable]
public class AchievementModel : WithId
{
    public int Id => id;

    public string AchievementName => achievementName;

    public string Description => description;

    public string ResourceName => resourceName;

    public int MaxCount => maxCount;

    public InventoryItemModel Reward => item;

    [SerializeField]
    private int id;

    [SerializeField]
    private string achievementName;

    [SerializeField]
    private string rewardDescription;

    [SerializeField]
    private string rewardValue;

    [SerializeField]
    private string description;

    [SerializeField]
    private string resourceName;

    private InventoryItemModel item;

    private int maxCount;

    public void DeserializeRewards()
    {
        var model = new InventoryItemModel();
        // rewardDescription is read as itemId;quantity, so "sword;2" gives ItemId sword and
        // Quantity 2. A missing ';' or a non-numeric quantity throws.
        model.ItemId = rewardDescription.Split(';')[0];
        model.Quantity = int.Parse(rewardDescription.Split(';')[1]);

        item = model;

        // MaxCount is the last comma-separated number in rewardValue, so "1,5,10" gives 10.
        var parsedValue = rewardValue.Split(',');
        var max = int.Parse(parsedValue[parsedValue.Length - 1]);
        maxCount = max;
    }

    public override string GetId()
    {
        return id.ToString();
    }
}

[Serializable]
public class AchievementUpdateModel
{
    public int AchievementId
    {
        get { return achievementId; }
        set { achievementId = value; }
    }

    public int Value
    {
        get { return value; }
        set { this.value = value; }
    }

    [SerializeField]
    private int achievementId;

    [SerializeField]
    private int value;
}
