/*
 * Builds battle, replay, preparation and result scenes out of bare GameObjects, then drives them
 * frame by frame through HostLoop and checks their private state with xUnit. Wire, Scene and
 * Asleep make each object: Wire fills the empty engine-typed fields, and the object's active state
 * decides whether it wakes. Arena, BattleScene, WholeHud and ReplayScene each build on the one
 * before. They share static singletons (UIBattle.instance, ChatManager's instance,
 * MainMenu.instance, the BattleMaster, TurnManager's tile arrays, HostLoop.Prefabs), so each test
 * sets them again before it plays anything. Most tests call LogIn or set a session first, and they
 * set the battle's log arrays before they start TurnManager.Starting.
 */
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
    /// <summary>
    /// Public and non-public instance fields, so private serialized fields are reached too. Private
    /// fields declared on a base class are not returned by GetFields, so Wire and Set never see
    /// them through these flags.
    /// </summary>
    private const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// Writes a static field by name, public or not. A misspelled name makes GetField return null,
    /// and the SetValue call then throws NullReferenceException.
    /// </summary>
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
            // An array field is judged by its element type, so an Image[] field is handled like an
            // Image field.
            Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
            object value = field.GetValue(target);
            // Skips a field whose type is not from the engine's own assembly, such as the game's
            // types. It also skips a field whose type is not a UnityEngine.Object, such as Vector3
            // or Color, and a field that already holds a value. An empty array counts as unset and
            // is replaced, while a null array gets filled.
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
            // Every array gets 12 elements, whatever the field would hold in a prefab. Each
            // element is a separate object named after the field plus its index: an Image[] field
            // named icons becomes icons0 through icons11.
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
        // A component type gets a new GameObject named after the field and carrying that
        // component. An abstract type such as Graphic, or a non-component object such as Material
        // or Sprite, gives null, so that field stays empty.
        return typeof(Component).IsAssignableFrom(type) && !type.IsAbstract ? Add(new GameObject(name), type) : null;
    }

    private static object Add(GameObject go, Type type)
    {
        // The component type is only known at run time, so the generic AddComponent<T> is closed
        // over it by reflection. Type.EmptyTypes selects the overload that takes no parameters.
        return typeof(GameObject).GetMethod("AddComponent", Type.EmptyTypes).MakeGenericMethod(type).Invoke(go, null);
    }

    /// <summary>
    /// Adds the given component types in the order they are passed.
    /// </summary>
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
        // The object is built inactive, so it cannot wake before the prefab callback has filled in
        // what Wire cannot make.
        T component = Asleep<T>(name);
        prefab?.Invoke(component);
        // Wakes the object only now, once its fields are complete.
        component.gameObject.SetActive(true);
        return component;
    }

    /// <summary>
    /// A wired scene object that stays inactive, so it never wakes.
    /// </summary>
    private static T Asleep<T>(string name) where T : Component
    {
        GameObject go = new GameObject(name);
        // Deactivated before AddComponent, so the component is wired while it is asleep and stays
        // asleep unless a test activates it.
        go.SetActive(false);
        return Wire(go.AddComponent<T>());
    }

    private static GameObject Fighter(string name)
    {
        // Adds Character_Status to the object that Spine returns for the same name.
        GameObject go = Spine(name);
        go.AddComponent<Character_Status>();
        return go;
    }

    /// <summary>
    /// What the battle scene holds before a battle: the battle HUD (asleep, since its Start needs
    /// the whole prefab), chat, help, the main menu and the effect pools.
    /// </summary>
    private static StartGame Arena()
    {
        Scene<AudioManager>("AudioManager");
        Scene<HelpManager>("Help");
        // Chat stays asleep, so its static instance is written by reflection instead.
        ChatManager chat = Asleep<ChatManager>("Chat");
        SetStatic(typeof(ChatManager), "instance", chat);
        GameObject chatButton = Holder("ChatButton", typeof(RectTransform), typeof(Image));
        chatButton.SetActive(false);
        Set(chat, "chatButton", chatButton.GetComponent<RectTransform>());

        // The HUD is asleep, so UIBattle.instance is assigned by hand on the next line.
        UIBattle hud = Asleep<UIBattle>("BattleUI");
        UIBattle.instance = hud;
        GameObject turnFrame = Holder("TurnFrame");
        turnFrame.transform.SetParent(hud.transform);
        // Moves the turnPlayer text that Wire made under a TurnFrame child of the HUD, as the
        // prefab nests it.
        Get<TextMeshProUGUI>(hud, "turnPlayer").transform.SetParent(turnFrame.transform);
        // goText is an ArrayList, which is not an engine type, so Wire leaves it alone. The list
        // must already exist for Add to work, and it gets one damage-text object here.
        Get<ArrayList>(hud, "goText").Add(Holder("DamageText", typeof(TextMeshProUGUI), typeof(Animation)));
        // Replaces Wire's 12 plain objects with two hit images, player first and enemy second.
        // Each carries an Image and a LeantweenHelper.
        Set(hud, "hitImage", new[] { Holder("HitPlayer", typeof(Image), typeof(LeantweenHelper)), Holder("HitEnemy", typeof(Image), typeof(LeantweenHelper)) });
        foreach (GameObject hit in Get<GameObject[]>(hud, "hitImage"))
        {
            // Each helper's animationName list is a field of the game's own type, so Wire leaves
            // it unset and it is given an empty list here.
            Set(hit.GetComponent<LeantweenHelper>(), "animationName", new List<AnimationName>());
        }
        Set(hud, "monstersTop", Slots());
        MainMenu.instance = Asleep<MainMenu>("MainMenu");
        SetStatic(typeof(UIBattle), "txtSkillPlayer", new GameObject("SkillInfo").AddComponent<TextMeshProUGUI>());
        SetStatic(typeof(UIBattle), "txtSkillEnemy", new GameObject("SkillInfoEnemy").AddComponent<TextMeshProUGUI>());

        // The effect container is made before the battle objects but pooled only after the first
        // frame has run.
        VisualEffectContainer effects = new GameObject("VFX").AddComponent<VisualEffectContainer>();
        GameObject battle = new GameObject("Battle");
        Wire(battle.AddComponent<AnimationController>());
        // StartGame sits on the same object as AnimationController, and both are wired.
        StartGame master = Wire(battle.AddComponent<StartGame>());
        BattleMaster.SetMaster(master);
        // These fields hold the game's own types or GameObjects that need components, so Wire
        // cannot make them.
        Set(master, "battUI", hud);
        Set(master, "battleCam", Holder("BattleCamera", typeof(Camera)));
        Set(master, "uiManager", new GameObject("UiManager").AddComponent<UiManager>());
        Set(master, "onEnvi", Asleep<TileInfo>("Tiles"));
        Set(master, "_turnManager", new GameObject("TurnManager").AddComponent<TurnManager>());
        // Runs one frame with everything active so far before PoolEffects is called.
        HostLoop.RunFrame();

        PoolEffects(effects);
        return master;
    }

    /// <summary>
    /// The battle scene once StartGame has spawned the teams of a campaign battle: a player team
    /// of two and one enemy.
    /// </summary>
    private static StartGame BattleScene()
    {
        StartGame master = Arena();
        // A campaign battle with two player fighters and one enemy. The id arrays repeat the
        // fighter names, and each tempHealth array holds one value per fighter.
        Set(master, "campaign", true);
        Set(master, "characterPlayer", new[] { Fighter("M00001"), Fighter("M00002") });
        Set(master, "enemy", new[] { Fighter("M00003") });
        Set(master, "playerID", new[] { "M00001", "M00002" });
        Set(master, "enemyID", new[] { "M00003" });
        master.tempHealthPlayer = new[] { 100, 80 };
        master.tempHealthEnemy = new[] { 90 };
        // Static tile arrays on TurnManager, one tile per side, that later tests overwrite.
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
        // Every log array has one entry per row, three here. In hlthe the enemy's health drops 50,
        // 30, 0, and the 0 in row 2 is the felled enemy.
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
        // Read back through TurnManager.stars at the end of the test.
        master.Stars = 3;

        // TurnManager.instance is expected to exist because StartGame's first frame ran in Arena.
        // The coroutine runs on the master's scheduler.
        master.StartCoroutine(TurnManager.instance.Starting(false));
        // Waits until the first row has played. The failure message lists HostLoop.Errors, so an
        // exception thrown during a frame shows up in the assertion.
        Assert.True(HostLoop.RunUntil(() => TurnManager.instance.cnt == 1, 2000), string.Join("\n", HostLoop.Errors));
        Assert.Equal(Skill.Fire, Get<Skill>(anim.player, "skillType"));
        Assert.Equal(BuffType.AtkUp, Get<BuffType>(anim.player, "buffType"));
        Assert.Equal(StatusEffect.Stun, Get<StatusEffect>(anim.enemy, "statusType"));
        Assert.True(anim.IsEnemyDying);
        // Once the stun row has played, the status clears and the dying flag is gone again.
        Assert.True(HostLoop.RunUntil(() => TurnManager.instance.cnt == 2, 2000), string.Join("\n", HostLoop.Errors));
        Assert.Equal(StatusEffect.None, Get<StatusEffect>(anim.enemy, "statusType"));
        Assert.False(anim.IsEnemyDying);

        // The battle counts as finished once GameServer has received a request under key "1".
        Assert.True(HostLoop.RunUntil(() => GameServer.Received.Exists(request => request.Key == "1"), 2000), string.Join("\n", HostLoop.Errors));
        Assert.Empty(HostLoop.Errors);
        Assert.Equal("Die", Get<object>(anim.enemy, "action").ToString());
        // The enemy's grey health bar reads 0 once the final row has brought its health to 0.
        Assert.Equal(0f, Get<Image>(master.battUI, "bargreyE").fillAmount);
        Assert.Equal(3, TurnManager.stars);
    }

    /// <summary>
    /// Plays a log won by the player, who attacks for 10 each row and takes none; the enemy's front
    /// monster ends each row at the given health holding the given buffs and statuses.
    /// </summary>
    private static void AttackLog(StartGame master, int[] enemyHealth, params string[][] enemyBuffs)
    {
        // One row per buff array. enemyHealth must have the same length, which is not checked
        // here.
        int rows = enemyBuffs.Length;
        // The seven listed fields are zeroed for each row: no moves, skills, elements, or damage
        // to the player.
        foreach (string field in new[] { "movePlayer", "moveEnemy", "skillPlayer", "skillEnemy", "elementalP", "elementalE", "dmge" })
        {
            Set(master, field, new int[rows]);
        }
        Set(master, "dmgp", Enumerable.Repeat(10, rows).ToArray());
        Set(master, "hlthp", Enumerable.Repeat(80, rows).ToArray());
        Set(master, "hlthe", enemyHealth);
        // Enumerable.Repeat yields the same empty array instance for every row, so the rows share
        // one array.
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

        // Row 0 gives the enemy Freeze. Row 1 keeps Freeze and adds DefUp, and the check is that
        // the buff does not replace the shown status.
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
        // Two enemies with equal starting health. The front one is at 0 after row 0, and the
        // second one takes its place.
        Set(master, "enemy", new[] { Fighter("M00003"), Fighter("M00001") });
        Set(master, "enemyID", new[] { "M00003", "M00001" });
        master.tempHealthEnemy = new[] { 90, 90 };

        // The stunned front enemy with AtkUp falls; the next one holds the same in its first row.
        AttackLog(master, new[] { 0, 80 }, new[] { "Stun", "AtkUp" }, new[] { "Stun", "AtkUp" });

        AnimationController anim = AnimationController.instance;
        AnimationData fallen = anim.enemy;
        // Waits both for the first row and for the new front monster to show AtkUp. Checking cnt
        // alone could pass before the swap.
        Assert.True(HostLoop.RunUntil(() => TurnManager.instance.cnt == 1 && Get<BuffType>(anim.enemy, "buffType") == BuffType.AtkUp, 2000), string.Join("\n", HostLoop.Errors));
        // After the swap, anim.enemy is a different AnimationData object from the fallen one.
        Assert.NotSame(fallen, anim.enemy);
        Assert.True(HostLoop.RunUntil(() => TurnManager.instance.cnt == 2, 2000), string.Join("\n", HostLoop.Errors));
        Assert.Equal(StatusEffect.Stun, Get<StatusEffect>(anim.enemy, "statusType"));
        Assert.Empty(HostLoop.Errors);
    }

    /// <summary>
    /// A user named Ann whose front monster knows both skills.
    /// </summary>
    private static void Session()
    {
        // Replaces the current login session, which LogIn sets up beforehand.
        SessionManager.SetLoginSession(JsonUtility.FromJson<UserSession>(
            "{\"u\":{\"i\":\"U7\",\"n\":\"Ann\",\"p\":\"0X1X-1\"},\"m\":{\"List\":[{\"i\":1,\"m\":\"M00001\",\"s\":[{\"i\":\"SK0001\",\"l\":1},{\"i\":\"SK0002\",\"l\":1}]},"
            + "{\"i\":2,\"m\":\"M00002\"}]},\"i\":{\"List\":[]},\"s\":{\"List\":[]},\"q\":\"0,0\",\"c\":\"\",\"b\":\"\",\"w\":\"\"}"));
    }

    private static LeantweenHelper Tween(string name)
    {
        // The tween's animationName list is set empty for the same reason as in Arena: Wire skips
        // game types.
        LeantweenHelper tween = Part<LeantweenHelper>(name);
        Set(tween, "animationName", new List<AnimationName>());
        return tween;
    }

    /// <summary>
    /// The rest of the HUD prefab, which the HUD reads when it wakes and when the battle ends: the
    /// help button, the team and enemy slots, tweens, buttons, texts and the damage text prefab.
    /// </summary>
    private static void WholeHud(UIBattle hud)
    {
        // Parents the help button under the HUD, as it sits in the prefab.
        Holder("Help", typeof(Button), typeof(HelpButton)).transform.SetParent(hud.transform);
        // The broadcast manager stays asleep; only its instance and ticker tween are set.
        BroadcastMessageManager.instance = Asleep<BroadcastMessageManager>("Broadcast");
        Set(BroadcastMessageManager.instance, "anim", Tween("Ticker"));
        Set(hud, "monstersBattle", Slots());
        // slotEnemy takes the GameObjects of three fresh slots, not the PrefabMaterial components.
        Set(hud, "slotEnemy", Slots().Select(slot => slot.gameObject).ToArray());
        Set(hud, "monsterAnimations", new[] { Tween("Frame0"), Tween("Frame1"), Tween("Frame2") });
        Set(hud, "leanEditor", Part<LeantweenEditor>("Editor"));
        Set(hud, "leanContainer", Part<LeantweenEditor>("Container"));
        foreach (string tween in new[] { "anim", "anim2", "anim3" })
        {
            Set(hud, tween, Tween(tween));
        }
        foreach (string button in new[] { "resumeButton", "pauseButton", "exitButton", "retryButton", "kill" })
        {
            // Wire gave these fields bare GameObjects. The components the prefab carries on them
            // are added here.
            Get<GameObject>(hud, button).AddComponent<Button>();
        }
        foreach (string text in new[] { "percentEnemy", "skillInfo", "skillInfoEn" })
        {
            Get<GameObject>(hud, text).AddComponent<TextMeshProUGUI>();
        }
        Get<GameObject>(hud, "healthObject").AddComponent<Image>();
        Get<GameObject>(hud, "rectObj").AddComponent<RectTransform>();
        // Removes Arena's damage text and Wire's float-text objects. battleFonts becomes the only
        // damage-text source, and one array serves both normal and critical hits.
        Get<ArrayList>(hud, "goText").Clear();
        Set(hud, "floatText", null);
        Set(hud, "floatTextCrit", null);
        hud.battleFonts = hud.battleFontsCrit = new[] { Holder("DamageText", typeof(RectTransform), typeof(TextMeshProUGUI), typeof(Animation)) };
    }

    [Fact]
    public void LiveBattleHudWakesWithTheFrontMonstersSkills()
    {
        LogIn();
        Session();
        StartGame master = BattleScene();
        WholeHud(master.battUI);
        // A live battle's team ids are three, null for an empty slot.
        Set(master, "playerID", new[] { "M00001", "M00002", null });

        // The HUD wakes only now, after WholeHud and the three-slot playerID are in place. Three
        // frames are run so its start-up completes.
        master.battUI.gameObject.SetActive(true);
        HostLoop.RunFrames(3);

        Assert.Empty(HostLoop.Errors);
        // Both values come from the skills that Session gives the front monster, M00001.
        Assert.Equal(new[] { "2", "2" }, master._skillTypePlayer);
        Assert.Equal(new[] { "", "DefDown" }, master._skillSecondary);
    }

    /// <summary>
    /// What a replay loads besides the battle scene: the loading screens, the monster catalogue
    /// that the scene's JSONinitializer hands TempVariable, the prefabs (arena tiles, turn manager,
    /// each monster) and the PvP result screen, which shows the result text.
    /// </summary>
    private static TextMeshProUGUI ReplayScene()
    {
        LogIn();
        Session();
        StartGame master = Arena();
        WholeHud(master.battUI);
        // These fields belong to StartGame and are filled only when a replay is being played.
        Set(master, "battleUi", master.battUI.gameObject);
        Set(master, "animControll", AnimationController.instance);
        Set(master, "tileIndexPlayer", new[] { 0, 1, 2 });
        Set(master, "tileIndexEnemy", new[] { 0, 1, 2 });
        UiManager ui = UiManager.instance;
        Set(ui, "Loading", new GameObject("LoadingNetwork"));
        Set(ui, "idsMonster", new[] { "M00001", "M00002", "M00003" });
        foreach (string screen in new[] { "Loading", "PvpTournament" })
        {
            // The dictionary must already exist. Dictionary.Add throws on a key it already holds,
            // so these screens are added once per UiManager.
            Get<Dictionary<string, GameObject>>(ui, "dictionary").Add(screen, new GameObject(screen));
        }
        HistoryManager.instance = Asleep<HistoryManager>("History");
        Scene<TempVariable>("TempVariable");
        Scene<JSONinitializer>("JSONinitializer");
        // TempVariable must have received its monster array from JSONinitializer before the
        // prefabs below can be listed.
        Assert.True(HostLoop.RunUntil(() => TempVariable.instance != null && TempVariable.instance.arrMonster != null, 20));

        // Templates are parented under an inactive holder so they stay out of the live scene. Each
        // one is registered in HostLoop.Prefabs under its resource path.
        GameObject assets = new GameObject("Assets");
        assets.SetActive(false);
        Action<string, GameObject> prefab = (path, go) =>
        {
            go.transform.SetParent(assets.transform);
            HostLoop.Prefabs[path] = go;
        };
        // One fighter prefab per catalogue monster, found by its ResourceName.
        foreach (MonsterModel monster in GameData.Instance.Monsters.List)
        {
            prefab("Prefabs/Monsters/" + monster.ResourceName, Fighter(monster.MonsterId));
        }
        prefab("Prefabs/Temporary/Instantiate/Gameplay/Static/TurnManager", Holder("TurnManager", typeof(TurnManager)));
        // TilingObj is woken with its tiles set and then serves as the prefab. vfxPosition is set
        // by hand because Wire skips Vector3 arrays.
        prefab("Prefabs/Temporary/Instantiate/Gameplay/Static/TilingObj", Scene<TileInfo>("TilingObj", tiles =>
        {
            Set(tiles, "tilesPlayer", new[] { new GameObject("P0"), new GameObject("P1"), new GameObject("P2") });
            Set(tiles, "tilesEnemy", new[] { new GameObject("E0"), new GameObject("E1"), new GameObject("E2") });
            Set(tiles, "vfxPosition", new Vector3[2]);
            Get<GameObject>(tiles, "goObjectImage").AddComponent<SpriteRenderer>();
        }).gameObject);

        UIBattlePvpManager result = Scene<UIBattlePvpManager>("PvpResult", screen =>
        {
            screen.gameObject.AddComponent<LeantweenEditor>();
            Set(screen, "colorFontWinLose", new Color[2]);
            Set(screen, "sizeFontWinLose", new float[2]);
            Set(screen, "posTextWinLose", new Vector3[2]);
            Get<TextMeshProUGUI>(screen, "textStatus").gameObject.AddComponent<FontType>();
            Get<GameObject>(screen, "tapToConfirmInTier").AddComponent<Button>();
            Get<GameObject>(screen, "buttonTapToConfirm").AddComponent<Button>();
        });
        // Returns the status text for the tests to poll, since it stays empty until the replay
        // ends.
        return Get<TextMeshProUGUI>(result, "textStatus");
    }

    /// <summary>
    /// A logged battle as the server keeps it, from its actor's side: teams of three whose skill
    /// lists the server quotes, and two rows. In the first the actor's Inferno (fire) gains it
    /// AtkUp and lowers the target's defense; the actor wins.
    /// </summary>
    private static string LoggedBattle(string actor, string target)
    {
        // The team name is inserted with Replace rather than string.Format, because Format would
        // throw on the JSON braces.
        string team = "{\"n\":\"{0}\",\"m\":[{\"i\":\"M00001\",\"h\":100,\"k\":\"SK0001\\\",SK0002\\\"\"},{\"i\":\"M00002\",\"h\":100,\"k\":\"SK0001\\\"\"},"
            + "{\"i\":\"M00003\",\"h\":100,\"k\":\"SK0002\\\"\"}]}";
        string log = "{\"q\":1,\"l\":[{\"q\":2,\"t\":2,\"u\":2,\"r\":30,\"e\":100,\"f\":10,\"d\":70,\"y\":\"AtkUp\",\"h\":\"DefDown\"},"
            + "{\"r\":30,\"e\":90,\"f\":10,\"d\":40,\"y\":\"AtkUp\",\"h\":\"DefDown\"}]}";
        Func<string, string> base64 = json => Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(json));
        // The log and both teams are base64-encoded UTF-8 inside the outer object. The team built
        // with actor's name goes in w and the target's goes in e.
        return "{\"q\":\"" + base64(log) + "\",\"w\":\"" + base64(team.Replace("{0}", actor)) + "\",\"e\":\"" + base64(team.Replace("{0}", target)) + "\"}";
    }

    [Fact]
    public void ReplayOfALoggedBattlePlaysToItsEnd()
    {
        TextMeshProUGUI result = ReplayScene();
        Reply("H", "{\"H\":" + LoggedBattle("Ann", "Bob") + "}");

        // An asleep row is enough, since the test calls only GetHistoryReplay.
        Asleep<HistoryInfo>("HistoryRow").GetHistoryReplay();

        Assert.True(HostLoop.RunUntil(() => result.text != "", 2000), string.Join("\n", HostLoop.Errors));
        Assert.Empty(HostLoop.Errors);
        Assert.Equal(GameData.Instance.UIContent.Get("txt_YOU_WIN").Content, result.text);
        // The logged battle has two rows, so the turn count ends at 2.
        Assert.Equal(2, TurnManager.instance.cnt);
        Assert.Equal(StatusEffect.DefDown, Get<StatusEffect>(AnimationController.instance.enemy, "statusType"));
    }

    [Fact]
    public void TournamentReplayFromTheOtherSideShowsEachSidesBuffsOnItsOwnMonsters()
    {
        TextMeshProUGUI result = ReplayScene();
        // Bob acts and Ann, the session user, is the target. Because the actor wins, Ann's side
        // loses.
        Reply("T", "{\"a\":" + (int)TourneyAction.HistoryDetail + ",\"T\":" + LoggedBattle("Bob", "Ann") + "}");

        Asleep<HistoryPvpTournamentTab>("TournamentRow").Replay();

        Assert.True(HostLoop.RunUntil(() => result.text != "", 2000), string.Join("\n", HostLoop.Errors));
        Assert.Empty(HostLoop.Errors);
        Assert.Equal(GameData.Instance.UIContent.Get("txt_YOU_LOSE").Content, result.text);
        // The replay is seen from Ann's side, so the target's DefDown shows on the player side and
        // the enemy side shows no status.
        Assert.Equal(StatusEffect.DefDown, Get<StatusEffect>(AnimationController.instance.player, "statusType"));
        Assert.Equal(StatusEffect.None, Get<StatusEffect>(AnimationController.instance.enemy, "statusType"));
    }

    [Fact]
    public void FlippedRowSwapsItsElementalValues()
    {
        // Works on the model alone, with no scene.
        HistoryDetailModel replay = JsonUtility.FromJson<HistoryDetailModel>(LoggedBattle("Bob", "Ann"));
        replay.DeserializeData();

        replay.FlipActorTarget();

        BattleModel row = replay.BattleLogs.List[0];
        Assert.Equal(new[] { 0, 2 }, new[] { row.ActorElemental, row.TargetElemental });
    }

    [Fact]
    public void ChallengeOnATeamOfTwoThatFailsSkillSetupAcceptsNoBattle()
    {
        LogIn();
        Session();
        Scene<TempVariable>("TempVariable");
        Scene<JSONinitializer>("JSONinitializer");
        Assert.True(HostLoop.RunUntil(() => TempVariable.instance != null && TempVariable.instance.arrMonster != null, 20));
        // Wire gives the master a plain GameObject for loading, which the test activates below.
        StartGame master = Wire(new GameObject("Battle").AddComponent<StartGame>());
        BattleMaster.SetMaster(master);
        UiManager ui = new GameObject("UiManager").AddComponent<UiManager>();
        Set(ui, "Loading", new GameObject("LoadingNetwork"));
        Set(master, "uiManager", ui);
        // PVPEnemy.Challenge shows the loading screen before it starts the coroutine.
        GameObject loading = Get<GameObject>(master, "loading");
        loading.SetActive(true);
        // A rival team of two monsters, each listing one skill.
        MatchModel match = JsonUtility.FromJson<MatchModel>("{\"n\":\"Bob\",\"u\":100,\"m\":[{\"i\":\"M00001\",\"h\":100,\"k\":\"SK0001\"},{\"i\":\"M00002\",\"h\":100,\"k\":\"SK0001\"}]}");

        master.StartCoroutine(master.GetEnemyIdentified(match, true, 0));
        HostLoop.RunFrames(30);

        Assert.Empty(HostLoop.Errors);
        // No request under key "b" was sent, and the loading screen was hidden again.
        Assert.DoesNotContain(GameServer.Received, request => request.Key == "b");
        Assert.False(loading.activeSelf);
    }

    [Fact]
    public void SecondItemUseAfterAnEmptyFirstSlotUsesTheNextItem()
    {
        SessionManager.SetLoginSession(JsonUtility.FromJson<UserSession>(
            "{\"u\":{\"i\":\"U7\",\"p\":\"0X1X-1\"},\"m\":{\"List\":[{\"i\":1,\"m\":\"M00001\"}]},"
            + "\"i\":{\"List\":[{\"i\":\"IT0007\",\"q\":3}]},\"s\":{\"List\":[]},\"q\":\"0,0\",\"c\":\"\",\"b\":\"\",\"w\":\"\"}"));
        UiManager ui = new GameObject("UiManager").AddComponent<UiManager>();
        // The first chosen slot holds an empty model, and the next two each hold one IT0007.
        ui.itemChoosen.AddRange(new[] { new InventoryItemModel(), new InventoryItemModel("IT0007", 1), new InventoryItemModel("IT0007", 1) });
        UIBattle hud = Asleep<UIBattle>("BattleUI");

        // Two uses, each removing one IT0007 from the three held, so the quantity becomes 1. The
        // last chosen slot is cleared.
        hud.DeleteOnUse();
        hud.DeleteOnUse();

        Assert.Equal(1, SessionManager.CurrentSession.GetInventory().Get("IT0007").Quantity);
        Assert.Null(ui.itemChoosen[2]);
    }

    private static PrefabMaterial[] Slots()
    {
        // Three new awake slots on each call, so screens never share slot objects.
        return new[] { Scene<PrefabMaterial>("Slot0"), Scene<PrefabMaterial>("Slot1"), Scene<PrefabMaterial>("Slot2") };
    }

    [Fact]
    public void TeamOfTwoOpensBattlePreparationWithAnEmptySlot()
    {
        SessionManager.SetLoginSession(JsonUtility.FromJson<UserSession>(
            "{\"u\":{\"i\":\"U7\",\"p\":\"0X1X-1\"},\"m\":{\"List\":[{\"i\":1,\"m\":\"M00001\"},{\"i\":2,\"m\":\"M00002\"}]},"
            + "\"i\":{\"List\":[]},\"s\":{\"List\":[]},\"q\":\"0,0\",\"c\":\"\",\"b\":\"\",\"w\":\"\"}"));
        // Added to an active object, so the UiManager wakes at once.
        new GameObject("UiManager").AddComponent<UiManager>();

        BattlePreparation preparation = Scene<BattlePreparation>("BattlePreparation", screen =>
        {
            Set(screen, "monstersSlot", Slots());
            Set(screen, "anim", screen.gameObject.AddComponent<LeantweenHelper>());
            Set(screen.GetComponent<LeantweenHelper>(), "animationName", new List<AnimationName>());
        });

        Assert.Empty(HostLoop.Errors);
        PrefabMaterial[] slots = Get<PrefabMaterial[]>(preparation, "monstersSlot");
        // The two-monster team fills slots 0 and 1, and slot 2 is left with no model.
        Assert.Equal("M00002", slots[1].Model.MonsterId);
        Assert.Null(slots[2].Model);
    }

    [Fact]
    public void ItemPopupLeavesTheSmallPotionStockAsItIs()
    {
        SessionManager.SetLoginSession(JsonUtility.FromJson<UserSession>(
            "{\"u\":{\"i\":\"U7\",\"p\":\"0X1X-1\"},\"m\":{\"List\":[{\"i\":1,\"m\":\"M00001\"},{\"i\":2,\"m\":\"M00002\"}]},"
            + "\"i\":{\"List\":[{\"i\":\"IT0007\",\"q\":3},{\"i\":\"IT0009\",\"q\":2}]},\"s\":{\"List\":[]},\"q\":\"0,0\",\"c\":\"\",\"b\":\"\",\"w\":\"\"}"));
        new GameObject("UiManager").AddComponent<UiManager>();
        BattlePreparation preparation = Scene<BattlePreparation>("BattlePreparation", screen =>
        {
            Set(screen, "monstersSlot", Slots());
            Set(screen, "anim", screen.gameObject.AddComponent<LeantweenHelper>());
            Set(screen.GetComponent<LeantweenHelper>(), "animationName", new List<AnimationName>());
            // Three item tabs, asleep, in the order small, medium, large.
            Set(screen, "battlePrepTabItems", new[] { Asleep<BattlePreparationItemTab>("Small"), Asleep<BattlePreparationItemTab>("Medium"), Asleep<BattlePreparationItemTab>("Large") });
        });
        // A small potion in the first slot and a large one in the second; the third slot is tapped.
        UiManager.instance.itemChoosen[0] = new InventoryItemModel("IT0007", 1);
        UiManager.instance.itemChoosen[1] = new InventoryItemModel("IT0009", 1);

        preparation.ShowItemEquipPopup(2);

        Assert.Empty(HostLoop.Errors);
        // The inventory still holds 3, while the small tab shows 2: the 3 held less the one chosen
        // in slot 0.
        Assert.Equal(3, SessionManager.CurrentSession.GetInventory().Get("IT0007").Quantity);
        Assert.Equal("2", Get<BattlePreparationItemTab[]>(preparation, "battlePrepTabItems")[0].itemStack.text);
    }

    /// <summary>
    /// The campaign result screen after a battle, with the ad buttons of the screens before it
    /// (battle preparation's is the second).
    /// </summary>
    private static UIBattlePveManager ResultScreen()
    {
        Scene<AudioManager>("AudioManager");
        StartGame master = Wire(new GameObject("Battle").AddComponent<StartGame>());
        // transactionModel is a game type that Wire skips, so it is set by hand.
        Set(master, "transactionModel", new TransactionModel());
        BattleMaster.SetMaster(master);
        // Two ad buttons. Index 1 stands for battle preparation's button.
        Set(Scene<AdsManager>("Ads"), "adsButton", new List<Button> { new GameObject("Ad0").AddComponent<Button>(), new GameObject("Ad1").AddComponent<Button>() });
        return Scene<UIBattlePveManager>("BattleResult", screen =>
        {
            Set(screen, "colorFontWinLose", new Color[2]);
            Set(screen, "sizeFontWinLose", new float[2]);
            Set(screen, "posTextWinLose", new Vector3[2]);
            Set(screen, "monsters", Slots());
            Get<TextMeshProUGUI>(screen, "textStatus").gameObject.AddComponent<FontType>();
        });
    }

    [Fact]
    public void WonCampaignBattleLeavesTheWinFlagForTheStageMap()
    {
        ResultScreen();

        // A team whose second slot is null.
        UIBattlePveManager.SetupStatus(STATUS_BATTLE.WIN, new[] { GameData.Instance.Monsters.Get("M00001"), null }, 3);
        HostLoop.RunFrames(120);

        Assert.Empty(HostLoop.Errors);
        // IsWin is static, so the flag survives the result screen for the stage map to read.
        Assert.True(UIBattlePveManager.IsWin);
    }

    [Fact]
    public void LostBattleAfterAWinShowsNoNextStage()
    {
        UIBattlePveManager result = ResultScreen();
        UIBattlePveManager.SetupStatus(STATUS_BATTLE.WIN, new[] { GameData.Instance.Monsters.Get("M00001") }, 3);
        HostLoop.RunFrames(120);
        // Toggling the screen off and on again reuses it after the win, as a second battle would.
        result.gameObject.SetActive(false);

        result.gameObject.SetActive(true);
        UIBattlePveManager.SetupStatus(STATUS_BATTLE.LOSE, new MonsterModel[0], 0);
        HostLoop.RunFrames(10);

        Assert.Empty(HostLoop.Errors);
        // After a loss, neither the next-stage button nor the second confirm button is shown.
        Assert.False(Get<Button>(result, "nextStage").gameObject.activeSelf);
        Assert.False(Get<Button[]>(result, "confirmButtons")[1].gameObject.activeSelf);
    }
}
