/*
 * Loads GameData with the language preference EN and spot-checks rows from several tables. It
 * checks that a fractional value reads the same under a comma-decimal culture. It also checks the
 * rating title thresholds, each of which gives a badge.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class GameDataTests : TestHost
{
    [Fact]
    public void LoadsEveryTableFromTheChosenLanguage()
    {
        PlayerPrefs.SetString("gpl", "EN");

        GameData data = GameData.Instance;

        Assert.Equal("JSON - EN", DataLoader.JSON_FOLDER);
        MonsterModel monster = data.Monsters.Get("M00001");
        Assert.Equal("Flamelet", monster.MonsterName);
        Assert.Single(monster.Evolutions);
        Assert.Equal(3, monster.EvolutionTree.Length);
        Assert.Equal("Fire Evo Stone", data.Items.Get("IT0001").ItemName);
        Assert.Equal(8, data.Shops.Get(0).Wares.GetTotalItem());
        Assert.Equal("Quit the game?", data.UIContent.Get("pop_QUIT").Content);
        Assert.NotEqual("INVALID", data.Elements.GetName(1));
        Assert.NotNull(data.Stages.Get(0).Rewards);
        Assert.True(data.PvpPoints.GetCount() > 0);
    }

    [Fact]
    public void LoadsTheTablesOnADeviceWithACommaDecimalLocale()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        // In fr-FR the decimal separator is a comma, so a parse that followed the current culture
        // would not read the dot in a value such as 0.8; finally puts the old culture back for
        // later tests.
        CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
        try
        {
            Assert.Equal(0.8f, GameData.Instance.MonsterColors.Get("1").Opacity);
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
    }

    /// <summary>
    /// Bronze covers everything below 1000, negatives included, Silver runs from 1000 to 1999, and
    /// Gold starts at 2000 with no upper limit.
    /// </summary>
    [Theory]
    [InlineData(-5, "Bronze")]
    [InlineData(0, "Bronze")]
    [InlineData(999, "Bronze")]
    [InlineData(1000, "Silver")]
    [InlineData(1999, "Silver")]
    [InlineData(2000, "Gold")]
    [InlineData(200000, "Gold")]
    public void RatingTitleFollowsThePointThresholds(int points, string title)
    {
        Sprite badge;

        Assert.Equal(title, RatingPoint.GetTitle(points, out badge));
        Assert.NotNull(badge);
    }
}
