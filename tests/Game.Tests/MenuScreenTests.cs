using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Spine.Unity;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuScreenTests : TestHost
{
    [Fact]
    public void ANewDayRefreshesTheDailyQuests()
    {
        LogIn();
        SessionManager.SetLoginSession(JsonUtility.FromJson<UserSession>(GuestSession));
        UiManager ui = Part<UiManager>("UiManager");
        ui.mainMenu = new GameObject("Main Menu UI");
        Set(ui, "Loading", new GameObject("LoadingNetwork"));
        ui.mailNotification = ui.dropDownNotification = new GameObject("Notification");
        Set(new GameObject("MonsterSpawner").AddComponent<MonsterSpawner>(), "container", new GameObject("Monsters"));
        GameObject weekly = new GameObject("Daily Login Weekly");
        weekly.SetActive(false);
        // One tab for each day of a week, each with its day text, stack text, icon and check mark
        // given a real object.
        DailyLoginTab[] tabs = new DailyLoginTab[7];
        for (int i = 0; i < 7; i++)
        {
            tabs[i] = Part<DailyLoginTab>("Day");
            Set(tabs[i], "dayText", tabs[i].gameObject.AddComponent<TextMeshProUGUI>());
            Set(tabs[i], "stackText", Part<TextMeshProUGUI>("Stack"));
            Set(tabs[i], "itemIcon", Part<Image>("Icon"));
            Set(tabs[i], "checkMark", new GameObject("Check"));
        }
        Set(weekly.AddComponent<DailyLoginWeeklyManager>(), "dailyLoginWeeklyTabArray", tabs);
        // The weekly screen is put into UiManager's private dictionary under its object name,
        // which is how ShowUI finds a screen by name.
        Dictionary<string, GameObject> screens = Get<Dictionary<string, GameObject>>(ui, "dictionary");
        screens.Add("Daily Login Weekly", weekly);
        // With an empty tab array the monthly screen exists for the day change but has no tabs to
        // update.
        Set(Part<DailyLoginMonthlyManager>("Daily Login Monthly"), "dailyLoginMonthlyTabArray", new DailyLoginTab[0]);
        // The quest screen as the UI loading leaves it: tabs built, then hidden.
        DailyQuest quest = Part<DailyQuest>("Daily Quest");
        Set(quest, "mohiIcon", new GameObject("Mohi"));
        Set(quest, "init", true);
        quest.gameObject.SetActive(false);

        ui.MoveOnToTheNextDay();
        HostLoop.RunFrames(5);

        // wasSet must be true although the quest screen stayed inactive, so the new day has to
        // reach a hidden quest screen too.
        Assert.True(quest.wasSet);
        Assert.Empty(HostLoop.Errors);
    }

    [Fact]
    public void TheQuestCountdownRunsToTheNextMidnightOnceTheDayHasTurned()
    {
        // Two seconds before local midnight; the game time then passes it.
        DateTime beforeMidnight = new DateTime(2024, 3, 10, 23, 59, 58, DateTimeKind.Local);
        // GameTime counts milliseconds since the Unix epoch in UTC, so the local moment is
        // converted to UTC before the epoch is subtracted.
        GameData.GameTime = (long)(beforeMidnight.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalMilliseconds;
        DailyQuestTab tab = Part<DailyQuestTab>("Daily Quest Tab");
        GiveParts(tab);
        Set(tab, "itemIcon", Part<Image>("Icon"));
        tab.Set(GameData.Instance.DailyQuests.List[0]);

        // Adding 3000 ms carries the game clock from two seconds before local midnight to one
        // second after it, so the countdown must aim at the following midnight, not the one just
        // passed.
        GameData.GameTime += 3000;
        HostLoop.RunFrames(2 * 60 + 5);

        Assert.Equal("23:59:58", Get<TextMeshProUGUI>(tab, "timeleftText").text);
        Assert.Empty(HostLoop.Errors);
    }

    [Fact]
    public void AnElevenRollWithAnItemShowsTheItem()
    {
        Part<UiManager>("UiManager");
        GachaResult result = Part<GachaResult>("GachaResult");
        PrefabMaterial[] slots = new PrefabMaterial[11];
        for (int i = 0; i < slots.Length; i++)
        {
            slots[i] = Part<PrefabMaterial>("Slot");
            slots[i].monsterImage = slots[i].gameObject.AddComponent<Image>();
            slots[i].bgElementImage = Part<Image>("Element");
            Set(slots[i], "gradeImage", Part<Image>("Grade"));
        }
        Set(result, "background", Part<Image>("Background"));
        Set(result, "slots", slots);
        // Ten monster entries with indexes 0 to 9, all M00001, for an eleven roll; the item list
        // holds one entry with quantity -100 and one with quantity 1.
        string monsters = string.Join(",", Enumerable.Range(0, 10).Select(i => "{\"i\":" + i + ",\"m\":\"M00001\"}"));
        TransactionModel reply = JsonUtility.FromJson<TransactionModel>("{\"m\":[" + monsters + "],\"i\":[{\"i\":\"IT0036\",\"q\":-100},{\"i\":\"IT0002\",\"q\":1}],\"o\":[]}");

        result.SetGemMonsterPremium(reply, 11);
        HostLoop.RunFrames(90);

        // The ten monsters fill slots 0 to 9, so slot 10 has to show an item: active, with no
        // monster model and its element background off.
        Assert.Equal("M00001", slots[9].Model.MonsterId);
        Assert.True(slots[10].gameObject.activeSelf);
        Assert.Null(slots[10].Model);
        Assert.False(slots[10].bgElementImage.enabled);
        Assert.Empty(HostLoop.Errors);
    }

    [Fact]
    public void SavingTheSoundTableAfterALoadWritesItsRow()
    {
        Part<AnimationController>("AnimationController").goParent = new GameObject("Effects");
        VisualEffectContainer effects = Part<VisualEffectContainer>("VisualEffectContainer");
        GameObject scene = new GameObject("AnimationTest");
        scene.SetActive(false);
        AnimationTestHelper2 helper = scene.AddComponent<AnimationTestHelper2>();
        // Start loads the monster prefab, which this code does not ship: the test gives the loaded one.
        helper.enabled = false;
        scene.SetActive(true);
        helper.monsterList = new[] { "M00001" };
        helper.buttons = new[] { Part<Button>("Phase") };
        helper.loading = Part<TextMeshProUGUI>("Loading");
        Set(helper, "loader", Spine("M00001").GetComponent<SpineLoader>());
        HostLoop.RunFrame();
        PoolEffects(effects);
        string csv = Path.Combine(Application.dataPath, "CSV");
        // The CSV folder under Application.dataPath is made before SaveCSV, which writes
        // ListSound.txt into it.
        Directory.CreateDirectory(csv);

        helper.FinishLoad();
        // The helper turns its loading text off when the load has finished, and SaveCSV is called
        // only after that.
        Assert.True(HostLoop.RunUntil(() => !helper.loading.enabled, 600));
        helper.SaveCSV();

        string[] rows = File.ReadAllLines(Path.Combine(csv, "ListSound.txt"));
        // The folder is deleted before any assert runs, so a failing assert leaves no files under
        // dataPath.
        Directory.Delete(csv, true);
        Assert.Empty(HostLoop.Errors);
        // rows[1] must be the loaded monster's row, starting with its id.
        Assert.StartsWith("M00001,", rows[1]);
    }

    [Fact]
    public void ABlurredSpriteIsLoadedBackByItsName()
    {
        Part<TitleScreen>("TitleScreen");
        Texture2D texture = new Texture2D(8, 8);
        texture.SetPixel(0, 0, Color.red);
        Sprite sprite = Sprite.Create(texture, new Rect(0, 0, 8, 8), new Vector2(0.5f, 0.5f), 100f);
        // The sprite's name gives the saved file its name, background.jpg.
        sprite.name = "background";
        TestBlur test = Part<TestBlur>("TestBlur");
        test.sprite = sprite;
        test.image = Part<Image>("Image");
        HostLoop.RunFrame();

        test.CreateBlur();
        Assert.True(HostLoop.RunUntil(() => File.Exists(Path.Combine(Application.persistentDataPath, "background.jpg")), 600));
        test.LoadImage();
        HostLoop.RunFrames(3);

        // Half the size, and the red corner averaged with the 15 clear pixels of its 4x4 block.
        Assert.Equal(4, test.image.sprite.texture.width);
        // One red pixel and 15 clear ones over 16 give 1/16 = 0.0625 red; the range 0.05 to 0.07
        // leaves room for JPEG loss.
        Assert.InRange(test.image.sprite.texture.GetPixel(0, 0).r, 0.05f, 0.07f);
        Assert.Empty(HostLoop.Errors);
    }

    [Fact]
    public void AScreenShowsAfterAnUnknownOne()
    {
        GameObject help = new GameObject("Help");
        help.SetActive(false);
        GameObject helpBackground = new GameObject("Background");
        helpBackground.SetActive(false);
        Set(help.AddComponent<HelpManager>(), "background", helpBackground);
        // The help screen gets its background while inactive and is then activated, so its startup
        // messages run with that field already set.
        help.SetActive(true);
        UiManager ui = Part<UiManager>("UiManager");
        Set(new GameObject("MonsterSpawner").AddComponent<MonsterSpawner>(), "container", new GameObject("Monsters"));
        GameObject mail = new GameObject("Mail");
        mail.SetActive(false);
        Get<Dictionary<string, GameObject>>(ui, "dictionary").Add("Mail", mail);

        // Gift Box is not in the dictionary; Mail must still show right after it, so an unknown
        // name must leave UiManager able to show the next screen.
        ui.ShowUI("Gift Box");
        ui.ShowUI("Mail");
        HostLoop.RunFrames(2);

        Assert.True(mail.activeSelf);
        Assert.Empty(HostLoop.Errors);
    }

    [Fact]
    public void ABackgroundEnabledAfterAnotherStartedPlaysItsOwnAnimation()
    {
        int[] starts = new int[2];

        // Each background counts its own Start events; both counts must be exactly 1, so enabling
        // the second neither replays the first nor skips its own.
        Background(() => starts[0]++);
        Background(() => starts[1]++);

        Assert.Equal(new[] { 1, 1 }, starts);
        Assert.Empty(HostLoop.Errors);
    }

    // A screen background: a skeleton with one animation and a non-looping AnimationEnvironment,
    // enabled and left to start its animation.
    private static void Background(Action started)
    {
        GameObject go = new GameObject("Background");
        // The object is kept inactive while its components are set up, so the later activation is
        // what starts them.
        go.SetActive(false);
        SkeletonAnimation skeleton = go.AddComponent<SkeletonAnimation>();
        skeleton.skeletonDataAsset = ScriptableObject.CreateInstance<SkeletonDataAsset>();
        skeleton.skeletonDataAsset.GetSkeletonData(false).FindAnimation("idle");
        skeleton.Initialize(false);
        skeleton.AnimationState.Start += entry => started();
        go.AddComponent<AnimationEnvironment>().isLoop = AnimationEnvironment.IsLooping.False;
        go.SetActive(true);
        // Sixty frames let AnimationEnvironment start the animation before the caller makes the
        // next background.
        HostLoop.RunFrames(60);
    }
}
