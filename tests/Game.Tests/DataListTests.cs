/*
 * Checks the JSON-filled list tables. It covers lookup by numeric id, by id text and by position,
 * and the value each getter gives for a missing row. It also covers rows added after loading,
 * parsing of stage reward text, and JsonUtility writing back only the short field keys. Each list
 * is built from inline JSON.
 */
using UnityEngine;
using Xunit;

public class DataListTests
{
    [Fact]
    public void ElementListFromJsonFindsById()
    {
        ElementList elements = JsonUtility.FromJson<ElementList>(
            "{\"List\":[{\"i\":1,\"n\":\"FIRE\",\"r\":\"icon_fire\"},{\"i\":2,\"n\":\"WATER\",\"r\":\"icon_water\"}]}");
        // Called after FromJson fills the rows and before any lookup.
        elements.GenerateDictionary();

        Assert.Equal("icon_water", elements.GetResource(2));
        Assert.Equal("FIRE", elements.GetName(1));
        // A missing id 9 gives an empty resource, the name "INVALID" and a null row, so each
        // getter has its own value for a miss.
        Assert.Equal(string.Empty, elements.GetResource(9));
        Assert.Equal("INVALID", elements.GetName(9));
        Assert.Equal("WATER", elements.Get("2").Name);
        // Get with an int goes by position, so index 0 is the first row, FIRE, while Get("2")
        // above went by id.
        Assert.Equal("FIRE", elements.Get(0).Name);
        Assert.Null(elements.Get("9"));
    }

    [Fact]
    public void InboxTypeListByPositionFallsBackToPlaceholder()
    {
        InboxTypeList types = JsonUtility.FromJson<InboxTypeList>("{\"List\":[{\"i\":\"1\",\"t\":\"Gift\",\"b\":\"A gift\",\"r\":\"gift\"}]}");

        Assert.Equal("Gift", types.Get(0).Title);
        // Positions 3 and -1 fall outside the one-row list and give a placeholder whose Title is
        // "Title" and Body is "Body".
        Assert.Equal("Title", types.Get(3).Title);
        Assert.Equal("Body", types.Get(-1).Body);
    }

    [Fact]
    public void AddedRowIsFoundByIdAndCounted()
    {
        ElementList elements = new ElementList();
        ElementType wind = JsonUtility.FromJson<ElementType>("{\"i\":7,\"n\":\"WIND\"}");

        // Add alone, with no GenerateDictionary call, makes the row findable by id and counted.
        elements.Add(wind);

        Assert.Same(wind, elements.Get("7"));
        Assert.Equal("WIND", elements.GetName(7));
        Assert.Equal(1, elements.GetCount());
    }

    [Fact]
    public void StageRewardsAreParsedFromText()
    {
        StageList stages = JsonUtility.FromJson<StageList>(
            "{\"List\":[{\"i\":1,\"a\":1,\"r\":\"coin:5;gem:1,coin:9\",\"e\":\"eyJ3IjpbXX0\",\"t\":\"5,6,7\"},{\"i\":2,\"a\":2,\"r\":\"coin:1\"}]}");

        Assert.Single(stages.GetByAreaId(2));
        StageModel first = stages.Get("1");
        first.DeserializeRewards();

        // Commas split reward rows, semicolons split pairs, and a colon splits name from amount,
        // so "coin:5;gem:1,coin:9" gives row 0 coin 5 and gem 1, and row 1 coin 9.
        Assert.Equal(new[] { "coin", "gem" }, first.Rewards[0]);
        Assert.Equal(new[] { 5, 1 }, first.Amounts[0]);
        Assert.Equal(9, first.Amounts[1][0]);
        Assert.Equal(new[] { 5, 6, 7 }, first.Stamina);
        Assert.Empty(first.Enemies.w);
    }

    [Fact]
    public void JsonUtilityWritesFieldsNotProperties()
    {
        string json = JsonUtility.ToJson(JsonUtility.FromJson<ElementType>("{\"i\":3,\"n\":\"WIND\",\"r\":\"w\"}"));

        // The round trip gives back exactly the input, so only the i, n and r fields are written.
        Assert.Equal("{\"i\":3,\"n\":\"WIND\",\"r\":\"w\"}", json);
    }
}
