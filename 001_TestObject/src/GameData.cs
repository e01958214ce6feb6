/*
 * Loads the game's static tables once, from the resource folder picked by the preferred language,
 * and serves them through one lazily created shared instance. It also keeps a server-based clock
 * in GameTime, in milliseconds since the Unix epoch. _Update advances that clock locally each
 * frame, and SyncTime overwrites it with the server value every 15 seconds through AutoSyncTime.
 * SyncTime also watches for the server date passing a stored day checkpoint, and when it does it
 * tells the UI to move to the next day. UpdateShop and UpdateMSUI replace the shop and UI-content
 * tables while the game runs.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

public class GameData
{

    /// <summary>
    /// Server time in milliseconds since 1970-01-01 UTC, set by SyncTime and advanced between syncs
    /// by _Update.
    /// </summary>
    public static long GameTime;

    private static GameData instance;

    private AreaModelList areas;
    private ElementList elements;
    private InboxTypeList inboxType;
    private ItemModelList items;
    private MonsterModelList monsters;
    private ShopModelList shops;
    private SkillModelList skills;
    private AchievementModelList achievementList;
    private StageList stages;
    private UIContentModelList uiContent;
    private PvpPointModelList pvpPointList;
    private DailyLoginModelList dailyLogins;
    private DailyQuestModelList dailyQuests;
    private TradeCostModelist tradeModellist;
    private MonsterColorModelList monsterColorlist;
    private FontModelList fontList;
    /// <summary>
    /// A value of -1 means no checkpoint is set. The next successful SyncTime then sets it to the
    /// day after the server date.
    /// </summary>
    private static int checkPointDay = -1, checkPointMonth = -1, checkPointYear = -1;
    public GachaModelList GachaList;
    public bool isLoaded = false;

    /// <summary>
    /// The folder must be set before any load below, because each loader reads from
    /// DataLoader.JSON_FOLDER. With the default language that folder is "JSON - EN". Each
    /// Deserialize, Generate or SetIndexesAsID call runs right after its own list is loaded, so
    /// that list is complete before anything reads it.
    /// </summary>
    private GameData()
    {
        DataLoader.JSON_FOLDER = "JSON - " + GetPreferredLanguage();

        elements = DataLoader.LoadFromResourcesJSON<ElementList, ElementType>("Elements");

        monsters = DataLoader.LoadMonsters();
        monsters.DeserializeMonstersEvolution();

        items = DataLoader.LoadItems();

        skills = DataLoader.LoadSkills();
        skills.DeserializeSkillUpMaterials();
        shops = DataLoader.LoadShops();
        shops.GenerateWares();

        // ui content

        uiContent = DataLoader.LoadUIContent();

        stages = DataLoader.LoadFromResources<StageList>("Stages");
        stages.DeserializeStagesRewards();

        areas = DataLoader.LoadFromResources<AreaModelList>("Areas");

        inboxType = DataLoader.LoadFromResources<InboxTypeList>("Inbox_type");

        dailyLogins = DataLoader.LoadFromResources<DailyLoginModelList>("Daily_reward");

        monsterColorlist = DataLoader.LoadFromResourcesJSON<MonsterColorModelList, MonsterColorModel>("MonsterColors");
        fontList = DataLoader.LoadFromResourcesJSON<FontModelList, FontModel>("Fonts");

        monsterColorlist.Deserialize();

        pvpPointList = DataLoader.LoadFromResourcesJSON<PvpPointModelList, PvpPointModel>("PvpPoints");

        tradeModellist = DataLoader.LoadFromResourcesJSON<TradeCostModelist, TradeCostModel>("Trade");

        achievementList = DataLoader.LoadFromResourcesJSON<AchievementModelList, AchievementModel>("Achievements");
        achievementList.DeserializeReward();

        dailyLogins.SetIndexesAsID();

        dailyQuests = DataLoader.LoadFromResources<DailyQuestModelList>("Daily_quest");
        dailyQuests.SetIndexesAsID();

        GachaList = DataLoader.LoadFromResourcesJSON<GachaModelList, GachaModel>("Gacha");

        Input.multiTouchEnabled = false;

        if (Application.isEditor)
        {
            Application.runInBackground = true;
        }
    }

    /// <summary>
    /// Builds the tables on first access. Initiate does the same without returning the instance, so
    /// whichever is called first loads the data, and only once.
    /// </summary>
    public static GameData Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameData();
            }
            return instance;
        }
    }

    /// <summary>
    /// Reads the "gpl" preference and returns "EN" when it has never been stored.
    /// </summary>
    public static string GetPreferredLanguage()
    {
        return PlayerPrefs.GetString("gpl", "EN");
    }

    public AreaModelList Areas
    {
        get
        {
            return areas;
        }
    }

    public FontModelList FontList
    {
        get
        {
            return fontList;
        }
    }

    public AchievementModelList Achievement
    {
        get
        {
            return achievementList;
        }
    }

    public MonsterColorModelList MonsterColors
    {
        get
        {
            return monsterColorlist;
        }
    }

    public PvpPointModelList PvpPoints
    {
        get
        {
            return pvpPointList;
        }
    }

    public ElementList Elements
    {
        get
        {
            return elements;
        }
    }

    public InboxTypeList InboxType
    {
        get
        {
            return inboxType;
        }
    }

    public ItemModelList Items
    {
        get
        {
            return items;
        }
    }

    public TradeCostModelist Trade
    {
        get
        {
            return tradeModellist;
        }
    }

    public MonsterModelList Monsters
    {
        get
        {
            return monsters;
        }
    }

    /// <summary>
    /// The setter lets UpdateShop swap in the shop list received from the server.
    /// </summary>
    public ShopModelList Shops
    {
        get
        {
            return shops;
        }
        set
        {
            shops = value;
        }
    }

    public SkillModelList Skills
    {
        get
        {
            return skills;
        }
    }

    public StageList Stages
    {
        get
        {
            return stages;
        }
    }

    public UIContentModelList UIContent
    {
        get
        {
            return uiContent;
        }
        set
        {
            uiContent = value;
        }
    }

    public DailyLoginModelList DailyLogins
    {
        get
        {
            return dailyLogins;
        }
    }

    public DailyQuestModelList DailyQuests
    {
        get
        {
            return dailyQuests;
        }
    }

    public static void Initiate()
    {
        if (instance == null)
        {
            instance = new GameData();
        }
    }

    /// <summary>
    /// Sends request "6", and on success reads the server time stored under key "6" in the
    /// response. The stamina display is refreshed only when a user model exists.
    /// </summary>
    public static void SyncTime()
    {
        NetworkRequest req = new NetworkRequest("6");
        req.OnSuccess += delegate (object res)
        {
            GameTime = ((SFSObject)res).GetLong("6");
            if (SessionManager.CurrentSession.GetUserModel() != null)
            {
                UiManager.instance.SetStamina();
            }

            DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(GameTime);
            // On the first sync the checkpoint becomes tomorrow, so the comparison below fails on
            // that same call. For example, at server time 10 Mar 23:59 the checkpoint becomes 11
            // Mar. A sync at 11 Mar 00:05 then passes.
            if (checkPointDay == -1)
            {
                DateTime dt = dtDateTime.AddDays(1);
                checkPointDay = dt.Day;
                checkPointMonth = dt.Month;
                checkPointYear = dt.Year;
            }

            // The checkpoint is compared as a whole date, so month and year boundaries are
            // handled. Example: a checkpoint of 31 Jan against a server date of 1 Feb passes.
            if(checkPointDay != -1 && new DateTime(checkPointYear, checkPointMonth, checkPointDay) <= dtDateTime.Date)
            {
                // Clearing the checkpoint makes the next sync set a new one a day after its server
                // date, so the rollover fires once per day boundary.
                checkPointDay = -1;
                checkPointMonth = -1;
                checkPointYear = -1;
                UiManager.instance.MoveOnToTheNextDay();
            }
        };

        NetworkManager.Instance.SendRequest(req);
    }

    /// <summary>
    /// Must be called every frame by its owner. For example, a frame with deltaTime 0.0333 adds 33
    /// ms, because the cast truncates the fraction.
    /// </summary>
    public static void _Update()
    {
        GameTime += (long)(Time.deltaTime * 1000);
    }

    /// <summary>
    /// Never ends by itself. GameData is not a MonoBehaviour, so this must be started with
    /// StartCoroutine on some component, and it stops only when that coroutine is stopped.
    /// </summary>
    public System.Collections.IEnumerator AutoSyncTime()
    {
        while (true)
        {
            SyncTime();
            yield return new WaitForSeconds(15f);
        }
    }

    /// <summary>
    /// Replaces the shop table with the server's list and rebuilds its wares, as the constructor
    /// does for the bundled list. The network loading indicator is hidden only in the success
    /// handler.
    /// </summary>
    public static void UpdateShop()
    {
        NetworkRequest req = new NetworkRequest("K");
        req.OnSuccess += delegate (object res) {
            Instance.Shops = (ShopModelList)res;
            Instance.Shops.GenerateWares();
            UiManager.instance.HideLoadingNetwork();
        };
        req.OnFailure += delegate (string msg) {
        };
        req.OnNetworkError += delegate (ErrorCode code, string msg) {
        };
        NetworkManager.Instance.AssignImportantRequest(req);
        NetworkManager.Instance.SendRequest(req);
    }

    /// <summary>
    /// Reloads UI content from the current JSON_FOLDER, so a changed language folder takes effect.
    /// Going through Instance first ensures that instance exists before isLoaded is set.
    /// </summary>
    public static void UpdateMSUI()
    {
        GameData.Instance.UIContent = DataLoader.LoadUIContent();
        instance.isLoaded = true;
    }

}
