using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Server;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Scenes and prefabs are not part of the code, so each test builds the objects a prefab would hold.
/// </summary>
public class BattleTests : TestHost
{
    private const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    private static void SetStatic(Type type, string field, object value)
    {
        type.GetField(field, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(null, value);
    }

    /// <summary>
    /// Gives each empty engine-typed field (objects, components and arrays of them) new objects;
    /// fields of the game's own types are left to the test.
    /// </summary>
    private static T Wire<T>(T target) where T : Component
    {
        foreach (FieldInfo field in target.GetType().GetFields(Fields))
        {
            Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
            object value = field.GetValue(target);
            if (type.Assembly != typeof(GameObject).Assembly || !typeof(UnityEngine.Object).IsAssignableFrom(type)
                || (value != null && !(value is Array held && held.Length == 0)))
            {
                continue;
            }
            if (!field.FieldType.IsArray)
            {
                field.SetValue(target, Make(type, field.Name));
                continue;
            }
            Array array = Array.CreateInstance(type, 12);
            for (int i = 0; i < array.Length; i++)
            {
                array.SetValue(Make(type, field.Name + i), i);
            }
            field.SetValue(target, array);
        }
        return target;
    }

    private static object Make(Type type, string name)
    {
        if (type == typeof(GameObject))
        {
            return new GameObject(name);
        }
        return typeof(Component).IsAssignableFrom(type) && !type.IsAbstract ? Add(new GameObject(name), type) : null;
    }

    private static object Add(GameObject go, Type type)
    {
        return typeof(GameObject).GetMethod("AddComponent", Type.EmptyTypes).MakeGenericMethod(type).Invoke(go, null);
    }

    private static GameObject Holder(string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        foreach (Type type in components)
        {
            Add(go, type);
        }
        return go;
    }

    /// <summary>
    /// A scene object: it wakes once its prefab's fields are set.
    /// </summary>
    private static T Scene<T>(string name, Action<T> prefab = null) where T : Component
    {
        T component = Asleep<T>(name);
        prefab?.Invoke(component);
        component.gameObject.SetActive(true);
        return component;
    }

    /// <summary>
    /// A wired scene object that stays inactive, so it never wakes.
    /// </summary>
    private static T Asleep<T>(string name) where T : Component
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        return Wire(go.AddComponent<T>());
    }

    private static GameObject Fighter(string name)
    {
        GameObject go = Spine(name);
        go.AddComponent<Character_Status>();
        return go;
    }

    /// <summary>
    /// What the battle scene holds once StartGame has spawned the teams: the battle HUD (asleep,
    /// since its Start needs the whole prefab), chat, help, the effect pools, a player team of two
    /// and one enemy.
    /// </summary>
    private static StartGame BattleScene()
    {
        Scene<AudioManager>("AudioManager");
        Scene<HelpManager>("Help");
        ChatManager chat = Asleep<ChatManager>("Chat");
        SetStatic(typeof(ChatManager), "instance", chat);
        GameObject chatButton = Holder("ChatButton", typeof(RectTransform), typeof(Image));
        chatButton.SetActive(false);
        Set(chat, "chatButton", chatButton.GetComponent<RectTransform>());

        UIBattle hud = Asleep<UIBattle>("BattleUI");
        UIBattle.instance = hud;
        Get<TextMeshProUGUI>(hud, "turnPlayer").transform.SetParent(hud.transform);
        Get<ArrayList>(hud, "goText").Add(Holder("DamageText", typeof(TextMeshProUGUI), typeof(Animation)));
        Set(hud, "hitImage", new[] { Holder("HitPlayer", typeof(Image), typeof(LeantweenHelper)), Holder("HitEnemy", typeof(Image), typeof(LeantweenHelper)) });
        foreach (GameObject hit in Get<GameObject[]>(hud, "hitImage"))
        {
            Set(hit.GetComponent<LeantweenHelper>(), "animationName", new List<AnimationName>());
        }
        Set(hud, "monstersTop", Slots());
        MainMenu.instance = Asleep<MainMenu>("MainMenu");
        SetStatic(typeof(UIBattle), "txtSkillPlayer", new GameObject("SkillInfo").AddComponent<TextMeshProUGUI>());
        SetStatic(typeof(UIBattle), "txtSkillEnemy", new GameObject("SkillInfoEnemy").AddComponent<TextMeshProUGUI>());

        VisualEffectContainer effects = new GameObject("VFX").AddComponent<VisualEffectContainer>();
        GameObject battle = new GameObject("Battle");
        Wire(battle.AddComponent<AnimationController>());
        StartGame master = Wire(battle.AddComponent<StartGame>());
        BattleMaster.SetMaster(master);
        Set(master, "battUI", hud);
        Set(master, "battleCam", Holder("BattleCamera", typeof(Camera)));
        Set(master, "uiManager", new GameObject("UiManager").AddComponent<UiManager>());
        Set(master, "onEnvi", Asleep<TileInfo>("Tiles"));
        Set(master, "_turnManager", new GameObject("TurnManager").AddComponent<TurnManager>());
        HostLoop.RunFrame();

        PoolEffects(effects);

        Set(master, "campaign", true);
        Set(master, "characterPlayer", new[] { Fighter("M00001"), Fighter("M00002") });
        Set(master, "enemy", new[] { Fighter("M00003") });
        Set(master, "playerID", new[] { "M00001", "M00002" });
        Set(master, "enemyID", new[] { "M00003" });
        master.tempHealthPlayer = new[] { 100, 80 };
        master.tempHealthEnemy = new[] { 90 };
        TurnManager.transPlayer = new[] { new GameObject("TilePlayer") };
        TurnManager.transEnemy = new[] { new GameObject("TileEnemy") };
        return master;
    }

