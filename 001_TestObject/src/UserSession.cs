/*
 * Holds the signed-in player's serialized state and hands it to the rest of the game: the user
 * model, monster box, inventory, inbox and friend lists, plus packed strings that are parsed into
 * lookup tables. ReloadSessionData renumbers the monster box, rebuilds the box and inventory
 * dictionaries, loads achievements and parses quest statuses. DoTransaction applies a server
 * transaction and then calls ReloadSessionData so the derived state matches the lists. The
 * stage-entry and reward-ad tables only exist after DeserializeStageEnter and DeserializeRewardAds
 * have run, so their getters and setters depend on that order.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class UserSession
{
    [SerializeField] private string TOKEN;

    [SerializeField] private string UNIQUE_ID;

    /// <summary>
    /// Player profile returned by GetUserModel; its Monster1, Monster2 and Monster3 values are used
    /// as positions in m.List by GetMonsterModelFormation.
    /// </summary>
    [SerializeField] private UserModel u;

    /// <summary>
    /// Monster box; SetMonsterBoxIndex rewrites each entry's BoxId to its list position, and
    /// DoTransaction addresses overrides by that same position.
    /// </summary>
    [SerializeField] private MonsterBox m;

    [SerializeField] private InventoryItemModelList i;

    /// <summary>
    /// Inbox list; NewInbox appends to it and ResetMailModel replaces it with a new, empty list.
    /// </summary>
    [SerializeField] private InboxModelList s;

    /// <summary>
    /// Comma-separated quest statuses, turned into the quests array by DeserializeQuests.
    /// </summary>
    [SerializeField] private string q;

    /// <summary>
    /// f, g and h are exposed read-only as FriendList, FriendRequestList and FriendPendingList.
    /// </summary>
    [SerializeField] private FriendModelList f;

    [SerializeField] private FriendModelList g;

    [SerializeField] private FriendModelList h;

    /// <summary>
    /// Packed achievements as "id;value" pairs joined by commas; for example "5;2,7;1" becomes
    /// {5:2, 7:1} in SetAchievementData.
    /// </summary>
    [SerializeField] private string c;
    /// <summary>
    /// Packed "key;count" pairs read by DeserializeStageEnter; the key is stored unchanged, so it
    /// only matches lookups written in the "stageId-difficulty" form that GetStageEntered builds.
    /// </summary>
    [SerializeField] private string b;
    /// <summary>
    /// Packed "id;total" pairs read by DeserializeRewardAds into rewardAds.
    /// </summary>
    [SerializeField] private string w;

    [SerializeField] private int p;
    public int G;
    /// <summary>
    /// LogIn is the only member that sets this, and it only ever sets it to true.
    /// </summary>
    private bool isLoggedIn = false;

    /// <summary>
    /// These tables are not serialized: achievements is built from c, stageEntered from b and
    /// rewardAds from w.
    /// </summary>
    private Dictionary<int, int> achievements;
    private Dictionary<string, int> stageEntered;
    private Dictionary<int, int> rewardAds;

    private int[] quests;

    public bool IsLoggedIn
    {
        get
        {
            return isLoggedIn;
        }
    }

    public void LogIn()
    {
        isLoggedIn = true;
    }

    public string Token
    {
        get
        {
            return TOKEN;
        }
        set
        {
            TOKEN = value;
        }
    }

    public string UniqueId
    {
        get
        {
            return UNIQUE_ID;
        }
        set
        {
            UNIQUE_ID = value;
        }
    }

    public UserModel GetUserModel()
    {
        return u;
    }

    public MonsterBox GetMonsterBox()
    {
        return m;
    }

    public InventoryItemModelList GetInventory()
    {
        return i;
    }

    public InboxModelList GetInbox()
    {
        return s;
    }

    /// <summary>
    /// A missing item gives 0 rather than a null access; GetGem and GetGachaTicket use the same
    /// pattern with their own item ids.
    /// </summary>
    public int GetCoin()
    {
        InventoryItemModel i = GetInventory().Get("IT0035");
        if (i == null)
        {
            return 0;
        }

        return i.Quantity;
    }

    public int GetGem()
    {
        InventoryItemModel i = GetInventory().Get("IT0036");
        if (i == null)
        {
            return 0;
        }

        return i.Quantity;
    }

    public int GetGachaTicket()
    {
        InventoryItemModel i = GetInventory().Get("IT0037");
        if (i == null)
        {
            return 0;
        }

        return i.Quantity;
    }

    /// <summary>
    /// The three slot values on the user model are list positions in the monster box, so they rely
    /// on m.List being in the order that SetMonsterBoxIndex numbered.
    /// </summary>
    public MonsterModel[] GetMonsterModelFormation()
    {
        MonsterModel[] monsters = new MonsterModel[3];
        monsters[0] = m.List[u.Monster1].Model;
        monsters[1] = m.List[u.Monster2].Model;
        monsters[2] = m.List[u.Monster3].Model;
        return monsters;
    }

    public override string ToString()
    {
        return u.UserID + " " + u.UserName;
    }

    /// <summary>
    /// To reload all only dictionary and monster stats
    /// </summary>
    public void ReloadSessionData()
    {
        SetMonsterBoxIndex();
        CreateDictionaries();
        SetAchievementData();
        DeserializeQuests();
    }

    /// <summary>
    /// Sets each BoxId to its position. For example, after removing the entry at position 1 from
    /// three entries, the former third entry becomes BoxId 1.
    /// </summary>
    public void SetMonsterBoxIndex()
    {
        int count = m.List.Count;

        for (int i = 0; i < count; i++)
        {
            m.Get(i).BoxId = i;
        }
    }

    void CreateDictionaries()
    {
        m.GenerateDictionary();
        i.GenerateDictionary();
    }

    public void CreateAchivement()
    {
        achievements = new Dictionary<int, int>();
    }

    /// <summary>
    /// Creates the table if it is missing, then parses c only when c is non-empty and the table is
    /// still empty. Once the table is loaded, later reloads keep the in-memory values, including
    /// UpdateAchievement changes, instead of re-reading c. Every entry needs two int fields, and a
    /// repeated id makes Add throw.
    /// </summary>
    void SetAchievementData()
    {
        if (achievements == null)
        {
            achievements = new Dictionary<int, int>();
        }

        if (c == null || c == string.Empty || c.Length <= 0)
        {
            return;
        }

        if (achievements.Count > 0)
        {
            return;
        }

        achievements = new Dictionary<int, int>();

        string[] rawData = c.Split(',');
        for (int i = 0; i < rawData.Length; i++)
        {
            string[] internalData = rawData[i].Split(';');
            achievements.Add(int.Parse(internalData[0]), int.Parse(internalData[1]));
        }
    }

    /// <summary>
    /// Appends new monsters, then adjusts inventory quantities by item id, then handles overrides
    /// by BoxId. An override with a MonsterId replaces the entry at that position, and one without
    /// a MonsterId marks that entry for removal. Removals wait until the loop ends so that they do
    /// not shift the positions that later overrides index by. ReloadSessionData then renumbers the
    /// box and rebuilds the dictionaries, and the currency display refreshes if a UiManager exists.
    /// </summary>
    public void DoTransaction(TransactionModel transaction)
    {
        List<BoxModel> toRemove = new List<BoxModel>();
        transaction.Monster.ForEach(newMonster =>
        {
            m.Add(newMonster);
        });

        transaction.Inventory.ForEach(itemDelta =>
        {
            i.ModifyValue(itemDelta.ItemId, itemDelta.Quantity);
        });

        //update according to the correct
        transaction.OverrideMonster.ForEach(update =>
        {
            if (update.MonsterId != null)
                m.List[update.BoxId] = update;
            else
                toRemove.Add(m.List[update.BoxId]);
        });

        // Removal is by reference, so the entries chosen earlier are the ones removed; the reload
        // that follows renumbers the remaining entries from 0.
        for (int i = toRemove.Count - 1; i >= 0; i--)
        {
            m.List.Remove(toRemove[i]);
        }

        ReloadSessionData();
        if (UiManager.instance != null)
        {
            UiManager.instance.SetCurrency();
        }
    }

    public int BuyPVPTicket
    {
        get
        {
            return p;
        }
        set
        {
            p = value;
        }
    }

    /// <summary>
    /// Appends each non-null entry in order; an exception thrown while appending is swallowed, and
    /// the loop goes on with the next entry.
    /// </summary>
    public void NewInbox(InboxModelList model)
    {
        int c = model.List.Count;
        if (c > 0)
        {
            for (int i = 0; i < c; i++)
            {
                InboxModel newInbox = new InboxModel();
                newInbox = model.List[i];
                try
                {
                    if(newInbox != null)
                    {
                        s.List.Add(newInbox);
                    }
                }
                catch
                {
                }
            }
        }
    }

    public void InboxAction()
    {

    }

    /// <summary>
    /// index must be within quests, whose length is the number of entries in q, or six after
    /// SetToTheNextDay.
    /// </summary>
    public int GetQuestStatus(int index)
    {
        return quests[index];
    }

    /// <summary>
    /// Re-parses at once so that GetQuestStatus reflects the new string.
    /// </summary>
    public void UpdateQuestStatus(string newStat)
    {
        q = newStat;
        DeserializeQuests();
    }

    #region Friends
    public FriendModelList FriendList
    {
        get
        {
            return f;
        }
    }

    public FriendModelList FriendRequestList
    {
        get
        {
            return g;
        }
    }

    public FriendModelList FriendPendingList
    {
        get 
        {
            return h;
        }
    }
    #endregion

    /// <summary>
    /// Resets quest statuses to six zeros without changing q, so a later ReloadSessionData or
    /// UpdateQuestStatus replaces them with whatever q holds.
    /// </summary>
    public void SetToTheNextDay()
    {
        quests = new int[6];
        u.SetToTheNextDay();
    }

    public void ResetMailModel()
    {
        s = new InboxModelList();
    }

    #region New Achievement
    /// <summary>
    /// The stored int is cast to AchievementStat, and ids with no entry count as Uncleared. The
    /// table must already exist, created by CreateAchivement or SetAchievementData.
    /// </summary>
    public AchievementStat GetAchievement(int index)
    {
        if (achievements.ContainsKey(index))
        {
            return (AchievementStat)achievements[index];
        }

        return AchievementStat.Uncleared;
    }

    public int GetAchievementProgress(int index)
    {
        if (achievements.ContainsKey(index))
        {
            return achievements[index];
        }

        return 0;
    }

    /// <summary>
    /// Overwrites the value for an id that is already present and adds an entry for a new id.
    /// </summary>
    public void UpdateAchievement(AchievementUpdateModel model)
    {
        if (achievements.ContainsKey(model.AchievementId))
        {
            achievements[model.AchievementId] = model.Value;
        }
        else
        {
            achievements.Add(model.AchievementId, model.Value);
        }
    }

    public Dictionary<int, int> AchievementsDictionary { get { return achievements; } }

    /// <summary>
    /// The dictionary indexer adds the id if it is missing, so this marks an achievement Claimed
    /// even when it had no entry.
    /// </summary>
    public void UpdateAchievement(int index)
    {
        achievements[index] = (int)AchievementStat.Claimed;
    }
    #endregion

    /// <summary>
    /// The key is "stageId-difficulty" with the difficulty's int value; for example, stage 12 at
    /// difficulty 2 uses "12-2". An unseen key gives 0. stageEntered must already be built by
    /// DeserializeStageEnter.
    /// </summary>
    public int GetStageEntered(int stageId, Difficulty difficulty)
    {
        if (stageEntered.ContainsKey(stageId.ToString() + "-" + ((int)difficulty).ToString()))
        {
            return stageEntered[stageId.ToString() + "-" + ((int)difficulty).ToString()];
        }

        return 0;
    }

    /// <summary>
    /// Stores the current count plus 1, so the first entry into a stage records 1.
    /// </summary>
    public void UpdateEnterStage(int stageId, Difficulty difficulty)
    {
        if (stageEntered.ContainsKey(stageId.ToString() + "-" + ((int)difficulty).ToString()))
        {
            stageEntered[stageId.ToString() + "-" + ((int)difficulty).ToString()] = GetStageEntered(stageId, difficulty) + 1;
        }
        else
        {
            stageEntered.Add(stageId.ToString() + "-" + ((int)difficulty).ToString(), GetStageEntered(stageId, difficulty) + 1);
        }
    }
    /// <summary>
    /// Keyed by the enum's int value and returns 0 when absent; rewardAds must exist from
    /// DeserializeRewardAds.
    /// </summary>
    public int GetRewardAds(RewardAdsId raw)
    {
        if (rewardAds.ContainsKey((int)raw))
        {
            return rewardAds[(int)raw];
        }

        return 0;
    }

    public void SetRewardAds(RewardAdsId raw, int total)
    {
        if (rewardAds.ContainsKey((int)raw))
        {
            rewardAds[(int)raw] = total;
        }
        else
        {
            rewardAds.Add((int)raw, total);
        }
    } 

    #region Deserializations
    /// <summary>
    /// A failed TryParse leaves the default 0, so "1,x,3" gives [1,0,3]. An empty q gives a single
    /// 0, because splitting an empty string yields one empty entry.
    /// </summary>
    void DeserializeQuests()
    {
        string[] rawQuests = q.Split(',');

        quests = new int[rawQuests.Length];

        for (int i = 0; i < quests.Length; i++)
        {
            int result = 0;
            if (int.TryParse(rawQuests[i], out result))
            {
                quests[i] = result;
            }
        }
    }

    /// <summary>
    /// Each call builds a new table, discarding counts added by UpdateEnterStage that are not in b.
    /// A null or empty b leaves the table empty.
    /// </summary>
    public void DeserializeStageEnter()
    {
        stageEntered = new Dictionary<string, int>();

        if (b == null || string.IsNullOrEmpty(b))
        {
            return;
        }

        string[] stageEnterRaw = b.Split(',');
        int length = stageEnterRaw.Length;

        for (int i = 0; i < length; i++)
        {
            string[] stageEnterDetail = stageEnterRaw[i].Split(';');
            stageEntered.Add(stageEnterDetail[0], int.Parse(stageEnterDetail[1]));
        }
    }

    /// <summary>
    /// Same layout as the stage table with int keys; for example "1;3,2;0" gives {1:3, 2:0}, and a
    /// repeated id makes Add throw.
    /// </summary>
    public void DeserializeRewardAds()
    {
        rewardAds = new Dictionary<int, int>();
        if (w == null || string.IsNullOrEmpty(w))
        {
            return;
        }

        string[] rewardAdsRaw = w.Split(',');
        int length = rewardAdsRaw.Length;

        for (int i = 0; i < length; i++)
        {
            string[] rewardAdsDetail = rewardAdsRaw[i].Split(';');
            rewardAds.Add(int.Parse(rewardAdsDetail[0]), int.Parse(rewardAdsDetail[1]));
        }
    }
    #endregion
}
