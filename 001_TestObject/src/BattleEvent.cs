/*
 * Shows a battle event panel with one tab per difficulty. Each time the panel is enabled it
 * requests the event model from the server. BattleEventModel unpacks the reply, its millisecond
 * start and end times become local dates, and the tabs are filled one per fixed update. Claiming a
 * tab sends its difficulty index and rebuilds every tab from the returned model. Static members
 * expose the live instance's dates and localized strings to the tabs, so Awake must run before any
 * tab is set up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class BattleEvent : MonoBehaviour {

    private static BattleEvent instance;

    [SerializeField]
    private TextMeshProUGUI titleEvent;
    [SerializeField]
    private BattleEventTab[] tabs;

    [SerializeField]
    private BattleEventModel model;

    //button
    [SerializeField]
    private Button backButton;
    [SerializeField]
    private Button goButton;

    //sprite
    Sprite stamps;

    //date
    DateTime startDate;
    DateTime endDate;

    string durationKey;

    //image
    [SerializeField]
    Image[] imageStamps;

    //titlekey
    private string mapKey = "Worldmap";
    private string eventKey = "Event";
    private string[] titleKeys = new string[3];

    private void Awake()
    {
        instance = this;
        UIContentModelList uiContent = GameData.Instance.UIContent;
        // Localized strings are read once; titleKeys holds one format per difficulty, index 0 to
        // 2, and each tab fills its format with its target progress.
        durationKey = uiContent.Get("txt_DURATION_BATTLE_EVENT").Content;
        titleKeys[0] = uiContent.Get("txt_BATTLE_EVENT_EASY").Content;
        titleKeys[1] = uiContent.Get("txt_BATTLE_EVENT_HARD").Content;
        titleKeys[2] = uiContent.Get("txt_BATTLE_EVENT_ELITE").Content;
        backButton.onClick.AddListener(Back);
        goButton.onClick.AddListener(GoToMap);

        //sprite
        stamps = SpriteManager.GetPngSprite("icon_done");

        //image
        for (int i = 0; i < imageStamps.Length; i++)
        {
            if (stamps != null)
            {
                imageStamps[i].sprite = stamps;
                imageStamps[i].color = new Color(1f, 1f, 1f, 1f);
            }
        }

        EventManager.RequestEventStatic();
    }
    private void OnEnable()
    {
        // Event monsters are shown while the panel is enabled, and OnDisable hides all spawner
        // monsters again.
        MonsterSpawner.instance.EnableBattleEventMonster();
        MonsterSpawner.GetMonsterContainer.SetActive(true);
        GetModel();
        UiManager.instance.backClick += Back;
    }

    public static void SetTitle(string txt)
    {
        instance.titleEvent.text = txt;
    }

    private void OnDisable()
    {
        MonsterSpawner.DisableAllMonsters();
        UiManager.instance.backClick -= Back;
    }

    public void GetModel()
    {
        UiManager.SetLoadingOn();
        // Sends request X with no model attached, while ClaimReward sends the same key with an
        // action model.
        NetworkRequest req = new NetworkRequest("X");
        req.OnSuccess += delegate (object o)
        {
            model = (BattleEventModel)o;
            model.DeserializeModel();
            UiManager.SetLoadingOff();
            Setup();
        };
        req.OnFailure += delegate (string msg)
        {
            UiManager.SetLoadingOff();
        };
        NetworkManager.instance.AssignImportantRequest(req);
        NetworkManager.instance.SendRequest(req);
    }

    public static void ClaimReward(int indexDifficulty)
    {
        AudioManager.instance.PlayUISFX(UISFX.SELECT);
        UiManager.SetLoadingOn();
        NetworkRequest req = new NetworkRequest("X");
        // The reply replaces the whole model and rebuilds every tab, so claimed and claimable
        // states come from the server and not from local changes.
        BattleEventActionModel model = new BattleEventActionModel();
        model.a = 1;
        model.d = indexDifficulty;
        req.PutModel(model);
        req.OnSuccess += delegate (object o) 
        {
            UiManager.SetLoadingOff();
            instance.model = (BattleEventModel)o;
            instance.model.DeserializeModel();
            instance.Setup();
        };
        req.OnFailure += delegate (string msg) 
        {
            UiManager.SetLoadingOff();
        };
        NetworkManager.instance.AssignImportantRequest(req);
        NetworkManager.instance.SendRequest(req);
    }

    private void Setup()
    {
        // Times arrive in milliseconds and are added as seconds to MainMenu.DefaultTime, so a
        // StartTime of 90000 becomes DefaultTime plus 90 seconds, which is then converted to local
        // time.
        startDate = MainMenu.DefaultTime.AddSeconds(model.StartTime / 1000d).ToLocalTime();
        endDate = MainMenu.DefaultTime.AddSeconds(model.EndTime / 1000d).ToLocalTime();

        // The dates are set first because each tab reads StartDate and EndDate during its own
        // Setup.
        StartCoroutine(DeserializeModel());
    }

    private void GoToMap()
    {
        AudioManager.instance.PlayUISFX(UISFX.SELECT);
        BattleMaster.GetMaster().AddCharacter();
        UiManager.instance.ShowUI(mapKey);
    }

    private void Back()
    {
        AudioManager.instance.PlayUISFX(UISFX.CLOSE_WINDOW);
        UiManager.instance.ShowUI(eventKey);
    }

    private IEnumerator DeserializeModel()
    {
        int length = model.Status.Length;
        // Tabs are filled only when the status and progress arrays match in length; entry i goes
        // to tabs[i] with i as its difficulty index.
        if (length == model.CurrentProgress.Length)
        {
            for (int i = 0; i < length; i++)
            {
                tabs[i].Setup(model.Items[i], model.CurrentProgress[i], model.TargetProgress[i], i, (BattleEventStatus)model.Status[i]);
                yield return new WaitForFixedUpdate();
            }
        }
    }

    public static DateTime StartDate
    {
        get
        {
            return instance.startDate;
        }
    }
    public static DateTime EndDate
    {
        get
        {
            return instance.endDate;
        }
    }

    public static string[] TitleKeys
    {
        get
        {
            return instance.titleKeys;
        }
    }

    public static string DurationKey
    {
        get
        {
            return instance.durationKey;
        }
    }

}

/// <summary>
/// Holds raw event data from the server reply. s and e are the start and end in milliseconds, and
/// r, c, t and l are packed strings that DeserializeModel unpacks into per-difficulty arrays.
/// </summary>
[System.Serializable]
public class BattleEventModel
{
    [SerializeField]
    private long s;
    [SerializeField]
    private long e;

    //items
    [SerializeField]
    private string r;

    //current progress
    [SerializeField]
    private string c;

    //target progress
    [SerializeField]
    private string t;

    //status
    [SerializeField]  
    private string l;

    private int[] status;
    private int[] currentProgress;
    private int[] targetProgress;
    /// <summary>
    /// Sized for three difficulties, matching the three title keys.
    /// </summary>
    private InventoryItemModel[][] items = new InventoryItemModel[3][];

    public long StartTime
    {
        get
        {
            return s;
        }
    }
    public long EndTime
    {
        get
        {
            return e;
        }
    }

    public int[] CurrentProgress
    {
        get
        {
            return currentProgress;
        }
    }

    public int[] TargetProgress
    {
        get
        {
            return targetProgress;
        }
    }

    public int[] Status
    {
        get
        {
            return status;
        }
    }

    public InventoryItemModel[][] Items
    {
        get
        {
            return items;
        }
    }

    public void DeserializeModel()
    {
        // r separates difficulties with ':', items within a difficulty with ',', and an item's id
        // and count with ';', while c, t and l hold one number per difficulty. For example, r =
        // "a;2,b;5:c;1" gives two groups: the first holds a with count 2 and b with count 5, and
        // the second holds c with count 1.
        string[] itemByDifficulty = r.Split(':');
        string[] currentByDifficulty = c.Split(',');
        string[] targetByDifficulty = t.Split(',');
        string[] statusByDifficulty = l.Split(',');
        int length = itemByDifficulty.Length;
        // On a group-count mismatch this returns before any array is touched, so previously
        // unpacked values stay in place.
        if (length != currentByDifficulty.Length)
            return;

        status = new int[length];
        currentProgress = new int[length];
        targetProgress = new int[length];
        for (int i = 0; i < length; i++)
        {
            string[] itemsByIndex = itemByDifficulty[i].Split(',');
            int itemLength = itemsByIndex.Length;
            items[i] = new InventoryItemModel[itemLength];
            for (int j = 0; j < itemLength; j++)
            {
                string[] itemIndex = itemsByIndex[j].Split(';');
                int iTemCount = 0;
                // An item whose count is not an integer leaves its slot null.
                if(int.TryParse(itemIndex[1], out iTemCount))
                {
                    InventoryItemModel item = new InventoryItemModel(itemIndex[0], iTemCount);
                    items[i][j] = item;
                }
            }
            // int.Parse throws FormatException on non-numeric status, progress or target text,
            // which leaves the arrays only partly filled.
            status[i] = int.Parse(statusByDifficulty[i]);
            currentProgress[i] = int.Parse(currentByDifficulty[i]);
            targetProgress[i] = int.Parse(targetByDifficulty[i]);
        }
    }
}

[System.Serializable]
public class BattleEventActionModel
{
    public int a;
    public int d;
}