    [Fact]
    public void CampaignBattlePlaysTheWholeLog()
    {
        LogIn();
        StartGame master = BattleScene();
        AnimationController anim = AnimationController.instance;

        // Row 0: the player's fire skill against an attack; the player gains AtkUp, the enemy a
        // stun. Row 1: the stun ends. Row 2: the player's attack fells the only enemy.
        Set(master, "movePlayer", new[] { 2, 0, 0 });
        Set(master, "moveEnemy", new[] { 0, 0, 0 });
        Set(master, "skillPlayer", new[] { 1, 0, 0 });
        Set(master, "skillEnemy", new[] { 0, 0, 0 });
        Set(master, "elementalP", new[] { (int)Skill.Fire, 0, 0 });
        Set(master, "elementalE", new[] { 0, 0, 0 });
        Set(master, "dmgp", new[] { 40, 20, 30 });
        Set(master, "dmge", new[] { 20, 0, 0 });
        Set(master, "hlthp", new[] { 80, 80, 80 });
        Set(master, "hlthe", new[] { 50, 30, 0 });
        Set(master, "buffPlayer", new[] { new[] { "AtkUp" }, new[] { "AtkUp" }, new[] { "AtkUp" } });
        Set(master, "buffEnemy", new[] { new[] { "Stun" }, new string[0], new string[0] });
        Set(master, "playerWin", true);
        master.Stars = 3;

        master.StartCoroutine(TurnManager.instance.Starting(false));
        Assert.True(HostLoop.RunUntil(() => TurnManager.instance.cnt == 1, 2000), string.Join("\n", HostLoop.Errors));
        Assert.Equal(Skill.Fire, Get<Skill>(anim.player, "skillType"));
        Assert.Equal(BuffType.AtkUp, Get<BuffType>(anim.player, "buffType"));
        Assert.Equal(StatusEffect.Stun, Get<StatusEffect>(anim.enemy, "statusType"));
        Assert.True(anim.IsEnemyDying);
        Assert.True(HostLoop.RunUntil(() => TurnManager.instance.cnt == 2, 2000), string.Join("\n", HostLoop.Errors));
        Assert.Equal(StatusEffect.None, Get<StatusEffect>(anim.enemy, "statusType"));
        Assert.False(anim.IsEnemyDying);

        Assert.True(HostLoop.RunUntil(() => GameServer.Received.Exists(request => request.Key == "1"), 2000), string.Join("\n", HostLoop.Errors));
        Assert.Empty(HostLoop.Errors);
        Assert.Equal("Die", Get<object>(anim.enemy, "action").ToString());
        Assert.Equal(0f, Get<Image>(master.battUI, "bargreyE").fillAmount);
        Assert.Equal(3, TurnManager.stars);
    }

    /// <summary>
    /// Plays a log won by the player, who attacks for 10 each row and takes none; the enemy's front
    /// monster ends each row at the given health holding the given buffs and statuses.
    /// </summary>
    private static void AttackLog(StartGame master, int[] enemyHealth, params string[][] enemyBuffs)
    {
        int rows = enemyBuffs.Length;
        foreach (string field in new[] { "movePlayer", "moveEnemy", "skillPlayer", "skillEnemy", "elementalP", "elementalE", "dmge" })
        {
            Set(master, field, new int[rows]);
        }
        Set(master, "dmgp", Enumerable.Repeat(10, rows).ToArray());
        Set(master, "hlthp", Enumerable.Repeat(80, rows).ToArray());
        Set(master, "hlthe", enemyHealth);
        Set(master, "buffPlayer", Enumerable.Repeat(new string[0], rows).ToArray());
        Set(master, "buffEnemy", enemyBuffs);
        Set(master, "playerWin", true);
        master.StartCoroutine(TurnManager.instance.Starting(false));
    }

