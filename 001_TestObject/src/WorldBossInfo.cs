/*
 * Drives the world boss screen. On enable it loads the current boss, fetches its live status and
 * fills in the name, background, reward tabs, five participant rows, the player's rank and the
 * health bar. Initialize repeats every 30 seconds while the screen is enabled, and CheckTime
 * updates the event timer each second, leaving the screen when time runs out. The battle button
 * either saves the party and starts the fight or, while a cooldown runs, offers to spend diamonds.
 * BossParticipantModel holds one leaderboard row.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;

public class WorldBossInfo : MonoBehaviour
{
    /// <summary>
    /// The static FightingMonster and IsLoaded accessors read and write through this instance.
    /// </summary>
    public static WorldBossInfo instance;

    [Header("Models")]
    [SerializeField] BossUpdateModel model;
    [SerializeField] BossModel bossModel;

    [Header("Texts")]
    [SerializeField] TextMeshProUGUI timerText;
    [SerializeField] TextMeshProUGUI diamondText;
    [SerializeField] TextMeshProUGUI healthText;
    [SerializeField] TextMeshProUGUI coolDownText;
    [SerializeField] TextMeshProUGUI bossNameText;
    [SerializeField] TextMeshProUGUI myRankText;

    [Header("Images")]
    [SerializeField] Image healthBar;
    [SerializeField] Image bossBackground;

    [Header("Buttons")]
    [SerializeField] ButtonText2 battleButton;

    [Header("Groups")]
    [SerializeField] GameObject infoText;
    /// <summary>
    /// When the list starts empty, tab t is created in container t / 4, four tabs per container; it
    /// grows to twelve at most.
    /// </summary>
    [SerializeField] List<ItemTab> allItemTabs = new List<ItemTab>();
    [SerializeField] GameObject itemPrefab;
    [SerializeField] GameObject diamondIcon;
    /// <summary>
    /// One container per reward type, in the order highest damage, last hit, participation,
    /// matching the rewards array in Setup.
    /// </summary>
    [SerializeField] Transform[] rewardContainers;

    [Header("Scripts")]
    [SerializeField] RectTransform lastHitRect;
    [SerializeField] RectTransform participant;
    [SerializeField] RectTransform btnRect;

    LeantweenEditor anim;
    BattleModelList listBattle;
    FightingMonsterModel fighter;
    UIContentModelList textList;

    [Header("Squad DEF")]
    [SerializeField] PrefabMaterial[] slotMonsters;

    [Header("Leaderboard")]
    [SerializeField] BossEventParticipant[] participants;

    string bossResource;
    string key;
    string myRankString;
    string notEnoughDiamond;
    /// <summary>
    /// True while the cooldown countdown runs, which makes Battle offer the diamond purchase
    /// instead of fighting.
    /// </summary>
    bool isCounting;
    /// <summary>
    /// Cleared when a battle starts, and set again on battle failure, after a diamond purchase and
    /// on each Initialize.
    /// </summary>
    bool canClick;
    /// <summary>
    /// Reward tabs are built only while this is false; it is cleared on disable and through the
    /// static IsLoaded.
    /// </summary>
    bool isLoaded;
    /// <summary>
    /// Shown in place of both rank and damage when the player has no rank.
    /// </summary>
    string min = "-";

    private void Awake()
    {
        // The first instance stays in the static field; when an older one exists, this
        // object is destroyed.
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
            return;
        }

        anim = GetComponent<LeantweenEditor>();
        textList = GameData.Instance.UIContent;
    }

    void Start()
    {
        key = textList.Get("txt_CURRENT_BOSS_HP").Content;
        myRankString = textList.Get("txt_MY_RANK_AND_DAMAGE").Content;
        notEnoughDiamond = textList.Get("pop_TEXT_NOT_ENOUGH_DIAMONDS").Content;
        
        // On this layout the last-hit and participant panels move to x = 38, keeping their y.
        if (UiManager.isXRes)
        {
            Vector2 lastHitVec = new Vector2(38, lastHitRect.localPosition.y);
            lastHitRect.localPosition = lastHitVec;

            lastHitVec = new Vector2(38, participant.localPosition.y);
            participant.localPosition = lastHitVec;
        }
    }

    private void OnEnable()
    {
        // Cancels any refresh left from an earlier enable so only one 30-second loop runs; the
        // backClick subscription is undone in OnDisable.
        CancelInvoke(nameof(Initialize));
        UiManager.instance.backClick += Back;
        Initialize();

        if(UiManager.isXRes)
        {
            StartCoroutine(BtnSet());
        }
    }

    /// <summary>
    /// Waits half a second, then moves the battle button 20 units down from its current position.
    /// </summary>
    IEnumerator BtnSet()
    {
        yield return new WaitForSeconds(0.5f);

        Vector2 btnVec = new Vector2(btnRect.localPosition.x, btnRect.localPosition.y - 20);
        btnRect.localPosition = btnVec;
    }

    /// <summary>
    /// Redraws the formation, takes the current boss from WorldBossEventManager, requests live
    /// status with a cooldown check, starts the timer tick, and schedules itself again in 30
    /// seconds.
    /// </summary>
    void Initialize()
    {
        StartCoroutine(SetupFormation());
        bossModel = WorldBossEventManager.ModelOfBoss;
        GetUpdateModel(true);
        CheckTime();
        canClick = true;

        Invoke(nameof(Initialize), 30);
    }

    private void OnDisable()
    {
        UiManager.instance.backClick -= Back;

        // Clearing isLoaded makes the reward tabs rebuild the next time the screen opens.
        isLoaded = false;
        CancelInvoke(nameof(CheckTime));
        CancelInvoke(nameof(Initialize));
    }

    /// <summary>
    /// Sends request "n" with the boss id and, on success, stores the returned status and redraws
    /// through Setup. A failure only hides the loading overlay, so the previous model stays.
    /// </summary>
    void GetUpdateModel(bool isReset)
    {
        UiManager.SetLoadingOn();
        var request = new NetworkRequest("n");
        BossRequestModel reqModel = new BossRequestModel();
        reqModel.BossId = bossModel.BossId;
        request.PutModel(reqModel);

        request.OnSuccess += res =>
        {
            BossUpdateModel updateModel = (BossUpdateModel)res;
            model = updateModel;
            StartCoroutine(Setup());
            UiManager.SetLoadingOff();

            // CoolDown does nothing while already counting, and CountDown stops at once if
            // WaitingTime has passed, so the diamond cost stays visible only while a wait remains.
            if (isReset) CoolDown();
        };
        request.OnFailure += msg =>
        {
            UiManager.SetLoadingOff();
        };
        NetworkManager.instance.AssignImportantRequest(request);
        NetworkManager.instance.SendRequest(request);
    }

    /// <summary>
    /// The reward tabs are rebuilt only when isLoaded is false, while the participants, rank and
    /// health are redrawn on every call. The yields spread the work over frames.
    /// </summary>
    IEnumerator Setup()
    {
        //Setup name
        bossNameText.text = bossModel.BossName;

        //Setup resource
        bossResource = bossModel.ResourceId;

        //Background
        bossBackground.sprite = SpriteManager.GetSprite("event_boss_" + bossModel.ResourceId.ToLower().Split('_')[0]);

        //Reward info
        string[] rewards = { bossModel.HighestDamageReward, bossModel.LastHitReward, bossModel.ParticipationReward };

        int count = rewards.Length;

        int t = 0;

        if(!isLoaded)
        {
            //Reset currents
            foreach (var i in allItemTabs)
            {
                if (i.gameObject != null)
                {
                    i.gameObject.SetActive(false);
                }
            }
            // Each reward string holds comma-separated "itemId;quantity" entries. Only the first
            // four are shown, and any slot past the list gets a hidden tab. t advances on every
            // slot, so t = i * 4 + j; for example, a last-hit reward "A;5" fills tab 4 and leaves
            // tabs 5 to 7 hidden.
            for (int i = 0; i < count; i++) //3 boss does have 3 types of reward
            {
                string[] items = rewards[i].Split(',');
                int max = items.Length;

                for (int j = 0; j < 4; j++) //I know it's hardcoded. But I need it to be at least have 4 items for 4 containers
                {
                    if (j < max)
                    {
                        string[] datas = items[j].Split(';');
                        InventoryItemModel item = new InventoryItemModel(datas[0], int.Parse(datas[1]));

                        if (allItemTabs.Count < 12)
                        {
                            GameObject newGO = Instantiate(itemPrefab, rewardContainers[i]);
                            allItemTabs.Add(newGO.GetComponent<ItemTab>());
                        }

                        allItemTabs[t].gameObject.SetActive(true);
                        allItemTabs[t].Set(item);
                    }
                    else
                    {
                        // A tab that already exists at t keeps its state here, and the reset loop
                        // above has already hidden every existing tab.
                        if (allItemTabs.Count < 12)
                        {
                            GameObject newGO = Instantiate(itemPrefab, rewardContainers[i]);
                            allItemTabs.Add(newGO.GetComponent<ItemTab>());
                            allItemTabs[t].gameObject.SetActive(false);
                        }
                    }

                    t++;

                    yield return new WaitForEndOfFrame();
                }
                yield return new WaitForFixedUpdate();
            }

            isLoaded = true;
        }

        //Setup participant
        count = 0;
        // Participants arrive as comma-separated "name;damage;userId" rows. The first five fill
        // the rows in order, later rows are ignored, and missing rows show as empty.
        string[] players = new string[] { };

        if (model.Participants != null)
        {
            players = model.Participants.Split(',');
            count = players.Length; 
        }

        for (int i = 0; i < 5; i++)
        {
            if (i < count)
            {
                string[] datas = players[i].Split(';');
                BossParticipantModel participantModel = new BossParticipantModel(datas[0], int.Parse(datas[1]), datas[2]);
                participants[i].gameObject.SetActive(true);
                participants[i].Set(participantModel);
            }
            else
            {
                participants[i].gameObject.SetActive(true);
                participants[i].SetEmpty();
            }
            yield return new WaitForFixedUpdate();
        }

        // A rank of 0 counts as unranked, and both placeholders show "-".
        if (model.MyRank == 0)
        {
            myRankText.text = Util.GetFormattedString(myRankString, min, min);
        }
        else
        {
            myRankText.text = Util.GetFormattedString(myRankString, model.MyRank.ToString(), model.MyDamage.ToString());
        }

        //Setup hp
        fighter = JsonUtility.FromJson<FightingMonsterModel>(bossModel.DataModel);

        yield return StartCoroutine(SetupHealth());
    }

    /// <summary>
    /// The battle button is enabled only while the remaining HP is above zero. The display
    /// percentage is clamped at 0 and cut to one decimal digit by splitting its text; for example,
    /// 1234 of 5000 gives 24.68, shown as "24.6%".
    /// </summary>
    IEnumerator SetupHealth()
    {
        float percentHealth = (float)model.RemainingHP / (float)model.MaxHP;
        healthBar.fillAmount = percentHealth;

        // If enemy is dead
        battleButton.MyInteractable = percentHealth > 0;

        yield return new WaitForEndOfFrame();

        float percent = percentHealth * 100;
        percent = percent < 0 ? 0 : percent;

        string[] percentStr = percent.ToString().Split('.');
        if (percentStr.Length > 1)
        {
            percentStr[0] = percentStr[0] + '.' + percentStr[1][0];
        }
        string health = Util.GetFormattedString(key, percentStr[0] + "%", model.RemainingHP.ToString(), model.MaxHP.ToString());
        healthText.text = health;
    }

    /// <summary>
    /// Shows one monster per formation slot, resolving each box id through the session's monster
    /// box; slotMonsters needs at least as many entries as the formation.
    /// </summary>
    IEnumerator SetupFormation()
    {
        var count = UiManager.BoxIdMonster.Length;
        for (int i = 0; i < count; i++)
        {
            StartCoroutine(slotMonsters[i].SetStatusAsCoroutine(SessionManager.CurrentSession.GetMonsterBox().Get(UiManager.BoxIdMonster[i]).Model));
            yield return new WaitForFixedUpdate();
        }
    }

    public static FightingMonsterModel FightingMonster
    {
        get
        {
            return instance.fighter;
        }
    }
    /// <summary>
    /// Write-only; setting it to false makes the next Setup rebuild the reward tabs.
    /// </summary>
    public static bool IsLoaded
    {
        set
        {
            instance.isLoaded = value;
        }
    }

    public static void ShowInfo(MatchModel matchModel)
    {
        PlayerProfile.instance.SetStat(matchModel);
    }

    /// <summary>
    /// Opens the formation editor as a non-PvP formation with the current box ids and tells it to
    /// return to this screen.
    /// </summary>
    public void ToFormation()
    {
        AudioManager.instance.PlayUISFX(UISFX.SELECT);
        UiManager.instance.ShowUI("HeroMenuTournament");
        HeroMenuTournament.TargetUi = "WorldBossInfo";
        HeroMenuTournament.IsPvpTournament = false;
        HeroMenuTournament.TargetBoxIds = UiManager.BoxIdMonster.ToList();
    }

    public void PlayUISFX(int index)
    {
        AudioManager.instance.PlayUISFX(index);
    }

    void ToHome()
    {
        SetupDefaultFormation();
        UiManager.instance.ShowUI("Main Menu UI", 0.23f);
        anim.Play(1);
    }

    void SetupDefaultFormation()
    {
        UpdateParty(null);
    }

    /// <summary>
    /// Sends request "p" with the user model's monster indexes. action runs only on success, so
    /// DoBattle is skipped when saving fails. GetMonsters is called right after sending, without
    /// waiting for the reply.
    /// </summary>
    void UpdateParty(UnityAction action)
    {
        UiManager.SetLoadingOn();
        var request = new NetworkRequest("p");
        DefaultRequest reqModel = new DefaultRequest();
        reqModel.Param = SessionManager.CurrentSession.GetUserModel().MonstersIndex();
        request.PutModel(reqModel);

        request.OnSuccess += res =>
        {
            UiManager.SetLoadingOff();
            action?.Invoke();
        };
        request.OnFailure += msg =>
        {
            UiManager.SetLoadingOff();
        };
        NetworkManager.instance.AssignImportantRequest(request);
        NetworkManager.Instance.SendRequest(request);

        UiManager.instance.GetMonsters();
    }

    /// <summary>
    /// With no cooldown, one click saves the party and then starts the fight, and canClick blocks
    /// repeat clicks. During a cooldown it asks the player to confirm spending the required
    /// diamonds, with BuyDiamond as the confirm action.
    /// </summary>
    public void Battle()
    {
        AudioManager.instance.PlayUISFX(UISFX.GO_BATTLE);

        if (!isCounting)
        {
            if (!canClick)
                return;

            canClick = false;

            //Get updated monster
            UpdateParty(DoBattle);
        }
        else
        {
            string s = Util.GetFormattedString(textList.Get("pop_TEXT_SPEND_DIAMOND").Content, bossModel.ItemRequired.Quantity.ToString());
            UiManager.instance.TwoOptionPopup(s,
                                            textList.Get("txt_CANCEL").Content,
                                            null,
                                            textList.Get("txt_CONFIRM").Content, BuyDiamond);
        }
    }

    /// <summary>
    /// Checks the local gem count before sending request "x". On success it applies the returned
    /// transaction so the balances update, then clears the cooldown display. On failure it shows
    /// the message and disables the battle button. Without enough gems it offers the shop.
    /// </summary>
    void BuyDiamond()
    {
        int hasDiamond = SessionManager.CurrentSession.GetGem();

        if (hasDiamond >= bossModel.ItemRequired.Quantity)
        {
            UiManager.SetLoadingOn();
            var request = new NetworkRequest("x");
            BossRequestModel reqModel = new BossRequestModel();
            reqModel.BossId = bossModel.BossId;
            request.PutModel(reqModel);

            request.OnSuccess += res =>
            {
                UiManager.SetLoadingOff();
                //Update diamond
                SessionManager.CurrentSession.DoTransaction((TransactionModel)res);
                ToDefault();
                battleButton.MyInteractable = true;
                canClick = true;
            };
            request.OnFailure += msg =>
            {
                battleButton.MyInteractable = false;
                UiManager.SetLoadingOff();
                UiManager.instance.OneOptionPopup(msg, GameData.Instance.UIContent.Get("txt_CLOSE").Content, null);
                ToDefault();
                canClick = true;
            };
            NetworkManager.instance.AssignImportantRequest(request);
            NetworkManager.Instance.SendRequest(request);
        }
        else
        {
            UiManager.instance.TwoOptionPopup(notEnoughDiamond,
                                    GameData.Instance.UIContent.Get("txt_CANCEL").Content,
                                    null,
                                    GameData.Instance.UIContent.Get("txt_SHOP").Content, ToShop);
        }
    }

    void DoBattle()
    {
        UiManager.SetLoadingOn();
        var request = new NetworkRequest("B");
        BossRequestModel reqModel = new BossRequestModel();
        int[] boxIds = UiManager.BoxIdMonster;
        reqModel.BossId = bossModel.BossId;
        reqModel.MonsterFormation = boxIds;
        request.PutModel(reqModel);

        // Until it is resized, boxIds is the same array as UiManager.BoxIdMonster. With an empty
        // formation, Array.Resize gives the local a new array, which is filled from the battle
        // master's monster ids.
        request.OnSuccess += res =>
        {
            UiManager.SetLoadingOff();
            listBattle = (BattleModelList)res;
            BattleMaster.GetMaster().AddCharacter();
            if (UiManager.BoxIdMonster.Length <= 0) //This case where player doesn't put any hero into formation
            {
                var length = BattleMaster.GetMaster()._monsterID.Length;
                Array.Resize(ref boxIds, length);
                for (int i = 0; i < length; i++)
                {
                    boxIds[i] = BattleMaster.GetMaster()._monsterID[i];
                }
            }
            BattleMaster.GetMaster().bossHealth = model.MaxHP;
            BattleMaster.GetMaster().bossName = bossNameText.text;
            BattleMaster.GetMaster().StartWorldBoss(res, boxIds, fighter, bossResource);
        };
        // Fetches the status again with a cooldown check so that a wait reported by the server
        // shows up.
        request.OnFailure += msg =>
        {
            UiManager.SetLoadingOff();
            // Use default update model
            GetUpdateModel(true);
            UiManager.instance.OneOptionPopup(msg, GameData.Instance.UIContent.Get("txt_CLOSE").Content, null);
            battleButton.interactable = true;
            canClick = true;
        };

        NetworkManager.instance.AssignImportantRequest(request);
        NetworkManager.Instance.SendRequest(request);
    }

    /// <summary>
    /// Shows the diamond cost and starts CountDown only once; calls made while it is counting do
    /// nothing.
    /// </summary>
    public void CoolDown()
    {
        if (isCounting) return;
        coolDownText.gameObject.SetActive(true);
        coolDownText.text = string.Empty;
        diamondIcon.SetActive(true);
        diamondText.text = bossModel.ItemRequired.Quantity.ToString();

        isCounting = true;
        CountDown();
    }

    public void ToDefault()
    {
        isCounting = false;
        coolDownText.gameObject.SetActive(false);
        diamondIcon.SetActive(false);
    }

    /// <summary>
    /// WaitingTime is milliseconds after MainMenu.DefaultTime. It is rounded to whole seconds
    /// (90400 ms gives 90 s), added to that base, converted with ToLocalTime and compared with now.
    /// While time remains, the text shows mm:ss and the method runs again each second.
    /// </summary>
    void CountDown()
    {
        DateTime defaultTime = MainMenu.DefaultTime.AddSeconds(Math.Round((model.WaitingTime) / 1000d));
        defaultTime = defaultTime.ToLocalTime();

        DateTime timeNow = DateTime.Now;
        TimeSpan duration = defaultTime - timeNow;

        if (duration.TotalSeconds > 0)
        {
            timeNow = DateTime.Now;
            duration = defaultTime - timeNow;
            string min = duration.Minutes.ToString().PadLeft(2, '0');
            string sec = duration.Seconds.ToString().PadLeft(2, '0');
            coolDownText.text = min + ":" + sec;
            Invoke(nameof(CountDown), 1.0f);
        }
        else
        {
            CancelInvoke(nameof(CountDown));
            isCounting = false;
            ToDefault();
        }
    }

    /// <summary>
    /// When the event time reaches zero, the parameterless CancelInvoke stops every pending Invoke
    /// on this component, including the refresh loop and the countdown, and then the screen returns
    /// to the boss list.
    /// </summary>
    void CheckTime()
    {
        timerText.text = WorldBossEventManager.TimeLeft;

        if (WorldBossEventManager.Time.TotalSeconds > 0)
        {
            Invoke(nameof(CheckTime), 1.0f);
        }
        else
        {
            CancelInvoke();
            Back();
        }
    }

    void ToShop()
    {
        UiManager.instance.OpenShopDirectly("CharacterManager");
        ShopManager.ShopType = ShopIndex.DIAMOND;
    }

    /// <summary>
    /// Saves the current party without waiting for the reply, then shows the boss list; it is also
    /// the handler for the back button while the screen is enabled.
    /// </summary>
    public void Back()
    {
        SetupDefaultFormation();
        UiManager.instance.ShowUI("WorldBossList", 0.23f);
        anim.Play(1);
    }
}

/// <summary>
/// One leaderboard row with short serialized field names, read through properties. The constructor
/// takes damage before user id, matching the "name;damage;userId" order that Setup parses.
/// </summary>
[Serializable]
public class BossParticipantModel
{
    [SerializeField] string n;
    [SerializeField] string i;
    [SerializeField] int d;

    public BossParticipantModel(string name, int dmg, string userId)
    {
        n = name;
        d = dmg;
        i = userId;
    }

    public string ParticipantName
    {
        get
        {
            return n;
        }
    }
    public string UserId
    {
        get
        {
            return i;
        }
    }
    public int Damage
    {
        get
        {
            return d;
        }
    }
}
