using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// Each language LanguageMenu offers loads, and holds every UI text key and item id the code names, and
/// the skill formula entries the battle reads.
/// The keys, ids and languages are read from the source, so a new screen or language is checked too.
/// </summary>
public class GameDataLanguageTests : TestHost
{
    private static readonly string Root = FindRoot();

    public static TheoryData<string> Languages()
    {
        TheoryData<string> codes = new TheoryData<string>();
        foreach (string code in Names(@"SetString\(""gpl"", ""([^""]+)""\)", "LanguageMenu.cs"))
        {
            codes.Add(code);
        }
        return codes;
    }

    [Theory]
    [MemberData(nameof(Languages))]
    public void LanguageLoadsWithEveryKeyAndItemTheCodeNames(string language)
    {
        PlayerPrefs.SetString("gpl", language);
        ForgetGameData();
        GameData data = GameData.Instance;

        Assert.Equal("JSON - " + language, DataLoader.JSON_FOLDER);
        string[] keys = Names(@"""((?:txt|pop|btn)_\w+)""", "*.cs");
        string[] items = Names(@"""(IT\d{4}|PVPTic|PACK\d+|OFFER\d+|MONTH\d+)""", "*.cs");
        Assert.NotEmpty(keys);
        Assert.DoesNotContain(keys, key => data.UIContent.Get(key) == null);
        Assert.DoesNotContain(items, id => data.Items.Get(id) == null);
        // StartGame reads formula entries 1 to 4, and 8 to 10 when there are more than 9.
        Assert.DoesNotContain(data.Skills.List, skill => skill.Formula.Length < 5 || (skill.Formula.Length > 9 && skill.Formula.Length < 11));
        foreach (MonsterModel monster in data.Monsters.List)
        {
            TextAsset text = Resources.Load<TextAsset>(DataLoader.JSON_FOLDER + "/Animation/" + monster.MonsterId);
            AnimationModel animation = JsonUtility.FromJson<AnimationModel>(text.text);
            Assert.Equal(Enumerable.Range(1, 6), animation.vfx.Where(v => v.buffType != BuffType.None).Select(v => (int)v.buffType).OrderBy(v => v));
            Assert.Equal(Enumerable.Range(1, 6), animation.vfx.Where(v => v.statusType != StatusEffect.None).Select(v => (int)v.statusType).OrderBy(v => v));
        }
    }

    private static string[] Names(string pattern, string files)
    {
        return new[] { "001_TestObject/src", "002_part/src" }
            .SelectMany(folder => Directory.GetFiles(Path.Combine(Root, folder), files, SearchOption.AllDirectories))
            .SelectMany(file => Regex.Matches(File.ReadAllText(file), pattern).Select(m => m.Groups[1].Value))
            .Distinct().ToArray();
    }

    private static string FindRoot()
    {
        string dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "Game.sln")))
        {
            dir = Path.GetDirectoryName(dir);
        }
        return dir;
    }
}