    [Fact]
    public void StatusHeldStaysShownWhenABuffPlays()
    {
        LogIn();
        StartGame master = BattleScene();

        AttackLog(master, new[] { 80, 70 }, new[] { "Freeze" }, new[] { "Freeze", "DefUp" });

        Assert.True(HostLoop.RunUntil(() => TurnManager.instance.cnt == 2, 2000), string.Join("\n", HostLoop.Errors));
        Assert.Equal(StatusEffect.Freeze, Get<StatusEffect>(AnimationController.instance.enemy, "statusType"));
        Assert.Empty(HostLoop.Errors);
    }

    [Fact]
    public void NextFrontMonsterShowsWhatItsFirstRowLists()
    {
        LogIn();
        StartGame master = BattleScene();
        Set(master, "enemy", new[] { Fighter("M00003"), Fighter("M00001") });
        Set(master, "enemyID", new[] { "M00003", "M00001" });
        master.tempHealthEnemy = new[] { 90, 90 };

        // The stunned front enemy with AtkUp falls; the next one holds the same in its first row.
        AttackLog(master, new[] { 0, 80 }, new[] { "Stun", "AtkUp" }, new[] { "Stun", "AtkUp" });

        AnimationController anim = AnimationController.instance;
        AnimationData fallen = anim.enemy;
        Assert.True(HostLoop.RunUntil(() => TurnManager.instance.cnt == 1 && Get<BuffType>(anim.enemy, "buffType") == BuffType.AtkUp, 2000), string.Join("\n", HostLoop.Errors));
        Assert.NotSame(fallen, anim.enemy);
        Assert.True(HostLoop.RunUntil(() => TurnManager.instance.cnt == 2, 2000), string.Join("\n", HostLoop.Errors));
        Assert.Equal(StatusEffect.Stun, Get<StatusEffect>(anim.enemy, "statusType"));
        Assert.Empty(HostLoop.Errors);
    }

    private static PrefabMaterial[] Slots()
    {
        return new[] { Scene<PrefabMaterial>("Slot0"), Scene<PrefabMaterial>("Slot1"), Scene<PrefabMaterial>("Slot2") };
    }

    [Fact]
    public void TeamOfTwoOpensBattlePreparationWithAnEmptySlot()
    {
        SessionManager.SetLoginSession(JsonUtility.FromJson<UserSession>(
            "{\"u\":{\"i\":\"U7\",\"p\":\"0X1X-1\"},\"m\":{\"List\":[{\"i\":1,\"m\":\"M00001\"},{\"i\":2,\"m\":\"M00002\"}]},"
            + "\"i\":{\"List\":[]},\"s\":{\"List\":[]},\"q\":\"0,0\",\"c\":\"\",\"b\":\"\",\"w\":\"\"}"));
        new GameObject("UiManager").AddComponent<UiManager>();

        BattlePreparation preparation = Scene<BattlePreparation>("BattlePreparation", screen =>
        {
            Set(screen, "monstersSlot", Slots());
            Set(screen, "anim", screen.gameObject.AddComponent<LeantweenHelper>());
            Set(screen.GetComponent<LeantweenHelper>(), "animationName", new List<AnimationName>());
        });

        Assert.Empty(HostLoop.Errors);
        PrefabMaterial[] slots = Get<PrefabMaterial[]>(preparation, "monstersSlot");
        Assert.Equal("M00002", slots[1].Model.MonsterId);
        Assert.Null(slots[2].Model);
    }

    [Fact]
    public void WonCampaignBattleLeavesTheWinFlagForTheStageMap()
    {
        Scene<AudioManager>("AudioManager");
        StartGame master = Wire(new GameObject("Battle").AddComponent<StartGame>());
        Set(master, "transactionModel", new TransactionModel());
        BattleMaster.SetMaster(master);
        // The ad buttons of the screens before it (battle preparation's is the second).
        Set(Scene<AdsManager>("Ads"), "adsButton", new List<Button> { new GameObject("Ad0").AddComponent<Button>(), new GameObject("Ad1").AddComponent<Button>() });
        Scene<UIBattlePveManager>("BattleResult", screen =>
        {
            Set(screen, "colorFontWinLose", new Color[2]);
            Set(screen, "sizeFontWinLose", new float[2]);
            Set(screen, "posTextWinLose", new Vector3[2]);
            Set(screen, "monsters", Slots());
            Get<TextMeshProUGUI>(screen, "textStatus").gameObject.AddComponent<FontType>();
        });

        UIBattlePveManager.SetupStatus(STATUS_BATTLE.WIN, new[] { GameData.Instance.Monsters.Get("M00001"), null }, 3);
        HostLoop.RunFrames(120);

        Assert.Empty(HostLoop.Errors);
        Assert.True(UIBattlePveManager.IsWin);
    }
}
