/*
 * Runs a monster battle from the first request to the return to the menu. It collects both teams'
 * monster ids, maps them to indices in TempVariable.instance.arrMonster, spawns their prefabs on
 * TileInfo tiles and hands control to TurnManager. Live battles go through a chain of network
 * requests (matchmaking or stage entry, then accept, then battle start), and the reply fills the
 * per-turn log arrays; replays copy the same arrays from a HistoryDetailModel. Both paths reach
 * Loading, SpawnPlayer and SpawnEnemy through startingPvp or CampaignStart. Mode flags such as
 * pvp, campaign, history, historyTourney, socialMatch and isBossEvent choose branches throughout
 * and are cleared in _MainMenu, while GameEnd, InitEndGame and ContInitEnd tear the battle down.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Text.RegularExpressions;

/// <summary>
/// Most state here lasts for one battle and ContInitEnd empties it. The static members and static
/// methods reach the live instance through BattleMaster.GetMaster(), which must return this
/// component for the private field writes to compile.
/// </summary>
public class StartGame : MonoBehaviour
{
    #region Reference
    
    [Header("Data Core")]
    public JSONinitializer jsonPool;
    public AnimationController animControll;
    public TempVariable tempPool;

    /// <summary>
    /// go is the root object for everything spawned in a battle: the tiling prefab, the TurnManager
    /// and every monster. Each battle start replaces it with a fresh GameObject, and ContInitEnd or
    /// ContRetry destroy it together with its children.
    /// </summary>
    [Header("GameObject Spawn")]
    [SerializeField]
    private GameObject go;
    [SerializeField]
    private GameObject menuCam;
    [SerializeField]
    private GameObject battleCam;
    [SerializeField]
    private GameObject battleUi;
    /// <summary>
    /// This is the key passed to uiManager.GetObjFromDict in Loading, and only while battleUi is
    /// still null. Once battleUi has been found, it is kept across battles and this key is not read
    /// again.
    /// </summary>
    [SerializeField]
    private string prefabBattleUI;
    [SerializeField]
    private GameObject loading;
    [SerializeField]
    private GameObject tileObj;
    /// <summary>
    /// onEnvi is the TileInfo of the spawned tiling prefab. Its TilesPlayer and TilesEnemy arrays,
    /// indexed through tileIndexPlayer and tileIndexEnemy, give the spawn tiles. It is null again
    /// after ContInitEnd or ContRetry.
    /// </summary>
    [SerializeField]
    private TileInfo onEnvi;
    [SerializeField]
    private GameObject turnManager;
    /// <summary>
    /// _turnManager is the component of the TurnManager prefab spawned in SpawnPlayer, and
    /// ContInitEnd sets it back to null. InitMechanic, FastForward and NormalForward dereference
    /// it, so they need a battle in progress.
    /// </summary>
    [SerializeField]
    private TurnManager _turnManager;
    [SerializeField]
    private GameObject Line;
    [SerializeField]
    private GameObject pvpGo;
    [SerializeField]
    private GameObject worldGo;
    [SerializeField]
    private UiManager uiManager;

    [Header("Player Spawn")]
    [SerializeField]
    private GameObject[] characterPlayer;
    /// <summary>
    /// spawnPlayer holds the tile objects the player monsters stand on. It runs parallel to
    /// characterPlayer, is sized to playerID and is reset to empty arrays at the end of a battle.
    /// </summary>
    [SerializeField]
    private GameObject[] spawnPlayer;
    [SerializeField]
    private Vector3[] vecPlayer;
    [Header("Enemy Spawn")]
    [SerializeField]
    private GameObject[] enemy;
    [SerializeField]
    private GameObject[] spawnEnemy;
    [SerializeField]
    private Vector3[] vecEnemy;

    /// <summary>
    /// totalEnemyOnLevel is the number of enemy slots that SpawnEnemy walks and, for replays,
    /// updates. getIndexEnemy sets it to enemyID's length, and totalEnemy can override it until the
    /// next getIndexEnemy call.
    /// </summary>
    [Header("Enemy Total On Level (Story Mode)")]
    private int totalEnemyOnLevel;
    /// <summary>
    /// tileIndexEnemy gives a tile index for each enemy slot. Its length also sizes enemy and
    /// TurnManager.transEnemy, so it needs an entry for every enemy that is spawned.
    /// </summary>
    [Header("Positioning Enemy")]
    public int[] tileIndexEnemy;
    /// <summary>
    /// tileIndexPlayer gives a tile index for each player slot. Its length sizes characterPlayer
    /// and TurnManager.transPlayer, so it must have at least as many entries as playerID.
    /// </summary>
    [Header("Positioning Player")]
    public int[] tileIndexPlayer;
    [Header("UI Network Error")]
    [SerializeField]
    private GameObject[] NetworkErrorUI;
    [SerializeField]
    private GameObject[] HeroSelect;

    [Header("Network Identifier Variable")]
    public int attempt;
    /// <summary>
    /// transactionModel holds the last campaign reward transaction, stored by RequestResult after
    /// the session has applied it. It is exposed read-only through Transaction.
    /// </summary>
    private TransactionModel transactionModel;
    private int countConn;
    private bool initConnecting;
    private string battleId;

    /// <summary>
    /// BattleId is the static id of the current battle, taken from the battle-start reply in
    /// GetBattleState. SendAnalytic and the pvp start event report it.
    /// </summary>
    [Header("Init Battle Identifier")]
    public static long BattleId;
    /// <summary>
    /// playerID holds the id strings of the player team. getIndexPlayer turns them into monsterID,
    /// the indices into TempVariable.instance.arrMonster that choose prefabs and GameData entries;
    /// an id that is not found gives -1.
    /// </summary>
    private string[] playerID;
    private int[] monsterID;
    private string[] enemyID;
    private string[] gradeMonster;
    /// <summary>
    /// enemyIDforSpawn holds the index of each enemyID in TempVariable.instance.arrMonster, or -1.
    /// getIndexEnemy rebuilds it, and a negative entry makes SpawnEnemy leave that ally slot empty.
    /// </summary>
    private int[] enemyIDforSpawn;

    #region Variable Time Based Pvp
    /// <summary>
    /// These are the player's skill data, one entry per player skill id. GetSkilltypePlayer sizes
    /// them, and GetSkillTypeAct fills them in place from each skill's Formula entries.
    /// </summary>
    [SerializeField]
    private string[] skillTypePlayer;
    [SerializeField]
    private string[] skillActPlayer;
    [SerializeField]
    private string[] skillBuffPlayer;
    [SerializeField]
    private string[] skillBuffTurns;
    [SerializeField]
    private string[] skillBuffExe;
    [SerializeField]
    private string[] skillSecondary;
    [SerializeField]
    private string[] skillSecondaryAct;
    [SerializeField]
    private string[] skillSecondaryExe;
    [SerializeField]
    private string[] skillSecondaryTurns; //second turn

    /// <summary>
    /// SkillHistory1 to 3 hold the replay skill ids of actor monsters 0 to 2, and RemoveSkillQuotes
    /// trims them in place. The skillHistory* arrays with the same suffix receive the matching
    /// names, types, acts, buffs and secondary data.
    /// </summary>
    [SerializeField]
    private string[] SkillHistory1;
    [SerializeField]
    private string[] SkillHistory2;
    [SerializeField]
    private string[] SkillHistory3;

    [SerializeField]
    private string[] skillHistoryName1;
    [SerializeField]
    private string[] skillHistoryName2;
    [SerializeField]
    private string[] skillHistoryName3;

    [SerializeField]
    private string[] skillHistoryType1;
    [SerializeField]
    private string[] skillHistoryType2;
    [SerializeField]
    private string[] skillHistoryType3;

    [SerializeField]
    private string[] skillHistoryAct1;
    [SerializeField]
    private string[] skillHistoryAct2;
    [SerializeField]
    private string[] skillHistoryAct3;

    [SerializeField]
    private string[] skillHistoryBuff1;
    [SerializeField]
    private string[] skillHistoryBuff2;
    [SerializeField]
    private string[] skillHistoryBuff3;

    [SerializeField]
    private string[] skillHistoryExe1;
    [SerializeField]
    private string[] skillHistoryExe2;
    [SerializeField]
    private string[] skillHistoryExe3;

    [SerializeField]
    private string[] skillHistorySec1;
    [SerializeField]
    private string[] skillHistorySec2;
    [SerializeField]
    private string[] skillHistorySec3;

    [SerializeField]
    private string[] skillHistorySecAct1;
    [SerializeField]
    private string[] skillHistorySecAct2;
    [SerializeField]
    private string[] skillHistorySecAct3;

    [SerializeField]
    private string[] skillHistorySecExe1;
    [SerializeField]
    private string[] skillHistorySecExe2;
    [SerializeField]
    private string[] skillHistorySecExe3;

    [SerializeField]
    private string[] skillHistorySecTurns1;
    [SerializeField]
    private string[] skillHistorySecTurns2;
    [SerializeField]
    private string[] skillHistorySecTurns3;

    [SerializeField]
    private string[] skillHistoryTurns1;
    [SerializeField]
    private string[] skillHistoryTurns2;
    [SerializeField]
    private string[] skillHistoryTurns3;

    /// <summary>
    /// enemySkill1 to 3 hold the raw skill ids of enemy slots 0 to 2, copied by PrepareSkillEnemy
    /// and trimmed in Loading. The skillName, skillType, skillAct, buffType, buffExe and
    /// skillSecondary* arrays with the same suffix are filled from them, and eActive picks the
    /// suffix that GetSkillUsedByEnemy and ShowDamageStatic read.
    /// </summary>
    [SerializeField]
    private string[] enemySkill1;
    [SerializeField]
    private string[] enemySkill2;
    [SerializeField]
    private string[] enemySkill3;
    [SerializeField]
    private string[] skillName1;
    [SerializeField]
    private string[] skillName2;
    [SerializeField]
    private string[] skillName3;
    [SerializeField]
    private string[] skillType1;
    [SerializeField]
    private string[] skillType2;
    [SerializeField]
    private string[] skillType3;
    [SerializeField]
    private string[] skillAct1;
    [SerializeField]
    private string[] skillAct2;
    [SerializeField]
    private string[] skillAct3;
    [SerializeField]
    private string[] buffType1;
    [SerializeField]
    private string[] buffType2;
    [SerializeField]
    private string[] buffType3;
    [SerializeField]
    private string[] buffExe1;
    [SerializeField]
    private string[] buffExe2;
    [SerializeField]
    private string[] buffExe3;
    [SerializeField]
    private string[] buffTurns1;
    [SerializeField]
    private string[] buffTurns2;
    [SerializeField]
    private string[] buffTurns3;
    [SerializeField]
    private string[] skillSecondary1;
    [SerializeField]
    private string[] skillSecondary2;
    [SerializeField]
    private string[] skillSecondary3;
    [SerializeField]
    private string[] skillSecondaryAct1;
    [SerializeField]
    private string[] skillSecondaryAct2;
    [SerializeField]
    private string[] skillSecondaryAct3;
    [SerializeField]
    private string[] skillSecondaryExe1;
    [SerializeField]
    private string[] skillSecondaryExe2;
    [SerializeField]
    private string[] skillSecondaryExe3;
    [SerializeField]
    private string[] skillSecondaryTurns1;
    [SerializeField]
    private string[] skillSecondaryTurns2;
    [SerializeField]
    private string[] skillSecondaryTurns3;

    /// <summary>
    /// These fields hold the enemy skill being shown. GetSkillUsedByEnemy copies them from the
    /// arrays of the enemy at eActive, ShowDamageStatic also sets the name, and ContInitEnd nulls
    /// most of them.
    /// </summary>
    [SerializeField]
    private string usedSkillName = null;
    [SerializeField]
    private string usedSkillType = null;
    [SerializeField]
    private string usedSkillAct = null;
    [SerializeField]
    private string usedBuffType = null;
    [SerializeField]
    private string usedBuffExe = null;
    [SerializeField]
    private string usedBuffTurn = null;
    [SerializeField]
    private string usedSecondary = null;
    [SerializeField]
    private string usedSecondaryAct = null;
    [SerializeField]
    private string usedSecondaryExe = null;
    [SerializeField]
    private string usedSecondaryTurns = null;
    #endregion
    #region  Variable Monster Spawn
    /// <summary>
    /// These are per-monster display values. GetBattleState fills player health, icon and name from
    /// GameData, replays take health, attack and critical from the model, and PrepareEnemyData sets
    /// enemy health.
    /// </summary>
    [Header("Temporary Health")]
    public int[] tempHealthPlayer;
    public int[] tempHealthEnemy;
    [Header("Temporary Hit")]
    public int[] tempHitPlayer;
    public int[] tempHitEnemy;
    public int[] tempCritPlayer;
    public int[] tempCritEnemy;
    [Header("Temporary Icon Name")]
    public string[] tempIconNamePl;
    public string[] tempIconNameEn;
    [Header("Temporary MonsterName")]
    public string[] tempNamePl;
    public string[] tempNameEn;

    /// <summary>
    /// lengthMatchMaking is the number of opponents in the last matchmaking reply, set in
    /// MatchMaking's success callback.
    /// </summary>
    [SerializeField]
    private int lengthMatchMaking;
    #endregion

    [Header("Disable When Gameplay")]
    public GameObject worldMap;
    public GameObject mainMenu;
    [HideInInspector]
    public int countNull;

    #endregion
    #region VARIABLE_BATTLE_VALIDATOR

    /// <summary>
    /// playerWin is the battle outcome, taken from IsActorWin in the server log or the replay
    /// model. It is reset to false by ContRetry and ContInitEnd.
    /// </summary>
    [Header("BATTLE VAL")]
    [SerializeField]
    private bool playerWin;
    public int Stars;
    /// <summary>
    /// winCause is the BattleFinishCause code. GetBattleState and startHistoryMatch map -1 to 3 to
    /// a text in cause, and any other value leaves cause unchanged.
    /// </summary>
    [SerializeField]
    private int winCause;
    [SerializeField]
    private string cause;
    /// <summary>
    /// The turn log arrays are indexed together, with one entry per battle log element: action,
    /// condition flag, health, elemental, damage, skill and buffs for the actor (p) and the target
    /// (e). An empty movePlayer after a battle start is treated as a failed start.
    /// </summary>
    [SerializeField]
    private int[] movePlayer;
    [SerializeField]
    private int[] moveEnemy;
    [SerializeField]
    private bool[] fkConditionp;
    [SerializeField]
    private bool[] fkConditione;
    [SerializeField]
    private int[] hlthp;
    [SerializeField]
    private int[] hlthe;
    [SerializeField]
    private int[] elementalP;
    [SerializeField]
    private int[] elementalE;
    [SerializeField]
    private int[] dmgp;
    [SerializeField]
    private int[] skillPlayer;
    [SerializeField]
    private int[] skillEnemy;
    [SerializeField]
    private string[][] buffPlayer;
    [SerializeField]
    private string[][] buffEnemy;
    [SerializeField]
    private int[] dmge;

    private string levelId;
    private string stageId;
    private string date;
    [SerializeField]
    private string enemyUsername;
    [SerializeField]
    private string enemyUserID;
    private string playerUsername;
    private string finish;

    public int active;
    /// <summary>
    /// eActive is the index of the enemy currently fighting, from 0 to 2, and selects the suffix of
    /// the enemy skill arrays that are read. ContRetry and ContInitEnd reset it to 0.
    /// </summary>
    public int eActive;
    /// <summary>
    /// game becomes true once battle data is ready and false in ShowFrameEnd. PvpInit and
    /// InitCampaign wait on it, OnUseItem ignores calls while it is false, and the static Game
    /// property reads the master instance's copy.
    /// </summary>
    private bool game;

    #region CAMERA PROPERTIES
    [Header("Cam Properties")]
    public Transform camTransform;
    public float shakeAmount;
    public float shakeDuration;
    public float decreaseFactor;

    /// <summary>
    /// originalPos is the rest position of the battle camera that the shake offsets around.
    /// CameraRequired sets it, and so do the camera move methods and coroutines.
    /// </summary>
    private Vector3 originalPos;
    private Camera battCam;
    private bool shake;
    #endregion
    #endregion
    public enum Mode
    {
        TimeBased, TurnBased
    }

    [Header("Misc")]
    public UIBattle battUI;
    public int flagReplay;


    #region BATTLE MECHANIC

    /// <summary>
    /// Start sets the mode to TurnBased. chooseTurn and ChooseTime switch it together with the
    /// timeBased and turnBased bools, and InitMechanic forwards it to the TurnManager.
    /// </summary>
    [Header("Battle Mode")]
    public Mode mechanic;

    [SerializeField]
    private bool timeBased;
    [SerializeField]
    private bool turnBased;

    private bool newGame;
    #endregion

    #region  TYPE GAME
    [Header("Type Game")]
    public bool initExit;
    /// <summary>
    /// These are the battle mode flags, set per battle and cleared in _MainMenu. A regular replay
    /// sets both pvp and history, so checks that mean live ranked play also test !history.
    /// </summary>
    [SerializeField]
    private bool pvp;
    [SerializeField]
    private bool campaign;
    [SerializeField]
    private bool history;
    [SerializeField]
    private bool socialMatch;
    [SerializeField]
    private bool historyTourney;
    public bool isBoss;
    public bool isBossEvent;
    /// <summary>
    /// forArea is the area index set by SelectAreaIdx. NextStage compares it with the area of the
    /// next stage.
    /// </summary>
    [SerializeField]
    private int forArea;
    [SerializeField]
    private string stages;
    /// <summary>
    /// arenaId is the stage index passed to GameData.Instance.Stages.Get. ArenaSet brings it below
    /// 10 in place, and the stored value is what Retry, ContRetry and AcceptingCampaign read
    /// afterwards.
    /// </summary>
    [SerializeField]
    private int arenaId;
    /// <summary>
    /// difficulties is expected to be 0, 1 or 2. diff maps it to a Difficulty, and it indexes the
    /// stage's Stamina array for the stamina cost.
    /// </summary>
    [SerializeField]
    private int difficulties;
    #endregion

    #region VARIABLE TEMPORARY PVP
    private float a;
    private float b;

    // PVP WORLD BOSSS

    private int totalDamage;
    public int bossHealth;
    public string bossName;

    private bool isEBattlerror;

    /// <summary>
    /// ServerError is a static marker that DimDisable sets and then clears after two waits of three
    /// seconds each.
    /// </summary>
    public static string ServerError;

    /// <summary>
    /// rankPoint holds the PVP points from the result request. A value of 0 or less is kept here
    /// but is not written to the session user model.
    /// </summary>
    [Header("Rank Point")]
    [SerializeField]
    private int rankPoint;
    [SerializeField]
    private int rankEnemy;
    [SerializeField]
    private int countcallCamp;
    /// <summary>
    /// timeThressold is the playback estimate from battleHandler: the summed seconds, truncated to
    /// an int, times 500, plus GameData.GameTime at that moment.
    /// </summary>
    [SerializeField]
    private long timeThressold;
    /// <summary>
    /// actualTime is the GameData.GameTime value that CounterMinTime samples while startCount is
    /// true.
    /// </summary>
    [SerializeField]
    private long actualTime;
    /// <summary>
    /// CounterMinTime waits for startCount to become true and samples time until it becomes false.
    /// This class only reads it.
    /// </summary>
    public static bool startCount;

    /// <summary>
    /// paramCampaign keeps TimerHandler's countdown running, and TimerHandler clears it itself when
    /// the ten seconds run out.
    /// </summary>
    protected bool paramCampaign;

    /// <summary>
    /// tempMonsterPlayer is a copy of monsterID taken by getIndexPlayer() and the AddCharacter
    /// overloads. GameEnd writes it back, so the indices that a replay puts into monsterID do not
    /// outlive the battle.
    /// </summary>
    [Header("TEMP DATA")]
    [SerializeField]
    private int[] tempMonsterPlayer;
    /// <summary>
    /// PvpBattleRequest is set when acceptingPvp sends its request and cleared in StartBattlePvp
    /// once a ticket has been spent.
    /// </summary>
    public static bool PvpBattleRequest;
    /// <summary>
    /// bossResourceName is the prefab name under Prefabs/Monsters for the event boss. SpawnEnemy
    /// uses it instead of the arrMonster lookup when isBossEvent is set.
    /// </summary>
    private string bossResourceName;
    public bool isFastForward;
    private int ixgz;
    /// <summary>
    /// stageAcc is the request body of the pending stage entry, and either callback clears it.
    /// </summary>
    private StageSelectModel stageAcc;
    private bool isGetRefEnvi;
    private int currentUnlocked;

    #endregion

    #region GETTER
    /// <summary>
    /// This static method lets callers without a reference hand over the pvp, world and loading
    /// objects. They are stored on the master instance, which Loading, ContInitEnd and _MainMenu
    /// toggle.
    /// </summary>
    public static void GetPvpWorldClone(GameObject go, GameObject gw, GameObject load)
    {
        BattleMaster.GetMaster().pvpGo = go;
        BattleMaster.GetMaster().worldGo = gw;
        BattleMaster.GetMaster().loading = load;
    }

    public GameObject GetGo()
    {
        return go;
    }
    public GameObject GetBattlecam()
    {
        return battleCam;
    }
    #endregion

    #region GETTER 

    public GameObject[] player()
    {
        return characterPlayer;
    }

    public GameObject[] spawnsPlayer()
    {
        return spawnPlayer;
    }

    public GameObject[] Enemy()
    {
        return enemy;
    }

    public GameObject[] spawnsEnemy()
    {
        return spawnEnemy;
    }

    /// <summary>
    /// totalEnemy overrides the enemy count that SpawnEnemy loops over. The next getIndexEnemy call
    /// resets it to enemyID's length.
    /// </summary>
    public void totalEnemy(int level)
    {
        totalEnemyOnLevel = level;
    }

    public TransactionModel Transaction
    {
        get
        {
            return transactionModel;
        }
    }

    public string[] _playerID
    {
        get { return playerID; }
    }
    public int[] _monsterID
    {
        get { return monsterID; }
    }
    public string[] _enemyID
    {
        get { return enemyID; }
        set { enemyID = value; }
    }
    public string[] _gradeMonster
    {
        get { return gradeMonster; }
    }
    public int[] _enemyIDforSpawn
    {
        get { return enemyIDforSpawn; }
    }
    public string[] _skillTypePlayer
    {
        get { return skillTypePlayer; }
    }
    public string[] _skillActPlayer
    {
        get { return skillActPlayer; }
    }
    public string[] _skillBuffPlayer
    {
        get { return skillBuffPlayer; }
    }
    public string[] _skillBuffTurns
    {
        get { return skillBuffTurns; }
    }
    public string[] _skillBuffExe
    {
        get { return skillBuffExe; }
    }
    public string[] _skillSecondary
    {
        get { return skillSecondary; }
    }
    public string[] _skillSecondaryAct
    {
        get { return skillSecondaryAct; }
    }
    public string[] _skillSecondaryExe
    {
        get { return skillSecondaryExe; }
    }
    public string[] _skillSecondaryTurns
    {
        get { return skillSecondaryTurns; }
    }
    public string[] _SkillHistory1
    {
        get { return SkillHistory1; }
    }
    public string[] _SkillHistory2
    {
        get { return SkillHistory2; }
    }
    public string[] _SkillHistory3
    {
        get { return SkillHistory3; }
    }
    public string[] _skillHistoryName1
    {
        get { return skillHistoryName1; }
    }
    public string[] _skillHistoryName2
    {
        get { return skillHistoryName2; }
    }
    public string[] _skillHistoryName3
    {
        get { return skillHistoryName3; }
    }
    public string[] _skillHistoryType1
    {
        get { return skillHistoryType1; }
    }
    public string[] _skillHistoryType2
    {
        get { return skillHistoryType2; }
    }
    public string[] _skillHistoryType3
    {
        get { return skillHistoryType3; }
    }
    public string[] _skillHistoryAct1
    {
        get { return skillHistoryAct1; }
    }
    public string[] _skillHistoryAct2
    {
        get { return skillHistoryAct2; }
    }
    public string[] _skillHistoryAct3
    {
        get { return skillHistoryAct3; }
    }
    public string[] _skillHistoryBuff1
    {
        get { return skillHistoryBuff1; }
    }
    public string[] _skillHistoryBuff2
    {
        get { return skillHistoryBuff2; }
    }
    public string[] _skillHistoryBuff3
    {
        get { return skillHistoryBuff3; }
    }
    public string[] _skillHistoryExe1
    {
        get { return skillHistoryExe1; }
    }
    public string[] _skillHistoryExe2
    {
        get { return skillHistoryExe2; }
    }
    public string[] _skillHistoryExe3
    {
        get { return skillHistoryExe3; }
    }
    public string[] _skillHistorySec1
    {
        get { return skillHistorySec1; }
    }
    public string[] _skillHistorySec2
    {
        get { return skillHistorySec2; }
    }
    public string[] _skillHistorySec3
    {
        get { return skillHistorySec3; }
    }
    public string[] _skillHistorySecAct1
    {
        get { return skillHistorySecAct1; }
    }
    public string[] _skillHistorySecAct2
    {
        get { return skillHistorySecAct2; }
    }
    public string[] _skillHistorySecAct3
    {
        get { return skillHistorySecAct3; }
    }
    public string[] _skillHistorySecExe1
    {
        get { return skillHistorySecExe1; }
    }
    public string[] _skillHistorySecExe2
    {
        get { return skillHistorySecExe2; }
    }
    public string[] _skillHistorySecExe3
    {
        get { return skillHistorySecExe3; }
    }
    public string[] _skillHistorySecTurns1
    {
        get { return skillHistorySecTurns1; }
    }
    public string[] _skillHistorySecTurns2
    {
        get { return skillHistorySecTurns2; }
    }
    public string[] _skillHistorySecTurns3
    {
        get { return skillHistorySecTurns3; }
    }
    public string[] _skillHistoryTurns1
    {
        get { return skillHistoryTurns1; }
    }
    public string[] _skillHistoryTurns2
    {
        get { return skillHistoryTurns2; }
    }
    public string[] _skillHistoryTurns3
    {
        get { return skillHistoryTurns3; }
    }
    public string[] _enemySkill1
    {
        get { return enemySkill1; }
    }
    public string[] _enemySkill2
    {
        get { return enemySkill2; }
    }
    public string[] _enemySkill3
    {
        get { return enemySkill3; }
    }
    public string[] _skillName1
    {
        get { return skillName1; }
    }
    public string[] _skillName2
    {
        get { return skillName2; }
    }
    public string[] _skillName3
    {
        get { return skillName3; }
    }
    public string[] _skillType1
    {
        get { return skillType1; }
    }
    public string[] _skillType2
    {
        get { return skillType2; }
    }
    public string[] _skillType3
    {
        get { return skillType3; }
    }
    public string[] _skillAct1
    {
        get { return skillAct1; }
    }
    public string[] _skillAct2
    {
        get { return skillAct2; }
    }
    public string[] _skillAct3
    {
        get { return skillAct3; }
    }
    public string[] _buffType1
    {
        get { return buffType1; }
    }
    public string[] _buffType2
    {
        get { return buffType2; }
    }
    public string[] _buffType3
    {
        get { return buffType3; }
    }
    public string[] _buffExe1
    {
        get { return buffExe1; }
    }
    public string[] _buffExe2
    {
        get { return buffExe2; }
    }
    public string[] _buffExe3
    {
        get { return buffExe3; }
    }
    public string[] _buffTurns1
    {
        get { return buffTurns1; }
    }
    public string[] _buffTurns2
    {
        get { return buffTurns2; }
    }
    public string[] _buffTurns3
    {
        get { return buffTurns3; }
    }
    public string[] _skillSecondary1
    {
        get { return skillSecondary1; }
    }
    public string[] _skillSecondary2
    {
        get { return skillSecondary2; }
    }
    public string[] _skillSecondary3
    {
        get { return skillSecondary3; }
    }
    public string[] _skillSecondaryAct1
    {
        get { return skillSecondaryAct1; }
    }
    public string[] _skillSecondaryAct2
    {
        get { return skillSecondaryAct2; }
    }
    public string[] _skillSecondaryAct3
    {
        get { return skillSecondaryAct3; }
    }
    public string[] _skillSecondaryExe1
    {
        get { return skillSecondaryExe1; }
    }
    public string[] _skillSecondaryExe2
    {
        get { return skillSecondaryExe2; }
    }
    public string[] _skillSecondaryExe3
    {
        get { return skillSecondaryExe3; }
    }
    public string[] _skillSecondaryTurns1
    {
        get { return skillSecondaryTurns1; }
    }
    public string[] _skillSecondaryTurns2
    {
        get { return skillSecondaryTurns2; }
    }
    public string[] _skillSecondaryTurns3
    {
        get { return skillSecondaryTurns3; }
    }
    public string _usedSkillname
    {
        get { return usedSkillName; }
    }
    public string _usedSkillType
    {
        get { return usedSkillType; }
    }
    public string _usedSkillAct
    {
        get { return usedSkillAct; }
    }
    public string _usedBuffType
    {
        get { return usedBuffType; }
    }
    public string _usedBuffExe
    {
        get { return usedBuffExe; }
    }
    public string _usedBuffTurn
    {
        get { return usedBuffTurn; }
    }
    public string _usedSecondary
    {
        get { return usedSecondary; }
    }
    public string _usedSecondaryAct
    {
        get { return usedSecondaryAct; }
    }
    public string _usedSecondaryExe
    {
        get { return usedSecondaryExe; }
    }
    public string _usedSecondaryTurns
    {
        get { return usedSecondaryTurns; }
    }
    internal bool PlayerWin
    {
        get { return playerWin; }
    }

    internal int WinCause
    {
        get { return winCause; }
    }

    internal int[] mvp
    {
        get { return movePlayer; }
    }

    internal int[] mve
    {
        get { return moveEnemy; }
    }
    internal bool[] fkcp
    {
        get { return fkConditionp; }
    }
    internal bool[] fkce
    {
        get { return fkConditione; }
    }

    internal int[] healthP
    {
        get { return hlthp; }
    }

    internal int[] healthE
    {
        get { return hlthe; }
    }
    internal int[] damageP
    {
        get { return dmgp; }
    }

    internal int[] damageE
    {
        get { return dmge; }
    }
    internal int[] skillP
    {
        get { return skillPlayer; }
    }
    internal int[] skillE
    {
        get { return skillEnemy; }
    }
    internal int[] elementP
    {
        get { return elementalP; }
    }
    internal int[] elementE
    {
        get { return elementalE; }
    }
    internal string[][] buffP
    {
        get { return buffPlayer; }
    }
    internal string[][] buffE
    {
        get { return buffEnemy; }
    }

    /// <summary>
    /// Game reads the flag from the master instance, so callers do not need a reference to this
    /// component.
    /// </summary>
    public static bool Game
    {
        get { return BattleMaster.GetMaster().game; }
    }

    public bool isCampaign
    {
        get { return campaign; }
    }

    public bool isPvp
    {
        get { return pvp; }
        set { pvp = value; }
    }

    public bool isSocial
    {
        get { return socialMatch; }
    }
    #endregion
    #region SETTER
    //  BATTLE TYPE
    public bool onPvp()
    {
        campaign = false;
        return pvp = true;
    }

    public bool onCampaign()
    {
        pvp = false;
        return campaign = true;
    }

    public bool onHistory()
    {
        return history;
    }

    public bool onHistoryTourney()
    {
        return historyTourney;
    }

    public int SelectAreaIdx(int x)
    {
        return forArea = x;
    }

    public int GetArea()
    {
        return forArea;
    }

    public string StagesName(string info)
    {
        return stages = info;
    }
    public string Stages()
    {
        return stages;
    }
    public string PrefabBattleUI
    {
        set { prefabBattleUI = value; }
        get { return prefabBattleUI; }
    }
    public int SetArena(int arena)
    {
        arenaId = arena;
        return arenaId;
    }

    public int GetArena()
    {
        return arenaId;
    }

    public int SetDifficult(int diff)
    {
        difficulties = diff;
        return difficulties;
    }

    public int TotalDamage
    {
        get { return totalDamage; }
    }
    public int RankEnemy
    {
        get { return rankEnemy; }
    }
    public int Rank(int rank)
    {
        return rankPoint = rank;
    }

    public int rankStatic
    {
        get { return BattleMaster.GetMaster().rankPoint; }
    }
    #endregion
    /// <summary>
    /// Start resets the active index and switches to turn-based mode. animControll is taken from
    /// the same GameObject, so an AnimationController must sit next to this component.
    /// </summary>
    void Start()
    {
        active = 0;
        mechanic = Mode.TurnBased;
        animControll = GetComponent<AnimationController>();
    }

    /// <summary>
    /// CameraRequired caches the camera transform, its rest position and the Camera component, then
    /// hides the battle camera. It must run before GetMainMenu, which sets the size through the
    /// battCam cached here.
    /// </summary>
    public static void CameraRequired(GameObject a, GameObject b)
    {
        BattleMaster.GetMaster().battleCam = a;
        BattleMaster.GetMaster().camTransform = BattleMaster.GetMaster().battleCam.transform;
        BattleMaster.GetMaster().originalPos = BattleMaster.GetMaster().camTransform.localPosition;
        BattleMaster.GetMaster().battCam = BattleMaster.GetMaster().battleCam.GetComponent<Camera>();
        BattleMaster.GetMaster().worldMap = b;
        BattleMaster.GetMaster().battleCam.SetActive(false);
    }
    /// <summary>
    /// An empty first slot in UiManager.MonsterIds means no team has been picked yet, and adventure
    /// access is turned off. The orthographic size is 7.5 when UiManager.isXRes is set and 6
    /// otherwise; ContInitEnd applies the same rule after each battle.
    /// </summary>
    public static void GetMainMenu(GameObject a)
    {
        BattleMaster.GetMaster().mainMenu = a;

        if (BattleMaster.GetMaster().mainMenu != null
        && UiManager.MonsterIds[0] == string.Empty)
        {
            BattleMaster.GetMaster().mainMenu.GetComponent<MainMenu>().AccessAdventure(false);
        }
        // auto resize
        if (UiManager.isXRes)
        {
            BattleMaster.GetMaster().battCam.orthographicSize = 7.5f;
        }
        else
        {
            BattleMaster.GetMaster().battCam.orthographicSize = 6;
        }
    }

    // this function just for edit reference when ui clone spawn in Main Menu.
    public IEnumerator GetRefferenceAtStart()
    {
        // Each lookup is preceded by a fixed-update wait, so UiManager.instance and its Line and
        // Listener objects exist by the time they are read.
        yield return new WaitForFixedUpdate();
        uiManager = UiManager.instance;

        yield return new WaitForFixedUpdate();
        Line = uiManager.Line;


        yield return new WaitForFixedUpdate();
        menuCam = uiManager.Listener;
        yield return new WaitForFixedUpdate();
    }

    /// <summary>
    /// This is called once per enemy with the full team size. Resizing to the same size keeps the
    /// earlier entries, and getIndexEnemy runs on every call. Example: a three-enemy team gives
    /// three calls, and only the third rebuilds enemyIDforSpawn with all three ids in place.
    /// </summary>
    private void PrepareEnemyData(int size, string id, int health, int counter)
    {
        Array.Resize(ref enemyID, size);
        Array.Resize(ref tempHealthEnemy, size);

        int len = enemyID.Length;
        enemyID[counter] = id; // for getindex
        getIndexEnemy();  //for resource 
        tempHealthEnemy[counter] = health;
    }

    /// <summary>
    /// ForceGetEnemy writes a fixed three-enemy lineup into enemyID only. getIndexEnemy has to run
    /// before spawning for enemyIDforSpawn to match it.
    /// </summary>
    public void ForceGetEnemy()
    {
        Array.Resize(ref enemyID, 3);
        enemyID[0] = "M00007";
        enemyID[1] = "M00004";
        enemyID[2] = "M00004";
    }

    /// <summary>
    /// This empties playerID and monsterID only; tempMonsterPlayer keeps its copy.
    /// </summary>
    public void ResetWhileLogout()
    {
        Array.Resize(ref playerID, 0); // for request error
        Array.Resize(ref monsterID, 0); // for request error
    }
    #region INIT MECHANIC

    // initial mechanic
    public void InitMechanic()
    {
        // The call is forwarded to the spawned TurnManager, so InitMechanic must run after
        // SpawnPlayer has set _turnManager.
        switch (mechanic)
        {
            case Mode.TimeBased:
                // initial all object needed on time based mechanic   

                _turnManager._TimeBased();

                break;
            case Mode.TurnBased:
                // initial all object needed on turn based mechanic   

                _turnManager._TurnBased();

                break;
        }
    }
    private void TimeBasedCondition()
    {
        turnBased = false;
        timeBased = true;
    }
    private void TurnBasedCondition()
    {
        timeBased = false;
        turnBased = true;
    }

    // mechanic handler
    public void chooseTurn()
    {
        mechanic = Mode.TurnBased;
        TurnBasedCondition();
    }
    public void ChooseTime()
    {
        mechanic = Mode.TimeBased;
        TimeBasedCondition();
    }
    #endregion
    #region INIT SPAWN PLAYER
    /// <summary>
    /// This rebuilds the player team from UiManager.MonsterIds and maps it to indices. A
    /// NullReferenceException anywhere inside is swallowed, which leaves the arrays resized to
    /// three and possibly only partly filled.
    /// </summary>
    public void AddCharacter()
    {
        try
        {
            Array.Resize(ref playerID, 3);
            Array.Resize(ref monsterID, 3);
            Array.Resize(ref tempMonsterPlayer, 3);
            {
                playerID[0] = UiManager.MonsterIds[0];
                playerID[1] = UiManager.MonsterIds[1];
                playerID[2] = UiManager.MonsterIds[2];
            }

            getIndexPlayer();




        }
        catch (NullReferenceException)
        {
        }
    }
    // Title : Add Character identifier for PVP
    // this overload just for initial resource icon on this class
    public void AddCharacter(string m1, string m2, string m3)
    {
        Array.Resize(ref playerID, 3);
        Array.Resize(ref monsterID, 3);
        Array.Resize(ref tempMonsterPlayer, 3);
        playerID[0] = m1;
        playerID[1] = m2;
        playerID[2] = m3;

        getIndexPlayer();

    }
    /// <summary>
    /// The arguments are indices into GameData.Instance.Monsters. Their id strings are looked up
    /// and then mapped back through arrMonster by getIndexPlayer. New monsterID and
    /// tempMonsterPlayer arrays are created, so any earlier entries are dropped.
    /// </summary>
    public void AddCharacter(int m1, int m2, int m3)
    {
        Array.Resize(ref playerID, 3);
        {
            playerID[0] = GameData.Instance.Monsters.Get(m1).MonsterId;
            playerID[1] = GameData.Instance.Monsters.Get(m2).MonsterId;
            playerID[2] = GameData.Instance.Monsters.Get(m3).MonsterId;
        }
        monsterID = new int[playerID.Length];
        tempMonsterPlayer = new int[playerID.Length];
        getIndexPlayer();
    }

    #endregion
    #region INIT RESOURCE MONSTER
    /// <summary>
    /// SpawnPlayer creates the TurnManager and the player monsters under go, then awaits
    /// SpawnEnemy. It needs onEnvi from Loading, monsterID from getIndexPlayer and a
    /// tileIndexPlayer entry for every playerID. Along the way the loading bar moves to 0.25, 0.35
    /// and 0.65.
    /// </summary>
    private IEnumerator SpawnPlayer()
    {
        turnManager = null;
        LoadingProgress.addSmoothAmount(0.25f);
        turnManager = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/Temporary/Instantiate/Gameplay/Static/TurnManager"), go.transform);

        _turnManager = turnManager.GetComponent<TurnManager>();
        yield return new WaitForFixedUpdate();
        // TurnManager's static transform arrays are sized from the tile index lists, so those
        // lists must cover every slot that is spawned.
        Array.Resize(ref TurnManager.transPlayer, tileIndexPlayer.Length);
        Array.Resize(ref TurnManager.transEnemy, tileIndexEnemy.Length);
        Array.Resize(ref characterPlayer, tileIndexPlayer.Length);
        Array.Resize(ref spawnPlayer, playerID.Length);
        Array.Resize(ref vecPlayer, playerID.Length);
        //  (MAIN)

        spawnPlayer[0] = onEnvi.TilesPlayer[tileIndexPlayer[0]];
        yield return new WaitForFixedUpdate();
        LoadingProgress.addSmoothAmount(0.35f);
        TurnManager.transPlayer[0] = spawnPlayer[0];

        // The main slot is spawned without the >= 0 check that allies get, so monsterID[0] must be
        // a valid index.
        characterPlayer[0] = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/Monsters/" + TempVariable.instance.Resource(monsterID[0])), spawnPlayer[0].transform.position, Quaternion.identity); // monsterid
        characterPlayer[0].transform.parent = go.transform;
        LoadingProgress.addSmoothAmount(0.65f);
        yield return new WaitForFixedUpdate();
        //  (ALLY)

        int temp = playerID.Length;



        for (int i = 1; i < temp; i++)
        {
            // A negative index means the id was not found in arrMonster. The ally slot is left
            // null, and the status loop below skips it.
            if (monsterID[i] >= 0)
            {



                spawnPlayer[i] = onEnvi.TilesPlayer[tileIndexPlayer[i]];
                vecPlayer[i] = spawnPlayer[i].transform.position;
                TurnManager.transPlayer[i] = spawnPlayer[i];

                characterPlayer[i] = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/Monsters/" + TempVariable.instance.Resource(monsterID[i])), vecPlayer[i], Quaternion.identity); // monsterid

                characterPlayer[i].transform.parent = go.transform;
                yield return new WaitForFixedUpdate();

            }
        }



        // The try/catch adds a Character_Status when the prefab has none; a null slot left by
        // a skipped ally is passed over.
        for (int i = 0; i < temp; i++)
        {
            if (characterPlayer[i] == null) continue;
            try
            {
                Character_Status charStat = characterPlayer[i].GetComponent<Character_Status>();
                charStat.UpdateStatusValidP(i);
            }
            catch
            {
                characterPlayer[i].AddComponent<Character_Status>();
                characterPlayer[i].GetComponent<Character_Status>().UpdateStatusValidP(i);
            }
        }

        // SpawnEnemy in turn awaits TurnManager.Starting, so SpawnPlayer finishes only after the
        // battle has been started.
        yield return StartCoroutine(SpawnEnemy());



    }

    /// <summary>
    /// SpawnEnemy spawns the enemy monsters on their tiles under go, updates their status for
    /// replays and then awaits TurnManager.Starting. The loading bar moves to 0.75 and then 0.80.
    /// </summary>
    private IEnumerator SpawnEnemy()
    {
        // spawnEnemy is emptied first, so the resize below cannot keep a tile from the previous
        // battle.
        Array.Resize(ref spawnEnemy, 0);


        LoadingProgress.addSmoothAmount(0.75f);
        Array.Resize(ref enemy, tileIndexEnemy.Length);

        Array.Resize(ref spawnEnemy, enemyID.Length);
        Array.Resize(ref vecEnemy, enemyID.Length);
        // (MAIN)
        spawnEnemy[0] = onEnvi.TilesEnemy[tileIndexEnemy[0]];
        vecEnemy[0] = spawnEnemy[0].transform.position;
        TurnManager.transEnemy[0] = spawnEnemy[0];
        // An event boss uses the prefab named in bossResourceName. Every other main enemy comes
        // from enemyIDforSpawn[0], which must be a valid index.
        if (!isBossEvent)
        {
            enemy[0] = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/Monsters/" + TempVariable.instance.Resource(enemyIDforSpawn[0])), vecEnemy[0], Quaternion.identity); // monsterid / enemyid
        }
        else
        {
            enemy[0] = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/Monsters/" + bossResourceName), vecEnemy[0], Quaternion.identity); // boss is_on_event
        }
        yield return new WaitForFixedUpdate();
        enemy[0].transform.parent = go.transform;
        // (ALLY)
        if (totalEnemyOnLevel > 1)
        {
            // Allies run up to totalEnemyOnLevel. With three enemies, slots 1 and 2 are tried, and
            // a -1 in enemyIDforSpawn leaves that slot empty.
            for (int i = 1; i < totalEnemyOnLevel; i++)
            {

                if (enemyIDforSpawn[i] >= 0)
                {


                    spawnEnemy[i] = onEnvi.TilesEnemy[tileIndexEnemy[i]];
                    vecEnemy[i] = spawnEnemy[i].transform.position;
                    TurnManager.transEnemy[i] = spawnEnemy[i];

                    enemy[i] = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/Monsters/" + TempVariable.instance.Resource(enemyIDforSpawn[i])), vecEnemy[i], Quaternion.identity); // monsterid / enemyid    
                    enemy[i].transform.parent = go.transform;
                    yield return new WaitForFixedUpdate();
                }
            }
        }

        LoadingProgress.addSmoothAmount(0.80f);
        // Only replays copy logged values into the enemy Character_Status here, using the same
        // add-if-absent fallback as the player loop.
        if ((isPvp && history) || historyTourney)
        {
            for (int i = 0; i < totalEnemyOnLevel; i++)
            {
                if (enemy[i] == null) continue;
                try
                {
                    Character_Status charStat = enemy[i].GetComponent<Character_Status>();
                    charStat.UpdateStatusValidE(i);
                }
                catch
                {
                    enemy[i].AddComponent<Character_Status>();
                    enemy[i].GetComponent<Character_Status>().UpdateStatusValidE(i);
                }
            }
        }

        // isBossEvent is passed through to TurnManager.Starting.
        yield return StartCoroutine(_turnManager.Starting(isBossEvent));
    }

    #endregion
    #region GET INDEX MONSTER

    /// <summary>
    /// Each playerID is mapped to its index in TempVariable.instance.arrMonster, or -1 when
    /// missing, and the result is copied into tempMonsterPlayer. Example: an id found at position 4
    /// gives 4 in both monsterID and tempMonsterPlayer for that slot.
    /// </summary>
    public void getIndexPlayer()
    {
        int length = playerID.Length;
        int[] tempArr = new int[length];
        for (int i = 0; i < length; i++)
        {


            tempArr[i] = Array.FindIndex(TempVariable.instance.arrMonster, x => x == playerID[i]);
            monsterID[i] = tempArr[i];
            tempMonsterPlayer[i] = monsterID[i];


        }
    }
    /// <summary>
    /// The loop runs over playerID.Length but reads id, so id needs at least that many entries.
    /// Unlike the parameterless overload, it leaves tempMonsterPlayer untouched, so GameEnd can
    /// still restore the menu team.
    /// </summary>
    public void getIndexPlayer(string[] id)
    {
        int length = playerID.Length;
        int[] tempArr = new int[length];
        for (int i = 0; i < length; i++)
        {


            tempArr[i] = Array.FindIndex(TempVariable.instance.arrMonster, x => x == id[i]);
            monsterID[i] = tempArr[i];


        }
        tempArr = null;
    }

    /// <summary>
    /// Rebuilds enemyIDforSpawn at enemyID's length and sets totalEnemyOnLevel to match. An empty
    /// id gives -1, so its slot is skipped; an id that is not found also gives -1.
    /// </summary>
    private void getIndexEnemy()
    {
        enemyIDforSpawn = new int[enemyID.Length];
        totalEnemyOnLevel = enemyIDforSpawn.Length;
        for (int i = 0; i < totalEnemyOnLevel; i++)
        {
            if (enemyID[i] != string.Empty)
            {
                enemyIDforSpawn[i] = Array.FindIndex(TempVariable.instance.arrMonster, x => x == enemyID[i]);
            }
            else
            {
                enemyIDforSpawn[i] = -1;
            }
        }
    }




    #endregion
    #region HTTP CLIENT PVP
    /// ------------------   METHODE HTTP CLIENT   ------------------ ///

    public void getMatchMaking()
    {
        MatchMaking();
    }

    /// <summary>
    /// AcceptPvp waits one frame before acceptingPvp sends the accept request.
    /// </summary>
    public IEnumerator AcceptPvp(bool param, int idx)
    {
        yield return null;
        acceptingPvp(param, idx);
    }

    /// <summary>
    /// RefreshMatch empties the enemy ids and raw skill data so the next opponent starts from empty
    /// arrays. A later startingPvp then sees an empty enemyIDforSpawn and does not start a battle.
    /// </summary>
    public void RefreshMatch()
    {
        Array.Resize(ref enemyID, 0);
        Array.Resize(ref enemyIDforSpawn, 0);
        Array.Resize(ref enemySkill1, 0);
        Array.Resize(ref enemySkill2, 0);
        Array.Resize(ref enemySkill3, 0);
        Array.Resize(ref skillName1, 0);
        Array.Resize(ref skillName2, 0);
        Array.Resize(ref skillName3, 0);
        Array.Resize(ref skillAct1, 0);
        Array.Resize(ref skillAct2, 0);
        Array.Resize(ref skillAct3, 0);
        Array.Resize(ref skillType1, 0);
        Array.Resize(ref skillType2, 0);
        Array.Resize(ref skillType3, 0);
    }

    /// <summary>
    /// startingPvp is the shared scene entry for ranked, social, event and replay battles. It swaps
    /// the menu camera for the battle camera and awaits PvpInit, which runs Loading.
    /// </summary>
    private IEnumerator startingPvp(Action onLoaded = null)
    {

        // go is nulled first, so the check below always creates a new root object.
        go = null;
        // An empty enemy list means no opponent data arrived, so only the network loading screen
        // is hidden. onLoaded runs in both cases.
        if (enemyIDforSpawn.Length > 0)
        {
            game = true;
            if (go == null)
            {
                go = new GameObject();
                animControll.ParentPart(go);
                yield return new WaitForFixedUpdate();
            }
            menuCam.SetActive(false);
            battleCam.SetActive(true);
            RepositionGo();
            yield return new WaitForFixedUpdate();
            yield return StartCoroutine(PvpInit());


        }
        else
        {
            uiManager.HideLoadingNetwork();
        }
        if (onLoaded != null)
        {
            onLoaded();
        }
    }

    /// <summary>
    /// CountGetMatch counts MatchMaking calls since the last reply.
    /// </summary>
    public int CountGetMatch;
    // FIND OPPONENT
    private void MatchMaking()
    {
        // The first call raises the count to 1 and sends the request; a second call before the
        // reply raises it to 2 and returns at once. Both callbacks reset the count to 0, so the
        // next call sends again. The other CountGet counters guard their requests the same way.
        CountGetMatch++;


        if (CountGetMatch > 1) return;

        NetworkRequest reqMatch = new NetworkRequest("m");

        UiManager.instance.ShowLoadingNetwork();

        reqMatch.OnSuccess += (object result) =>
        {
            UiManager.instance.HideLoadingNetwork();
            MatchModelList item = (MatchModelList)result;
            lengthMatchMaking = item.List.Count;
            PVP.MatchList = item;
            // UiManager.isReqMatch asks for one countdown start and is cleared as soon as the
            // countdown has started.
            if (UiManager.isReqMatch)
            {
                PVP.instance.CountDown();
                UiManager.isReqMatch = false;
            }

            CountGetMatch = 0;
        };

        reqMatch.OnFailure += (string log) =>
        {
            UiManager.instance.HideLoadingNetwork();
            CountGetMatch = 0;
        };

        NetworkManager.instance.AssignImportantRequest(reqMatch);
        NetworkManager.Instance.SendRequest(reqMatch);

    }


    /// <summary>
    /// The skill setup reads Monsters[0] to [2] directly. A team of fewer than three throws, and
    /// the catch then clears the match, asks for a new one and hides the loading screen, and this
    /// coroutine stops before AcceptPvp.
    /// </summary>
    public IEnumerator GetEnemyIdentified(object val, bool param, int idx)
    {
        // The opponent's name and PVP points are stored for the result screens before the team is
        // prepared.
        MatchModel match = (MatchModel)val;

        enemyUsername = match.UserName;
        rankEnemy = match.PVPPoint;

        // There is one PrepareEnemyData call per monster, and each call passes the full team size.
        for (int i = 0; i < match.Monsters.Count; i++)
        {
            PrepareEnemyData(match.Monsters.Count, match.Monsters[i].MonsterId, match.Monsters[i].HP, i);
        }

        yield return new WaitForFixedUpdate();
        bool skillFailed = false;
        try
        {
            PrepareSkillEnemy(match.Monsters.Count, match.Monsters[0].Skills, match.Monsters[1].Skills, match.Monsters[2].Skills);
        }
        catch
        {
            RefreshMatch();
            getMatchMaking();
            loading.SetActive(false);
            skillFailed = true;
        }
        // If the skill setup failed, the catch above has already asked for a new match, so nothing
        // is accepted.
        if (skillFailed) yield break;
        yield return new WaitForFixedUpdate();
        int index = idx;
        yield return StartCoroutine(AcceptPvp(param, index));
    }

    /// <summary>
    /// This overload handles a social challenge and sets only socialMatch among the mode flags. It
    /// has no catch around the skill setup, so a team of fewer than three stops this coroutine with
    /// an exception before AcceptPvp.
    /// </summary>
    public IEnumerator GetEnemyIdentified(MatchModel matchs)
    {
        pvp = false;
        campaign = false;
        socialMatch = true;
        MatchModel match = matchs;


        enemyUsername = match.UserName;
        rankEnemy = match.PVPPoint;
        for (int i = 0; i < match.Monsters.Count; i++)
        {
            PrepareEnemyData(match.Monsters.Count, match.Monsters[i].MonsterId, match.Monsters[i].HP, i);
        }

        yield return new WaitForFixedUpdate();
        PrepareSkillEnemy(match.Monsters.Count, match.Monsters[0].Skills, match.Monsters[1].Skills, match.Monsters[2].Skills);
        yield return new WaitForFixedUpdate();
        match = null;
        // false makes acceptingPvp send its request without a MatchSelectModel and leave pvp
        // unchanged.
        yield return StartCoroutine(AcceptPvp(false, 0));

    }

    /// <summary>
    /// PrepareSkillEnemy does anything only when size is exactly 3; other sizes leave every enemy
    /// skill array as it was. Each per-enemy array is sized to that enemy's skill count so the
    /// lookups started in Loading can write in place. Example: skill counts 4, 3 and 0 give an
    /// enemySkill1 of 4, an enemySkill2 of 3 and an empty enemySkill3, which Loading skips.
    /// </summary>
    private void PrepareSkillEnemy(int size, string[] sk1, string[] sk2, string[] sk3)
    {
        if (size == 3)
        {
            int count1 = sk1.Length;
            int count2 = sk2.Length;
            int count3 = sk3.Length;

            Array.Resize(ref enemySkill1, count1);
            Array.Resize(ref enemySkill2, count2);
            Array.Resize(ref enemySkill3, count3);
            Array.Resize(ref skillName1, count1);
            Array.Resize(ref skillName2, count2);
            Array.Resize(ref skillName3, count3);
            Array.Resize(ref skillType1, count1);
            Array.Resize(ref skillType2, count2);
            Array.Resize(ref skillType3, count3);
            Array.Resize(ref skillAct1, count1);
            Array.Resize(ref skillAct2, count2);
            Array.Resize(ref skillAct3, count3);
            Array.Resize(ref buffType1, count1);
            Array.Resize(ref buffType2, count2);
            Array.Resize(ref buffType3, count3);
            Array.Resize(ref buffExe1, count1);
            Array.Resize(ref buffExe2, count2);
            Array.Resize(ref buffExe3, count3);

            Array.Resize(ref skillSecondary1, count1);
            Array.Resize(ref skillSecondary2, count2);
            Array.Resize(ref skillSecondary3, count3);
            Array.Resize(ref skillSecondaryAct1, count1);
            Array.Resize(ref skillSecondaryAct2, count2);
            Array.Resize(ref skillSecondaryAct3, count3);
            Array.Resize(ref skillSecondaryExe1, count1);
            Array.Resize(ref skillSecondaryExe2, count2);
            Array.Resize(ref skillSecondaryExe3, count3);
            Array.Resize(ref skillSecondaryTurns1, count1);
            Array.Resize(ref skillSecondaryTurns2, count2);
            Array.Resize(ref skillSecondaryTurns3, count3);


            for (int i = 0; i < count1; i++)
            {
                enemySkill1[i] = sk1[i];
            }
            for (int i = 0; i < count2; i++)
            {
                enemySkill2[i] = sk2[i];
            }
            for (int i = 0; i < count3; i++)
            {
                enemySkill3[i] = sk3[i];
            }


        }
    }
    #region Remove Skill Quotes and Get Name

    /// <summary>
    /// Every id in skill is trimmed in place: an id longer than six characters keeps its first six,
    /// and any other id loses its last character. Example: a nine-character entry keeps its first
    /// six, and a six-character one is cut to five. temp refers to the same array as skill, so the
    /// field passed in changes.
    /// </summary>
    private IEnumerator RemoveSkillQuotes(string[] skill, string[] skillName, string[] skilltype, string[] skillAct, string[] skillBuff, string[] skillexe, string[] skillsecondary, string[] secondaryAct, string[] secondaryExe, string[] secondaryTurn)
    {
        yield return null;

        {
            int length = skill.Length;
            string[] temp = new string[length];

            temp = skill;

            for (int i = 0; i < length; i++)
            {
                int size = skill[i].Length;

                if (size > 6)
                {
                    temp[i] = skill[i].Remove(6);
                }
                else
                {
                    temp[i] = skill[i].Remove(size - 1);
                }

                skill[i] = temp[i];
            }
            // Yielding the enumerator makes Unity run GetNameSkill as a nested coroutine and
            // resume here only after it, and GetSkillTypeAct inside it, have finished.
            yield return GetNameSkill(skillName, temp, skilltype, skillAct, skillBuff, skillexe, skillsecondary, secondaryAct, secondaryExe, secondaryTurn);
        }


    }

    /// <summary>
    /// GetNameSkill writes each trimmed id's SkillName into skillName. The Array.Resize calls only
    /// rebind the parameters. The caller's arrays still receive the writes because they were
    /// already sized to this length, and in that case Resize keeps the same array.
    /// </summary>
    private IEnumerator GetNameSkill(string[] skillName, string[] skill, string[] skillType, string[] skillAct, string[] skillBuff, string[] skillexe, string[] skillsecondary, string[] secondaryAct, string[] secondaryExe, string[] secondaryTurn)
    {

        yield return null;
        int length = skill.Length;
        string[] tempName = new string[length];

        Array.Resize(ref skillName, length);
        Array.Resize(ref skillType, length);
        Array.Resize(ref skillAct, length);
        Array.Resize(ref skillBuff, length);
        Array.Resize(ref skillexe, length);
        // secondary
        Array.Resize(ref skillsecondary, length);
        Array.Resize(ref secondaryAct, length);
        Array.Resize(ref secondaryExe, length);
        Array.Resize(ref secondaryTurn, length);

        for (int i = 0; i < length; i++)
        {

            tempName[i] = GameData.Instance.Skills.GetSkillWithID(skill[i]).SkillName;

            skillName[i] = tempName[i];
        }
        // Outside replays, enemy lookups wait until GetSkilltypePlayer has finished the player's
        // skills and set getSkillPlayerReady.
        while (getSkillPlayerReady == false && (historyTourney == false && history == false))
        {
            yield return null;
        }

        Array.Resize(ref tempName, 0);

        yield return GetSkillTypeAct(skill, skillType, skillAct, skillBuff, skillexe, skillsecondary, secondaryAct, secondaryExe, secondaryTurn);
    }

    /// <summary>
    /// GetSkillTypeAct copies Formula[1] to Formula[4] of each skill into the type, act, buff and
    /// exe arrays. Secondary data come from GetSecondarySkill when a Formula has more than nine
    /// entries; otherwise those slots get empty strings. The final yield is true, which
    /// GetSkilltypePlayer's callback turns into the ready flag.
    /// </summary>
    private IEnumerator GetSkillTypeAct(string[] skill, string[] skilltype, string[] skillAct, string[] skillBuff, string[] skillexe, string[] skillsecondary, string[] secondaryAct, string[] secondaryExe, string[] secondaryTurn)
    {
        int length = skill.Length;
        string[] temp = new string[length];
        string[] skl = new string[length];
        string[] sklAct = new string[length];
        string[] sklbuff = new string[length];
        string[] sklexe = new string[length];

        temp = skill;

        for (int i = 0; i < length; i++)
        {
            skl[i] = GameData.Instance.Skills.GetSkillWithID(temp[i]).Formula[1];
            sklAct[i] = GameData.Instance.Skills.GetSkillWithID(temp[i]).Formula[2];
            sklbuff[i] = GameData.Instance.Skills.GetSkillWithID(temp[i]).Formula[3];
            sklexe[i] = GameData.Instance.Skills.GetSkillWithID(temp[i]).Formula[4];

            skilltype[i] = skl[i];
            skillAct[i] = sklAct[i];
            skillBuff[i] = sklbuff[i];
            skillexe[i] = sklexe[i];


            // The Formula length decides whether the skill carries secondary data.
            int check = GameData.Instance.Skills.GetSkillWithID(temp[i]).Formula.Length;
            if (check > 9)
            {

                yield return GetSecondarySkill(temp[i], skillsecondary, secondaryAct, secondaryExe, secondaryTurn, i);
            }
            else
            {
                skillsecondary[i] = string.Empty;
                secondaryAct[i] = string.Empty;
                secondaryExe[i] = string.Empty;
            }

        }
        Array.Resize(ref skl, 0);
        Array.Resize(ref sklAct, 0);
        Array.Resize(ref sklbuff, 0);
        Array.Resize(ref sklexe, 0);

        yield return true;

    }

    /// <summary>
    /// Formula[8], [9] and [10] are copied into slot idx. Formula[11] goes into secondaryTurn only
    /// when there are more than eleven entries, and otherwise that slot keeps its earlier value.
    /// </summary>
    private IEnumerator GetSecondarySkill(string id, string[] skillsecondary, string[] secondaryAct, string[] secondaryExe, string[] secondaryTurn, int idx)
    {

        string temp = id;
        int length = GameData.Instance.Skills.GetSkillWithID(temp).Formula.Length;
        string sklsec = GameData.Instance.Skills.GetSkillWithID(temp).Formula[8];
        string sklsecAct = GameData.Instance.Skills.GetSkillWithID(temp).Formula[9];
        string sklsecExe = GameData.Instance.Skills.GetSkillWithID(temp).Formula[10];



        skillsecondary[idx] = sklsec;
        secondaryAct[idx] = sklsecAct;
        secondaryExe[idx] = sklsecExe;
        if (length > 11)
        {
            string sklsecTurn = GameData.Instance.Skills.GetSkillWithID(temp).Formula[11];
            secondaryTurn[idx] = sklsecTurn;
            sklsecTurn = null;
        }

        sklsec = null;

        sklsecAct = null;
        sklsecExe = null;

        yield return new WaitForFixedUpdate();
    }

    /// <summary>
    /// eActive values 0 to 2 select the arrays with suffix 1 to 3, and any other value leaves the
    /// used* fields unchanged. skillIndex must be within that enemy's skill count.
    /// </summary>
    public void GetSkillUsedByEnemy(int skillIndex)
    {
        switch (eActive)
        {
            case 0:
                usedSkillName = skillName1[skillIndex];
                usedSkillType = skillType1[skillIndex];
                usedSkillAct = skillAct1[skillIndex];
                usedBuffType = buffType1[skillIndex];
                usedBuffExe = buffExe1[skillIndex];
                usedSecondary = skillSecondary1[skillIndex];
                usedSecondaryAct = skillSecondaryAct1[skillIndex];
                usedSecondaryExe = skillSecondaryExe1[skillIndex];
                usedSecondaryTurns = skillSecondaryTurns1[skillIndex];
                break;
            case 1:
                usedSkillName = skillName2[skillIndex];
                usedSkillType = skillType2[skillIndex];
                usedSkillAct = skillAct2[skillIndex];
                usedBuffType = buffType2[skillIndex];
                usedBuffExe = buffExe2[skillIndex];
                usedSecondary = skillSecondary2[skillIndex];
                usedSecondaryAct = skillSecondaryAct2[skillIndex];
                usedSecondaryExe = skillSecondaryExe2[skillIndex];
                usedSecondaryTurns = skillSecondaryTurns2[skillIndex];
                break;
            case 2:
                usedSkillName = skillName3[skillIndex];
                usedSkillType = skillType3[skillIndex];
                usedSkillAct = skillAct3[skillIndex];
                usedBuffType = buffType3[skillIndex];
                usedBuffExe = buffExe3[skillIndex];
                usedSecondary = skillSecondary3[skillIndex];
                usedSecondaryAct = skillSecondaryAct3[skillIndex];
                usedSecondaryExe = skillSecondaryExe3[skillIndex];
                usedSecondaryTurns = skillSecondaryTurns3[skillIndex];
                break;
        }
    }
    /// <summary>
    /// getSkillPlayerReady is false while the player's skill data are being built; GetNameSkill
    /// waits on it outside replays.
    /// </summary>
    bool getSkillPlayerReady;
    /// <summary>
    /// The player skill arrays are sized to the number of ids so GetSkillTypeAct can fill them in
    /// place. It runs through SingletonL.Run, and the callback stores its output in
    /// getSkillPlayerReady.
    /// </summary>
    public void GetSkilltypePlayer(string[] skill) // skill id
    {
        getSkillPlayerReady = false;
        Array.Resize(ref skillTypePlayer, skill.Length);
        Array.Resize(ref skillActPlayer, skill.Length);

        Array.Resize(ref skillSecondary, skill.Length);
        Array.Resize(ref skillSecondaryAct, skill.Length);
        Array.Resize(ref skillSecondaryExe, skill.Length);

        Array.Resize(ref skillBuffPlayer, skill.Length);
        Array.Resize(ref skillBuffExe, skill.Length);
        Array.Resize(ref skillBuffTurns, skill.Length);
        Array.Resize(ref skillSecondaryTurns, skill.Length);

        StartCoroutine(SingletonL.Run<bool>(GetSkillTypeAct(skill, skillTypePlayer, skillActPlayer, skillBuffPlayer, skillBuffExe, skillSecondary, skillSecondaryAct, skillSecondaryExe, skillSecondaryTurns), Out =>
        {
            getSkillPlayerReady = Out;
        }));


    }

    #endregion


    /// <summary>
    /// CountGetAccPvp guards acceptingPvp in the same way as CountGetMatch.
    /// </summary>
    private int CountGetAccPvp;
    /// <summary>
    /// modePvp true means a ranked match: pvp is set and the chosen opponent index travels in a
    /// MatchSelectModel. With false, as used for social challenges, no model is attached. On
    /// success StartBattlePvp receives the same flag; on failure the loading screen is turned off.
    /// </summary>
    private void acceptingPvp(bool modePvp, int idx)
    {
        CountGetAccPvp++;


        if (CountGetAccPvp > 1) return;

        NetworkRequest AccPvp = new NetworkRequest("b");

        RatingPoint.GetCurrentPoint();
        PvpBattleRequest = true;
        // The flag is copied so the success callback uses this call's mode.
        bool mode = modePvp;

        if (modePvp)
        {
            pvp = true;
            MatchSelectModel matchSelect = new MatchSelectModel();
            matchSelect.Index = idx;


            AccPvp.PutModel(matchSelect);
        }

        UiManager.SetLoadingOn();

        uiManager.StartRequestHandler();

        AccPvp.OnSuccess += (object batt) =>
        {
            StartBattlePvp(mode);
            CountGetAccPvp = 0;
        };

        AccPvp.OnFailure += (string msg) =>
        {
            UiManager.IsFromPvp = false;
            UiManager.SetLoadingOff();
            CountGetAccPvp = 0;
        };

        NetworkManager.instance.AssignImportantRequest(AccPvp);

        NetworkManager.Instance.SendRequest(AccPvp);


    }

    /// <summary>
    /// The player's current team is loaded first, because GetEnemyIdentified goes straight on to
    /// accept and start the battle with it.
    /// </summary>
    public void startChallenge(MatchModel model)
    {
        AddCharacter();

        MatchModel match = model;
        StartCoroutine(GetEnemyIdentified(match));
    }


    /// <summary>
    /// CountGetBattPvp guards StartBattlePvp in the same way as CountGetMatch.
    /// </summary>
    private int CountGetBattPvp;
    /// <summary>
    /// The parameter pvp hides the field of the same name. For ranked battles the ticket count
    /// before the battle is sent to analytics. The success reply is the turn log that
    /// GetBattleState turns into arrays.
    /// </summary>
    private void StartBattlePvp(bool pvp)
    {
        CountGetBattPvp++;


        if (CountGetBattPvp > 1) return;



        if (pvp)
        {
            int pvpTicket = SessionManager.CurrentSession.GetInventory().Get("PVPTic").Quantity;
            Analytic.Instance.SetPVPTicketBeforeBattle(pvpTicket);
        }

        NetworkRequest StartBtlPvp = new NetworkRequest("b");

        StartBtlPvp.OnSuccess += (object batt) =>
        {

            InventoryItemModel pvpTic = SessionManager.CurrentSession.GetInventory().Get("PVPTic");
            // A ticket is taken off the local inventory only outside social matches and only while
            // at least one is left, so the count never goes below 0 here.
            if (socialMatch == false && pvpTic != null && pvpTic.Quantity > 0)
            {
                SessionManager.CurrentSession.GetInventory().Get("PVPTic").Quantity--;
                PVP.instance.ShowChancesCount();
                PvpBattleRequest = false;
            }

            StartCoroutine(GetBattleState(batt, true));
            CountGetBattPvp = 0;
        };

        StartBtlPvp.OnFailure += (string s) =>
        {


            CountGetBattPvp = 0;

        };

        NetworkManager.instance.AssignImportantRequest(StartBtlPvp);
        NetworkManager.Instance.SendRequest(StartBtlPvp);

    }










    /// <summary>
    /// PvpInit runs Loading once game is true; startingPvp sets game just before starting it.
    /// </summary>
    private IEnumerator PvpInit()
    {
        do
        {
            if (game)
            {
                yield return StartCoroutine(Loading()); // gameplay
            }
        } while (!game);

    }


    #endregion


    // History
    #region HISTORY


    public void HistoryMatch(HistoryDetailModel model, byte mode, Action onLoaded = null)
    {
        HistoryDetailModel modelH = model;
        // Mode 0 replays a regular match with pvp and history set, and mode 1 replays a tournament
        // match. Any other value sets no flag.
        switch (mode)
        {
            case 0: history = true; pvp = true; break; // Regular Match
            case 1: historyTourney = true; break; // Tournament
        }

        // The team loaded from UiManager.MonsterIds sizes the player arrays and fills
        // tempMonsterPlayer. startHistoryMatch then overwrites playerID and monsterID with the
        // replay's actor team.
        AddCharacter();
        StartCoroutine(startHistoryMatch(modelH, onLoaded));
    }

    /// <summary>
    /// Fills the player team from the replay model, and the icon and name lookups use indices
    /// taken from the replay ids. Both teams are assumed to have three monsters.
    /// </summary>
    private IEnumerator startHistoryMatch(HistoryDetailModel  model,  Action onLoaded = null)
    {
        int sizeP = playerID.Length;
        Array.Resize(ref tempHealthPlayer, sizeP);
        Array.Resize(ref tempHitPlayer, sizeP);
        Array.Resize(ref tempIconNamePl, sizeP);
        Array.Resize(ref tempNamePl, sizeP);

        Array.Resize(ref tempCritPlayer, sizeP);
        int skill1Length = 0;
        int skill2Length = 0;
        int skill3Length = 0;


        for (int i = 0; i < sizeP; i++)
        {


            playerID[i] = model.ActorTeam.Monsters[i].MonsterId;
            // Each replay id must be present in arrMonster, because the index is used directly to
            // read GameData.Instance.Monsters.List below.
            monsterID[i] = Array.FindIndex(TempVariable.instance.arrMonster, x => x == playerID[i]);
            tempHealthPlayer[i] = model.ActorTeam.Monsters[i].HP;
            tempHitPlayer[i] = model.ActorTeam.Monsters[i].Attack;
            tempIconNamePl[i] = GameData.Instance.Monsters.List[monsterID[i]].IconName;
            tempNamePl[i] = GameData.Instance.Monsters.List[monsterID[i]].MonsterName;
            tempCritPlayer[i] = model.ActorTeam.Monsters[i].Critical;

        }
        skill1Length = model.ActorTeam.Monsters[0].Skills.Length;
        skill2Length = model.ActorTeam.Monsters[1].Skills.Length;
        skill3Length = model.ActorTeam.Monsters[2].Skills.Length;

        Array.Resize(ref SkillHistory1, skill1Length);
        Array.Resize(ref SkillHistory2, skill2Length);
        Array.Resize(ref SkillHistory3, skill3Length);

        for (int i = 0; i < skill1Length; i++)
        {
            SkillHistory1[i] = model.ActorTeam.Monsters[0].Skills[i];
        }
        for (int i = 0; i < skill2Length; i++)
        {
            SkillHistory2[i] = model.ActorTeam.Monsters[1].Skills[i];
        }
        for (int i = 0; i < skill3Length; i++)
        {
            SkillHistory3[i] = model.ActorTeam.Monsters[2].Skills[i];
        }

        Array.Resize(ref skillHistoryAct1, skill1Length);
        Array.Resize(ref skillHistoryAct2, skill2Length);
        Array.Resize(ref skillHistoryAct3, skill3Length);

        Array.Resize(ref skillHistoryName1, skill1Length);
        Array.Resize(ref skillHistoryName2, skill2Length);
        Array.Resize(ref skillHistoryName3, skill3Length);

        Array.Resize(ref skillHistoryType1, skill1Length);
        Array.Resize(ref skillHistoryType2, skill2Length);
        Array.Resize(ref skillHistoryType3, skill3Length);

        Array.Resize(ref skillHistoryBuff1, skill1Length);
        Array.Resize(ref skillHistoryBuff2, skill2Length);
        Array.Resize(ref skillHistoryBuff3, skill3Length);

        Array.Resize(ref skillHistoryExe1, skill1Length);
        Array.Resize(ref skillHistoryExe2, skill2Length);
        Array.Resize(ref skillHistoryExe3, skill3Length);

        Array.Resize(ref skillHistorySec1, skill1Length);
        Array.Resize(ref skillHistorySec2, skill2Length);
        Array.Resize(ref skillHistorySec3, skill3Length);

        Array.Resize(ref skillHistorySecAct1, skill1Length);
        Array.Resize(ref skillHistorySecAct2, skill2Length);
        Array.Resize(ref skillHistorySecAct3, skill3Length);

        Array.Resize(ref skillHistorySecExe1, skill1Length);
        Array.Resize(ref skillHistorySecExe2, skill2Length);
        Array.Resize(ref skillHistorySecExe3, skill3Length);

        Array.Resize(ref skillHistorySecTurns1, skill1Length);
        Array.Resize(ref skillHistorySecTurns2, skill2Length);
        Array.Resize(ref skillHistorySecTurns3, skill3Length);
        yield return new WaitForFixedUpdate();

        // The player skill rows are filled one monster at a time. history or historyTourney is
        // set, so GetNameSkill does not wait on getSkillPlayerReady.
        yield return RemoveSkillQuotes(SkillHistory1, skillHistoryName1, skillHistoryType1, skillHistoryAct1, skillHistoryBuff1, skillHistoryExe1, skillHistorySec1, skillHistorySecAct1, skillHistorySecExe1, skillHistorySecTurns1);
        yield return new WaitForFixedUpdate();
        yield return RemoveSkillQuotes(SkillHistory2, skillHistoryName2, skillHistoryType2, skillHistoryAct2, skillHistoryBuff2, skillHistoryExe2, skillHistorySec2, skillHistorySecAct2, skillHistorySecExe2, skillHistorySecTurns2);
        yield return new WaitForFixedUpdate();
        yield return RemoveSkillQuotes(SkillHistory3, skillHistoryName3, skillHistoryType3, skillHistoryAct3, skillHistoryBuff3, skillHistoryExe3, skillHistorySec3, skillHistorySecAct3, skillHistorySecExe3, skillHistorySecTurns3);

        // monsterID is recomputed from the replay ids without touching tempMonsterPlayer, which
        // still holds the menu team for GameEnd to restore.
        getIndexPlayer(playerID);


        yield return new WaitForFixedUpdate();

        // Each enemy monster in the log goes through PrepareEnemyData, which also sets its health.
        int size = model.TargetTeam.Monsters.Count;
        Array.Resize(ref tempCritEnemy, size);
        Array.Resize(ref tempHitEnemy, size);


        for (int i = 0; i < size; i++)
        {
            PrepareEnemyData(size, model.TargetTeam.Monsters[i].MonsterId, model.TargetTeam.Monsters[i].HP, i);
            tempCritEnemy[i] = model.TargetTeam.Monsters[i].Critical;
            tempHitEnemy[i] = model.TargetTeam.Monsters[i].Attack;
        }
        yield return new WaitForFixedUpdate();
        // The target team must have at least three monsters, because indices 0 to 2 are read
        // directly.
        PrepareSkillEnemy(size, model.TargetTeam.Monsters[0].Skills, model.TargetTeam.Monsters[1].Skills, model.TargetTeam.Monsters[2].Skills);
        yield return new WaitForFixedUpdate();
        int Length = model.BattleLogs.List.Count;
        playerWin = model.BattleLogs.IsActorWin;
        winCause = model.BattleLogs.BattleFinishCause;
        yield return new WaitForFixedUpdate();
        Array.Resize(ref movePlayer, Length);


        Array.Resize(ref moveEnemy, Length);
        yield return new WaitForFixedUpdate();
        Array.Resize(ref fkConditionp, Length);



        Array.Resize(ref hlthp, Length);
        yield return new WaitForFixedUpdate();
        Array.Resize(ref dmgp, Length);
        Array.Resize(ref fkConditione, Length);
        yield return new WaitForFixedUpdate();
        Array.Resize(ref hlthe, Length);


        Array.Resize(ref dmge, Length);
        yield return new WaitForFixedUpdate();
        Array.Resize(ref skillPlayer, Length);
        Array.Resize(ref skillEnemy, Length);
        yield return new WaitForFixedUpdate();
        Array.Resize(ref buffPlayer, Length);
        Array.Resize(ref buffEnemy, Length);
        yield return new WaitForFixedUpdate();
        // Each log element fills one index of every turn array, with a fixed-update wait after
        // each element.
        for (int i = 0; i < Length; i++)
        {
            movePlayer[i] = model.BattleLogs.List[i].ActorAction;
            fkConditionp[i] = model.BattleLogs.List[i].ActorFkCondition;
            hlthp[i] = model.BattleLogs.List[i].ActorHealth;
            dmgp[i] = model.BattleLogs.List[i].ActorDamage;


            moveEnemy[i] = model.BattleLogs.List[i].TargetAction;
            fkConditione[i] = model.BattleLogs.List[i].TargetFkCondition;
            hlthe[i] = model.BattleLogs.List[i].TargetHealth;

            dmge[i] = model.BattleLogs.List[i].TargetDamage;
            skillPlayer[i] = model.BattleLogs.List[i].ActorSkill;
            skillEnemy[i] = model.BattleLogs.List[i].TargetSkill;

            buffPlayer[i] = model.BattleLogs.List[i].ActorBuffs;
            buffEnemy[i] = model.BattleLogs.List[i].TargetBuffs;

            yield return new WaitForFixedUpdate();
        }

        // Only the codes -1 to 3 set cause; any other code keeps the previous text.
        switch (winCause)
        {
            case -1:
                cause = "Enemy Win";
                break;
            case 0:
                cause = "UNKNOWN";
                break;
            case 1:
                cause = "Win By KnockOut(ACTOR WIN)";
                break;
            case 2:
                cause = "Win By Monster Remaining";
                break;
            case 3:
                cause = "Win By Health";
                break;
            default:
                break;
        }
        yield return new WaitForFixedUpdate();

        game = true;

        model = null;

        // The replay then follows the same scene path as a live pvp battle, and onLoaded runs at
        // its end.
        yield return StartCoroutine(startingPvp(onLoaded));
    }


    #endregion


    // campaign



    #region CAMPAIGN / PVE
    public void startingCampaign()
    {
        // startingCampaign starts the campaign request chain; the scene itself is built later,
        // after GetBattleState.
        AcceptingCampaign();
    }
    /// <summary>
    /// CampaignStart runs after GetBattleState for campaign battles: it makes a new root object,
    /// switches from the menu cameras to the battle camera and starts InitCampaign. countcallCamp
    /// counts how many times it has run.
    /// </summary>
    private void CampaignStart()
    {

        countcallCamp++;

        // go is nulled first, so a new root object is always created.
        go = null;
        if (go == null)
        {
            go = new GameObject();
        }
        else
        {
            Destroy(go);
            go = new GameObject();
        }
        animControll.goParent = go;

        RepositionGo();

        menuCam.SetActive(false);
        UiManager.instance.Cam.SetActive(false);
        battleCam.SetActive(true);

        StartCoroutine(InitCampaign());
    }

    private int CountGetAccCamp;
    /// <summary>
    /// AcceptingCampaign sends the stage entry request. BattlePreparation.itemId goes in as the
    /// equipped items, and the stage id and stamina cost come from arenaId and difficulties. The
    /// player's current stamina is kept for SendAnalytic.
    /// </summary>
    private void AcceptingCampaign()
    {
        CountGetAccCamp++;


        if (CountGetAccCamp > 1) return;

        uiManager.StartRequestHandler();

        NetworkRequest accCamp = new NetworkRequest("t");
        stageAcc = new StageSelectModel();
        if (BattlePreparation.itemId != string.Empty)
        {
            stageAcc.EquipItems = BattlePreparation.itemId;
        }
        else
        {
            stageAcc.EquipItems = string.Empty;
        }
        stageAcc.StageId = GameData.Instance.Stages.Get(arenaId).StageId;
        stageAcc.Difficulty = diff(difficulties);  //init field mode start.
        // The stamina cost is captured for the failure callback, which shows the energy popup when
        // the cost is at least the current stamina, for example a cost of 6 with 5 stamina left.
        int stamina = GameData.Instance.Stages.Get(arenaId).Stamina[difficulties];
        accCamp.PutModel(stageAcc);
        staminaBeforeBattleCampaign = SessionManager.CurrentSession.GetUserModel().Stamina;

        accCamp.OnSuccess += (object match) =>
        {

            isBoss = BattlePreparation.instance.IsBoss;
            if (BattlePreparation.instance.IsRepeat)
            {
                BattlePreparation.instance.UpdateEnterStage();
            }

            MatchModel item = (MatchModel)match;
            Array.Resize(ref enemyID, item.Monsters.Count);
            int enemyLen = enemyID.Length;
            int len = 0;
            for (int i = 0; i < enemyLen; i++)
            {


                enemyID[i] = item.Monsters[i].MonsterId;
                len++;


            }
            getIndexEnemy();


            // For boss stages, each enemy's skills fill its own temp array before
            // PrepareSkillEnemy runs.
            if (isBoss)
            {

                string[] temp1 = new string[5];
                string[] temp2 = new string[5];
                string[] temp3 = new string[5];
                int size = 0;

                // len is the number of enemies. PrepareSkillEnemy is always given size 3 so it
                // fills the arrays, and an enemy that is not present gets an empty skill array
                // that Loading skips. Example: one enemy with four skills gives a temp1 of four
                // and empty temp2 and temp3. A count above three skips the skill setup.
                switch (len)
                {
                    case 1:
                        Array.Resize(ref temp2, 0);
                        Array.Resize(ref temp3, 0);
                        size = item.Monsters[0].Skills.Length;
                        if (size > 0)
                        {
                            Array.Resize(ref temp1, size);
                            for (int i = 0; i < size; i++)
                            {
                                temp1[i] = item.Monsters[0].Skills[i];
                            }



                        }
                        PrepareSkillEnemy(3, temp1, temp2, temp3);
                        break;

                    case 2:
                        Array.Resize(ref temp3, 0);
                        temp1 = item.Monsters[0].Skills;
                        temp2 = item.Monsters[1].Skills;
                        PrepareSkillEnemy(3, temp1, temp2, temp3);

                        break;

                    case 3:
                        temp1 = item.Monsters[0].Skills;
                        temp2 = item.Monsters[1].Skills;
                        temp3 = item.Monsters[2].Skills;
                        PrepareSkillEnemy(3, temp1, temp2, temp3);

                        break;
                    default:
                        break;
                }




            }
            // acccamp waits 0.2 s and then sends the battle start request.
            acccamp();
            CountGetAccCamp = 0;
            stageAcc = null;
        };

        accCamp.OnFailure += (string batt) =>
        {
            // The energy popup appears only when the world map exists and the cost is at least the
            // player's current stamina; otherwise MapManager.instance.SetNotDraggable(false) is
            // called.
            if (WorldMap.instance != null && stamina >= SessionManager.CurrentSession.GetUserModel().Stamina)
            {
                WorldMap.instance.EnableEnergyPopUp(stamina);
            }
            else
            {
                MapManager.instance.SetNotDraggable(false);
            }

            UiManager.instance.GetUIObject("Loading").SetActive(false);
            DisableDim();
            CountGetAccCamp = 0;
            stageAcc = null;
        };
        NetworkManager.Instance.SendRequest(accCamp);


    }

    /// <summary>
    /// FectchingCampaign does the same enemy setup as the stage entry success path, without the
    /// boss skill branch, and then continues through acccamp.
    /// </summary>
    private void FectchingCampaign(object match)
    {
        MatchModel item = (MatchModel)match;
        Array.Resize(ref enemyID, item.Monsters.Count);
        int enemyLen = enemyID.Length;
        for (int i = 0; i < enemyLen; i++)
        {
            enemyID[i] = item.Monsters[i].MonsterId;


        }
        getIndexEnemy();

        acccamp();
    }





    /// <summary>
    /// StartWorldBoss sets up a single event boss and goes straight to GetBattleState with the
    /// battle reply batt. Only enemySkill1 receives skills; the two zero-length arrays leave enemy
    /// slots 2 and 3 without any. The prefab comes from bossEventResource, not from arrMonster.
    /// </summary>
    public void StartWorldBoss(object batt, int[] players, FightingMonsterModel enemy, string bossEventResource)
    {
        loading.SetActive(true);
        isBossEvent = true;
        bossResourceName = bossEventResource;
        int playerMonster = players.Length;

        FightingMonsterModel item = enemy;

        string test = item.MonsterId;

        Array.Resize(ref enemyID, 1);
        enemyID[0] = test;


        getIndexEnemy();
        int size = item.Skills.Length;
        string[] skill = new string[size];
        string[] skillName = new string[0];
        string[] skillType = new string[0];

        for (int a = 0; a < size; a++)
        {
            skill[a] = item.Skills[a];


        }
        // Passing 3 makes PrepareSkillEnemy fill the arrays even though there is one enemy.
        PrepareSkillEnemy(3, skill, skillName, skillType);

        StartCoroutine(GetBattleState(batt, false));

    }


    /// <summary>
    /// CountGetStrCamp guards StartCampaign in the same way as CountGetMatch.
    /// </summary>
    private int CountGetStrCamp;
    /// <summary>
    /// StartCampaign is the second campaign request, sent after the stage entry has succeeded. Its
    /// reply is the turn log that GetBattleState turns into arrays.
    /// </summary>
    private void StartCampaign()
    {
        CountGetStrCamp++;


        if (CountGetStrCamp > 1) return;
        NetworkRequest StartCamp = new NetworkRequest("b");

        StartCamp.OnSuccess += (object batt) =>
        {

            StartCoroutine(GetBattleState(batt, false));

            CountGetStrCamp = 0;
        };
        StartCamp.OnFailure += (string s) =>
        {
            DisableDim();
            CountGetStrCamp = 0;
        };


        NetworkManager.instance.AssignImportantRequest(StartCamp);
        NetworkManager.Instance.SendRequest(StartCamp);


    }

    #endregion

    #region Temporary Variable Campaign


    private void strts()
    {
        StartCoroutine(startscamp());
    }
    /// <summary>
    /// campaign is set here because GetBattleState checks it to choose the campaign scene path.
    /// </summary>
    private void acccamp()
    {
        isBoss = BattlePreparation.instance.IsBoss;

        campaign = true;
        StartCoroutine(startsacccamp());
    }

    IEnumerator startscamp()
    {
        yield return new WaitForFixedUpdate();
        CampaignStart();
    }
    /// <summary>
    /// The 0.2 s wait separates the stage entry reply from the battle start request.
    /// </summary>
    IEnumerator startsacccamp()
    {
        yield return new WaitForSeconds(0.2f); // loadsignal
        StartCampaign();
    }

    private void DisableDim()
    {
        UiManager.SetLoadingOff();
    }
    /// <summary>
    /// ServerError stays at its marker through two waits of three seconds, about six seconds in
    /// all, and is then cleared.
    /// </summary>
    private IEnumerator DimDisable()
    {
        ServerError = "ServerError";
        yield return new WaitForSeconds(3f);
        yield return new WaitForSeconds(3f);
        ServerError = string.Empty;
    }

    /// <summary>
    /// TimerHandler gives a ten-second timeout while paramCampaign is true. When it expires, the
    /// loading screen is hidden and the enemy lists are emptied, so no battle starts from data that
    /// arrived too late.
    /// </summary>
    private IEnumerator TimerHandler()
    {
        float time = 10f;

        while (paramCampaign)
        {
            time -= Time.deltaTime;
            if (time <= 0f)
            {
                UiManager.instance.HideLoadingNetwork();

                Array.Resize(ref enemyID, 0);
                Array.Resize(ref enemyIDforSpawn, 0);
                paramCampaign = false;
            }
            yield return null;
        }

    }
    #endregion





    /// <summary>
    /// The battle root is placed at x 22.25 and y 0, with the battle camera's y used as its z.
    /// </summary>
    private void RepositionGo()
    {

        go.transform.position = new Vector3(22.25f, 0, battleCam.transform.position.y);

    }

    /// <summary>
    /// GetBattleState turns a BattleModelList, the server's turn log, into the parallel log arrays
    /// and fills the player display data, then starts the scene for the current mode.
    /// </summary>
    private IEnumerator GetBattleState(object battle, bool isFromPVP)
    {
        BattleModelList item = (BattleModelList)battle;
        int Length = item.List.Count;

        BattleId = item.BattleId;
        playerWin = item.IsActorWin;
        winCause = item.BattleFinishCause;
        Stars = item.Stars;

        yield return new WaitForFixedUpdate();
        // The resizes are spread over fixed updates, and each array gets one entry per log
        // element.
        Array.Resize(ref movePlayer, Length);


        Array.Resize(ref moveEnemy, Length);
        yield return new WaitForFixedUpdate();
        Array.Resize(ref fkConditionp, Length);



        Array.Resize(ref hlthp, Length);
        yield return new WaitForFixedUpdate();
        Array.Resize(ref dmgp, Length);
        Array.Resize(ref fkConditione, Length);
        yield return new WaitForFixedUpdate();
        Array.Resize(ref hlthe, Length);



        Array.Resize(ref dmge, Length);
        yield return new WaitForFixedUpdate();
        Array.Resize(ref elementalP, Length);
        Array.Resize(ref elementalE, Length);
        yield return new WaitForFixedUpdate();
        Array.Resize(ref skillPlayer, Length);
        Array.Resize(ref skillEnemy, Length);
        yield return new WaitForFixedUpdate();
        Array.Resize(ref buffPlayer, Length);
        Array.Resize(ref buffEnemy, Length);
        yield return new WaitForFixedUpdate();
        for (int i = 0; i < Length; i++)
        {
            movePlayer[i] = item.List[i].ActorAction;
            fkConditionp[i] = item.List[i].ActorFkCondition;
            hlthp[i] = item.List[i].ActorHealth;
            elementalP[i] = item.List[i].ActorElemental;
            dmgp[i] = item.List[i].ActorDamage;
            moveEnemy[i] = item.List[i].TargetAction;
            fkConditione[i] = item.List[i].TargetFkCondition;
            hlthe[i] = item.List[i].TargetHealth;
            elementalE[i] = item.List[i].TargetElemental;
            dmge[i] = item.List[i].TargetDamage;
            skillPlayer[i] = item.List[i].ActorSkill;
            skillEnemy[i] = item.List[i].TargetSkill;
            buffPlayer[i] = ((BattleModelList)battle).List[i].ActorBuffs;
            buffEnemy[i] = ((BattleModelList)battle).List[i].TargetBuffs;
            yield return new WaitForFixedUpdate();
        }
        // The player display values come from GameData through monsterID, so every index must be
        // valid at this point.
        int sizeP = playerID.Length;
        Array.Resize(ref tempHealthPlayer, sizeP);
        Array.Resize(ref tempIconNamePl, sizeP);
        Array.Resize(ref tempNamePl, sizeP);
        for (int i = 0; i < sizeP; i++)
        {
            tempHealthPlayer[i] = GameData.Instance.Monsters.List[monsterID[i]].HP;
            tempIconNamePl[i] = GameData.Instance.Monsters.List[monsterID[i]].IconName;
            tempNamePl[i] = GameData.Instance.Monsters.List[monsterID[i]].MonsterName;
        }

        switch (winCause)
        {
            case -1:
                cause = "Enemy Win";
                break;
            case 0:
                cause = "UNKNOWN";
                break;
            case 1:
                cause = "Win By KnockOut(ACTOR WIN)";
                break;
            case 2:
                cause = "Win By Monster Remaining";
                break;
            case 3:
                cause = "Win By Health";
                break;
            default:
                break;
        }
        yield return new WaitForFixedUpdate();

        game = true;
        // An empty log counts as a failed start: the match data are cleared, a new match is
        // requested and the connection error popup is shown, whatever the mode.
        if (movePlayer.Length > 0)
        {
            // Campaign goes through startscamp, CampaignStart, InitCampaign and Loading. Ranked,
            // social and event battles go through startingPvp, PvpInit and Loading.
            if (isCampaign)
            {
                uiManager.CancelRequestHandler(); //cancel time if success to play
                SendAnalytic(AnalyticType.player_start);
                yield return StartCoroutine(startscamp());
            }
            else if (isPvp || socialMatch || isBossEvent)
            {
                uiManager.CancelRequestHandler(); //cancel time if success to play
                if (isPvp)
                {
                    Analytic.Instance.Send(AnalyticType.pvp_start, BattleId);
                }

                yield return StartCoroutine(startingPvp());
            }
        }
        else
        {
            RefreshMatch();
            getMatchMaking();
            uiManager.ShowConnectionErrorPopup();
        }
    }

    #region PAUSE TIME SCALE GAMEPLAY
    /// <summary>
    /// Pausing goes through the spawned TurnManager, while NormalScaleGameplay resumes through
    /// TurnManager.instance. With no battle running, both do nothing.
    /// </summary>
    public void PauseScaleGameplay()
    {
        if (_turnManager != null)
        {
            _turnManager.PausedGameScale();
        }

    }

    public void NormalScaleGameplay()
    {
        if (TurnManager.instance != null)
        {
            TurnManager.instance.ResumeScale();
        }
    }
    #endregion


    /// <summary>
    /// OnLevelScreen resizes enemyID only and keeps the existing ids; enemyIDforSpawn is not
    /// rebuilt.
    /// </summary>
    public void OnLevelScreen(int o)
    {
        Array.Resize(ref enemyID, o);
    }
    // LOADING HANDLER
    #region LOADING_INIT
    private Difficulty diff(int arena)
    {
        // 0, 1 and 2 map to NORMAL, HARD and ELITE, and any other value falls back to NORMAL.
        Difficulty status = Difficulty.NORMAL;
        switch (arena)
        {
            case 0:
                status = Difficulty.NORMAL;
                break;
            case 1:
                status = Difficulty.HARD;
                break;
            case 2:
                status = Difficulty.ELITE;
                break;
            default:
                break;
        }
        return status;
    }

    /// <summary>
    /// InitCampaign runs Loading once game is true; GetBattleState sets game before the campaign
    /// path reaches this point.
    /// </summary>
    private IEnumerator InitCampaign()
    {
        do
        {
            if (game)
            {
                yield return StartCoroutine(Loading()); // gameplay
            }
        } while (!game);

    }

    /// <summary>
    /// Loading builds the scene for every mode: tiles and environment, the hidden menu objects, the
    /// enemy skill lookups, the battle UI reference, and then the awaited SpawnPlayer.
    /// </summary>
    private IEnumerator Loading()
    {
        UiManager.SetLoadingOff();
        tileObj = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/Temporary/Instantiate/Gameplay/Static/TilingObj"), go.transform);

        onEnvi = tileObj.GetComponent<TileInfo>();
        yield return new WaitForFixedUpdate();
        // SetRefEnvi must finish before SpawnPlayer reads onEnvi's tile lists.
        yield return StartCoroutine(onEnvi.SetRefEnvi());

        AudioManager.SetFadeOut();
        Line.SetActive(false);

        pvpGo.SetActive(false);

        worldGo.SetActive(false);


        AudioManager.SetNullSfx();
        if (socialMatch) uiManager.GetUIObject("Social").SetActive(false);
        if (isBossEvent)
        {
            uiManager.GetUIObject("WorldBossList").SetActive(false);
            uiManager.GetUIObject("WorldBossInfo").SetActive(false);
        }

        if (historyTourney)
        {
            uiManager.GetUIObject("PvpTournament").SetActive(false);
        }




        // Only these modes load enemy skills through PrepareSkillEnemy; a plain campaign stage
        // leaves them empty. Each lookup is started but not awaited, so it runs alongside the
        // spawn below.
        if (isBoss || pvp || socialMatch || isBossEvent || historyTourney)
        {
            if (enemySkill1.Length > 0)
            {

                try
                {
                    StartCoroutine(RemoveSkillQuotes(enemySkill1, skillName1, skillType1, skillAct1, buffType1, buffExe1, skillSecondary1, skillSecondaryAct1, skillSecondaryExe1, skillSecondaryTurns1));

                }
                catch
                {
                    uiManager.HideLoadingNetwork();
                }
            }
            if (enemySkill2.Length > 0)
            {

                try
                {
                    StartCoroutine(RemoveSkillQuotes(enemySkill2, skillName2, skillType2, skillAct2, buffType2, buffExe2, skillSecondary2, skillSecondaryAct2, skillSecondaryExe2, skillSecondaryTurns2));

                }
                catch
                {
                    uiManager.HideLoadingNetwork();
                }
            }
            if (enemySkill3.Length > 0)
            {

                try
                {
                    StartCoroutine(RemoveSkillQuotes(enemySkill3, skillName3, skillType3, skillAct3, buffType3, buffExe3, skillSecondary3, skillSecondaryAct3, skillSecondaryExe3, skillSecondaryTurns3));

                }
                catch
                {
                    uiManager.HideLoadingNetwork();
                }
            }
        }


        // LOAD GAMEPLAY PREFABS

        LoadingProgress.EnableSlider();
        LoadingProgress.addSmoothAmount(0.15f);

        // Once found, battleUi is kept across battles.
        if (battleUi == null)
        {
            battleUi = uiManager.GetObjFromDict(prefabBattleUI);
        }
        ChatManager.SetBattleState(); // Chat Disabled
        yield return StartCoroutine(SpawnPlayer());
    }

    /// <summary>
    /// FinalizeLoading chooses the arena and shows the battle. It waits for
    /// AnimationController.instance.isAllLoaded before hiding the loading screen. Live battles then
    /// run battleHandler and start CounterMinTime, while replays only hide Line. An empty player or
    /// enemy log sets isEBattlerror and ends the game at once.
    /// </summary>
    public IEnumerator FinalizeLoading()
    {
        LoadingProgress.addAmount(0.8f);
        GameOn();
        if (pvp ||
            socialMatch ||
            isBossEvent ||
            historyTourney)
        {
            // Random arenas are used for every mode except campaign, which uses its stage's area.
            RandomArena();
        }
        else if (campaign)
        {
            ArenaSet();
        }

        if (mvp.Length > 0 && mve.Length > 0)
        {
            while (!AnimationController.instance.isAllLoaded)
            {
                yield return null;
            }
            loading.SetActive(false);
            AudioManager.ApplyVolumeSFX();
            battleUi.SetActive(true);
            LoadingProgress.addAmount(1);

            if (uiManager.isTutorialOn && Tutorial.instance != null)
            {
                Tutorial.instance.SetBattleReady(true);
            }


            // A regular replay has pvp set, so it enters this branch and stops at the history
            // check.
            if (isPvp || socialMatch || isBossEvent || campaign)
            {
                if (history || historyTourney)
                {
                    Line.SetActive(false);
                    yield break;
                }
                else
                {
                    yield return StartCoroutine(battleHandler());
                    StartCoroutine(CounterMinTime());
                }
            }


        }
        else
        {
            isEBattlerror = true;
            GameEnd();
        }
        Line.SetActive(false);
    }

    /// <summary>
    /// GameOn caches battUI here, and every UI passthrough below needs GameOn to have run.
    /// </summary>
    public void GameOn()
    {
        mainMenu.SetActive(false);
        if (campaign)
        {
            worldMap.SetActive(false);
        }

        if (battUI == null)
        {
            battUI = battleUi.GetComponent<UIBattle>();
        }

    }

    public void TurnOnUI()
    {
        battleUi.SetActive(true);
    }

    /// <summary>
    /// Retry restores the time scale and stamina and ends the battle through GameEnd(true), except
    /// in social and event battles. It then reopens level select on the same arenaId and reports
    /// the retry.
    /// </summary>
    public void Retry()
    {
        Time.timeScale = 1f;
        StaminaTimer.RefreshStamina();
        if (!socialMatch && !isBossEvent)
        {
            GameEnd(true);
        }
        UiManager.instance.SpawnLevelSelect(true, arenaId);
        SendAnalytic(AnalyticType.player_retry);
    }

    /// <summary>
    /// The next stage's area comes from arenaId + 1 in blocks of ten starting at area 1. Example:
    /// arenaId 19 gives 20, which reduces to 10 and then 0, giving area 3. A lower forArea is
    /// raised to that area; otherwise the menu is sent back to battle preparation.
    /// </summary>
    public void NextStage()
    {
        currentUnlocked = GetArea();
        int temparenaId = arenaId + 1;
        int area = 1;
        while (temparenaId > 9)
        {
            temparenaId -= 10;
            area++;
        }
        if (currentUnlocked < area)
        {
            currentUnlocked = area;
        }
        else
        {
            UiManager.IsGoToBattlePrep = true;
        }
        GameEnd();
    }

    /// <summary>
    /// ContRetry is a campaign retry without leaving the battle scene. It clears the log and the
    /// root object, then enters the same stage again if stamina allows, or goes back to the menu
    /// otherwise.
    /// </summary>
    public IEnumerator ContRetry()
    {
        tileObj = null;
        turnManager = null;
        Array.Resize(ref enemy, 0);
        playerWin = false;
        yield return new WaitForFixedUpdate();
        onEnvi = null;
        yield return new WaitForFixedUpdate();
        eActive = 0;
        Array.Resize(ref movePlayer, 0);


        Array.Resize(ref moveEnemy, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref fkConditionp, 0);


        Array.Resize(ref hlthp, 0);
        Array.Resize(ref dmgp, 0);

        yield return new WaitForEndOfFrame();
        Array.Resize(ref fkConditione, 0);

        Array.Resize(ref hlthe, 0);
        Array.Resize(ref dmge, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref skillPlayer, 0);
        Array.Resize(ref skillEnemy, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref buffPlayer, 0);
        Array.Resize(ref buffEnemy, 0);

        yield return new WaitForFixedUpdate();
        // Destroy takes effect at the end of the frame, so the GetChild(i) indices stay valid
        // while this loop runs.
        int count = go.transform.childCount;
        for (int i = 0; i < count; i++)
        {
            Destroy(go.transform.GetChild(i).gameObject);
        }
        Destroy(go);
        go = null;

        go = new GameObject();
        animControll.goParent = go;
        // The stamina check uses the same arenaId and difficulty as the stage entry request.
        int stamina = GameData.Instance.Stages.Get(arenaId).Stamina[difficulties];

        if (stamina > SessionManager.CurrentSession.GetUserModel().Stamina)
        {
            yield return StartCoroutine(ToMainmenu());
        }
        else
        {
            AcceptingCampaign();
        }
        yield return null;



    }

    /// <summary>
    /// Next(0, 9) excludes 9, so the environment index is between 0 and 8.
    /// </summary>
    private void RandomArena()
    {
        System.Random random = new System.Random();
        int num = random.Next(0, 9);
        onEnvi.SetEnvi(num);
        onEnvi.initImage();
    }

    /// <summary>
    /// arenaId is brought below 10 by repeated subtraction, for example 23 becomes 13 and then 3,
    /// and the result is stored back in the field.
    /// </summary>
    private void ArenaSet()
    {
        while (arenaId > 9)
        {
            arenaId -= 10;
        }
        onEnvi.ListenArea();
    }



    #endregion


    #region methode on gameplay just (start)  flow-callfromUI
    /// <summary>
    /// The UI passthroughs below forward to battUI, which is set in GameOn, using the active
    /// indices that TurnManager tracks.
    /// </summary>
    public void PlayerDamageUI()
    {

        battUI.PlayerHealthBar(_turnManager.indexActive);

    }
    public void EnemyDamageUI()
    {
        battUI.EnemyHealthBar(_turnManager.eIndexActive);
    }
    public void SetNewEnemyName(string name)
    {
        battUI.SetEnemyName(name);
    }
    public void SetEnemyWave(string curr, string total)
    {
        battUI.SetWaveBar(curr, total);
    }

    public void ResetEnemybar()
    {
        battUI.ResetBackGreyE();
    }
    public void ResetPlayerBar()
    {
        battUI.ResetBackGreyP();
    }


    public void SetNullGreyE()
    {
        battUI.SetZeroGreyE();
    }
    public void SetNullGreyP()
    {
        battUI.SetZeroGreyP();
    }



    public void SetNextIconMonster()
    {
        battUI.SetNextMonster();
    }

    public void SetNextIconEnemy()
    {
        battUI.SetNextEnemyMonster();
    }

    /// <summary>
    /// The turn text is prefixed with "TURN: " before it reaches the UI.
    /// </summary>
    public void SetTurn(string text)
    {
        battUI.SetTurn("TURN: " + text);
    }

    public void SetSkillProcess(int idx)
    {
        battUI.ActivateSkillIndicator(idx);
    }

    public void SetOffSkill(int idx)
    {
        battUI.DeactivateSkillIndicator(idx);
    }

    /// <summary>
    /// ShowFrameEnd clears game 0.5 s after the end zoom, so OnUseItem ignores any calls after
    /// that.
    /// </summary>
    private IEnumerator ShowFrameEnd(int who)
    {
        yield return new WaitForSeconds(0.5f);
        game = false;
    }

    public void DisableBattleUI()
    {
        battleUi.SetActive(false);
    }

    public void EnableBattleUI()
    {
        battleUi.SetActive(true);
    }

    public void ShowDamagePopUp(string damage, int index, Transform target, float time, int type, bool isEnemy, int colorMode)
    {
        UIBattle.FloatingTexts(damage, target, time, type, isEnemy, colorMode);
    }

    /// <summary>
    /// enemy 0 means the player side and 1 the enemy at eActive. The first argument to
    /// SkillInitialized is 1 when idx is the last skill of that list and 0 otherwise; for example,
    /// with four skills idx 3 gives 1 and idx 2 gives 0. For enemies the skill name is also stored
    /// in usedSkillName.
    /// </summary>
    public void ShowDamageStatic(int idx, int enemy, int mode)
    {
        switch (enemy)
        {
            case 0:
                int size = skillTypePlayer.Length;
                if (size > 0 && idx == skillTypePlayer.Length - 1)
                {
                    UIBattle.SkillInitialized(1, idx, enemy, mode);
                }
                else
                {
                    UIBattle.SkillInitialized(0, idx, enemy, mode);
                }

                break;

            case 1:

                switch (eActive)
                {
                    case 0:
                        size = skillName1.Length;
                        usedSkillName = skillName1[idx];
                        if (size > 0 && idx == skillName1.Length - 1)
                        {
                            UIBattle.SkillInitialized(1, idx, enemy, mode);
                        }
                        else
                        {
                            UIBattle.SkillInitialized(0, idx, enemy, mode);
                        }

                        break;
                    case 1:
                        size = skillName2.Length;
                        usedSkillName = skillName2[idx];
                        if (size > 0 && idx == skillName2.Length - 1)
                        {
                            UIBattle.SkillInitialized(1, idx, enemy, mode);
                        }
                        else
                        {
                            UIBattle.SkillInitialized(0, idx, enemy, mode);
                        }

                        break;
                    case 2:
                        size = skillName3.Length;
                        usedSkillName = skillName3[idx];
                        if (size > 0 && idx == skillName3.Length - 1)
                        {
                            UIBattle.SkillInitialized(1, idx, enemy, mode);
                        }
                        else
                        {
                            UIBattle.SkillInitialized(0, idx, enemy, mode);
                        }

                        break;

                }
                break;
        }
    }

    public void HideDamageStatic()
    {
    }

    public void EndText(string text)
    {
        battUI.EndStatus(text);
    }



    #endregion

    public void OnUseItem()
    {
        if (game == false) return;
        battUI.DeleteOnUse();
    }

    /// <summary>
    /// The flag is kept here and the speed change is left to TurnManager.
    /// </summary>
    public void FastForward()
    {
        isFastForward = true;
        _turnManager.FastForward();
    }
    public void NormalForward()
    {
        isFastForward = false;
        _turnManager.NormalForward();
    }


    public void ShowPopStats(int who, int idxImage)
    {
        UIBattle.ShowPop(who, idxImage);
    }
    #region CAMERA SHAKE
    /// <summary>
    /// Each call moves the camera to originalPos plus a random point in the unit sphere times
    /// Amount, and takes Amount off shakeDuration. When the duration is used up, the camera returns
    /// to originalPos and shake becomes false, which ends Shaking. Example: shaake(0.6) gives about
    /// four offsets 0.1 s apart.
    /// </summary>
    void CameraShaking(float Amount)
    {
        shakeAmount = Amount;
        decreaseFactor = 2f;

        if (shakeDuration > 0)
        {

            camTransform.localPosition = originalPos + UnityEngine.Random.insideUnitSphere * shakeAmount;
            shakeDuration -= shakeAmount;
        }
        else
        {
            shake = false;
            shakeDuration = 0f;
            camTransform.localPosition = originalPos;
        }
    }
    #endregion
    /// <summary>
    /// shaake always shakes with an amount of 0.15, so duration sets how many offsets occur.
    /// </summary>
    public void shaake(float duration)
    {
        shake = true;
        shakeDuration = duration;
        StartCoroutine(Shaking(0.15f));
    }

    IEnumerator Shaking(float o)
    {
        while (shake)
        {
            CameraShaking(o);
            yield return new WaitForSeconds(0.1f);
        }
    }

    void LookAt(float a)
    {
        battCam.orthographicSize = a;
    }

    void MoveX(float a, float b)
    {
        battCam.transform.position = new Vector3(a, b, -3);
    }





    public void DeactiveStar()
    {

    }

    /// <summary>
    /// EndBattleOnCam starts the end sequence: it restores the time scale and hides parts of the
    /// battle UI, zooms to 6.2 after 0.5 s, and then ShowFrameEnd clears game.
    /// </summary>
    public void EndBattleOnCam(int who)
    {
        Time.timeScale = 1f;
        battUI.DisableOnEnd();
        StartCoroutine(ZoomOrthoSize(6.2f, 0.5f, who));
    }


    #region CAMERA EFFECT AT THE END
    /// <summary>
    /// ZoomOrthoSize shrinks the orthographic size by 0.1 each frame until it reaches Amount or
    /// less; if the size is already there, the method only waits. Example: going from 7.5 to 6.2
    /// takes about 13 frames. WaitForSeconds(0) resumes on the next frame.
    /// </summary>
    IEnumerator ZoomOrthoSize(float Amount, float sec, int who)
    {
        yield return new WaitForSeconds(sec);

        float posX = battCam.orthographicSize;

        while (posX > Amount)
        {
            posX -= 0.1f;
            float temp = posX;
            LookAt(temp);

            yield return new WaitForSeconds(0);




        }
        StartCoroutine(ShowFrameEnd(who));
    }

    /// <summary>
    /// After sec, MoveCamEndX chains to MoveCamEndY, which zooms to a size of 8 without delay.
    /// </summary>
    private IEnumerator MoveCamEndX(float sec, float x, float y, int who, int cnt)
    {
        yield return new WaitForSeconds(sec);
        yield return StartCoroutine(MoveCamEndY(0f, 20.9f, who));
    }


    private IEnumerator MoveCamEndY(float sec, float amount, int who)
    {
        yield return new WaitForSeconds(sec);


        StartCoroutine(ZoomOrthoSize(8f, 0f, who));
    }


    #endregion




// CAMERA IDENTIFIED WITH SKILL ANIMATION
#region CAMERA PARAM WITH SKILL ANIMATION
    public void CameraXPlayer()
    {
        // The camera slides left until x falls below 21.6, and its position right after the first
        // step becomes the shake rest point.
        CameraStopRoute();
        a = 1;
        StartCoroutine(CameraMoveXe());
        originalPos = battCam.transform.position;
    }
    public void CameraXEnemy()
    {

        // The camera slides right until x passes 22.1, and its position right after the first step
        // becomes the shake rest point.
        CameraStopRoute();
        b = -1;

        StartCoroutine(CameraMoveXp());
        originalPos = battleCam.transform.position;
    }

    public void CameraNoXp()
    {
        CameraStopRoute();
        StartCoroutine(NoxPlus());
    }

    public void CameraNoXe()
    {
        CameraStopRoute();
        StartCoroutine(NoxMinus());

    }

    private void CameraStopRoute()
    {
        StopCoroutine(NoxPlus());
        StopCoroutine(NoxMinus());
    }

    /// <summary>
    /// The camera moves 0.05 per frame with y pinned to 0 and z to -3. Starting from 21.9, it stops
    /// after about five steps.
    /// </summary>
    private IEnumerator CameraMoveXp()
    {
        float posY = 0.05f;
        while (battCam.transform.position.x <= 22.1)
        {
            battCam.transform.position = new Vector3(battCam.transform.position.x + posY, 0, -3);
            yield return new WaitForSeconds(0);
        }
    }

    /// <summary>
    /// The camera moves 0.05 per frame the other way. Starting from 21.9, it stops after about
    /// seven steps, once x is below 21.6.
    /// </summary>
    private IEnumerator CameraMoveXe()
    {
        float posY = 0.05f;
        while (battCam.transform.position.x >= 21.6f)
        {
            battCam.transform.position = new Vector3(battCam.transform.position.x - posY, 0, -3);
            yield return new WaitForSeconds(0);
        }
    }

    /// <summary>
    /// NoxPlus brings the camera back from the right to about 21.9 and makes that position the
    /// shake rest point.
    /// </summary>
    private IEnumerator NoxPlus()
    {
        while (battCam.transform.position.x >= 21.9f)
        {
            a = 0.05f;
            battCam.transform.position = new Vector3(battCam.transform.position.x - a, 0, -3);
            yield return new WaitForSeconds(0);
        }

        originalPos = battleCam.transform.position;
    }

    /// <summary>
    /// NoxMinus brings the camera back from the left to about 21.9, because subtracting the
    /// negative b moves it right.
    /// </summary>
    IEnumerator NoxMinus()
    {
        while (battCam.transform.position.x <= 21.9f)
        {

            b = -0.05f;
            battCam.transform.position = new Vector3(battCam.transform.position.x - b, 0, -3);
            yield return new WaitForSeconds(0);

        }

        originalPos = battleCam.transform.position;

    }
    #endregion

    // style end-game
    #region END_INIT

    private IEnumerator InitEndGame()
    {

        // InitEndGame shows the loading screen first when it exists, stops all buff and status
        // effects, closes the TurnManager, hides the battle UI and then clears the environment
        // objects.
        if (loading == null)
        {

        }
        else
        {
            yield return new WaitForFixedUpdate();
            loading.SetActive(true);
        }

        AnimationController.instance.StopBuffEffectEnemy();
        AnimationController.instance.StopBuffEffectPlayer();
        AnimationController.instance.StopStatusEffectEnemy();
        AnimationController.instance.StopStatusEffectPlayer();

        yield return new WaitForFixedUpdate();
        TurnManager.CloseBattle();
        yield return new WaitForFixedUpdate();
        battleUi.SetActive(false);

        yield return StartCoroutine(onEnvi.ClearingObject(0));
    }

    /// <summary>
    /// ContInitEnd resets the battle state in small groups separated by frame waits, then restores
    /// the menu camera and audio, shows the UI for the mode that ran, destroys the root object and
    /// ends with DisableLoading, which leads to _MainMenu. The mode flags stay set until _MainMenu,
    /// because the branches here and there read them.
    /// </summary>
    public IEnumerator ContInitEnd()
    {
        yield return new WaitForFixedUpdate();
        tileObj = null;
        turnManager = null;
        countNull = 0;
        characterPlayer = null;
        enemy = null;

        characterPlayer = new GameObject[0];
        enemy = new GameObject[0];


        playerWin = false;
        winCause = 0;

        cause = null;


        yield return new WaitForFixedUpdate();
        Array.Resize(ref movePlayer, 0);


        Array.Resize(ref moveEnemy, 0);
        Array.Resize(ref fkConditionp, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref hlthp, 0);
        Array.Resize(ref elementalP, 0);
        Array.Resize(ref dmgp, 0);
        Array.Resize(ref fkConditione, 0);

        yield return new WaitForEndOfFrame();

        Array.Resize(ref hlthe, 0);
        Array.Resize(ref elementalE, 0);
        Array.Resize(ref dmge, 0);
        Array.Resize(ref skillPlayer, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref skillEnemy, 0);
        Array.Resize(ref buffPlayer, 0);
        Array.Resize(ref buffEnemy, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref skillHistoryAct1, 0);
        Array.Resize(ref skillHistoryAct2, 0);
        Array.Resize(ref skillHistoryAct3, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref skillHistoryName1, 0);
        Array.Resize(ref skillHistoryName2, 0);


        Array.Resize(ref skillHistoryName3, 0);
        yield return new WaitForEndOfFrame();

        Array.Resize(ref skillHistoryType1, 0);
        Array.Resize(ref skillHistoryType2, 0);
        Array.Resize(ref skillHistoryType3, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref skillHistoryBuff1, 0);
        Array.Resize(ref skillHistoryBuff2, 0);

        Array.Resize(ref skillHistoryBuff3, 0);

        yield return new WaitForFixedUpdate();
        spawnPlayer = null;
        spawnEnemy = null;
        spawnPlayer = new GameObject[0];
        spawnEnemy = new GameObject[0];

        yield return new WaitForFixedUpdate();
        Array.Resize(ref characterPlayer, 0);
        Array.Resize(ref enemy, 0);
        yield return new WaitForFixedUpdate();
        enemyID = null;
        enemyIDforSpawn = null;
        enemyID = new string[0];
        enemyIDforSpawn = new int[0];
        yield return new WaitForFixedUpdate();

        Array.Resize(ref enemyID, 0);
        Array.Resize(ref enemyIDforSpawn, 0);
        Array.Resize(ref skillBuffPlayer, 0);
        yield return new WaitForEndOfFrame();

        Array.Resize(ref skillActPlayer, 0);

        Array.Resize(ref skillBuffExe, 0);
        Array.Resize(ref skillSecondary, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref skillSecondaryExe, 0);
        Array.Resize(ref skillSecondaryAct, 0);
        Array.Resize(ref tempHealthPlayer, 0);

        yield return new WaitForEndOfFrame();
        Array.Resize(ref tempHealthEnemy, 0);
        Array.Resize(ref tempIconNamePl, 0);
        Array.Resize(ref tempIconNameEn, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref tempNamePl, 0);
        Array.Resize(ref tempNameEn, 0);
        yield return new WaitForFixedUpdate();

        Array.Resize(ref skillAct1, 0);
        Array.Resize(ref skillAct2, 0);
        Array.Resize(ref skillAct3, 0);

        yield return new WaitForEndOfFrame();
        Array.Resize(ref skillHistoryBuff1, 0);
        Array.Resize(ref skillHistoryBuff2, 0);
        Array.Resize(ref skillHistoryBuff3, 0);

        yield return new WaitForEndOfFrame();
        Array.Resize(ref skillHistoryAct1, 0);
        Array.Resize(ref skillHistoryAct2, 0);
        Array.Resize(ref skillHistoryAct3, 0);

        yield return new WaitForEndOfFrame();
        Array.Resize(ref skillHistoryExe1, 0);
        Array.Resize(ref skillHistoryExe2, 0);
        Array.Resize(ref skillHistoryExe3, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref skillHistoryName1, 0);
        Array.Resize(ref skillHistoryName2, 0);
        Array.Resize(ref skillHistoryName3, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref skillHistorySec1, 0);
        Array.Resize(ref skillHistorySec2, 0);
        Array.Resize(ref skillHistorySec3, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref skillHistorySecAct1, 0);
        Array.Resize(ref skillHistorySecAct2, 0);
        Array.Resize(ref skillHistorySecAct3, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref skillHistorySecExe1, 0);
        Array.Resize(ref skillHistorySecExe2, 0);
        Array.Resize(ref skillHistorySecExe3, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref skillHistoryType1, 0);
        Array.Resize(ref skillHistoryType2, 0);
        Array.Resize(ref skillHistoryType3, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref enemySkill1, 0);
        Array.Resize(ref enemySkill2, 0);
        Array.Resize(ref enemySkill3, 0);
        yield return new WaitForEndOfFrame();

        Array.Resize(ref skillName1, 0);
        Array.Resize(ref skillName2, 0);
        Array.Resize(ref skillName3, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref skillType1, 0);
        Array.Resize(ref skillType2, 0);
        Array.Resize(ref skillType3, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref skillTypePlayer, 0);
        Array.Resize(ref skillAct1, 0);
        Array.Resize(ref skillAct2, 0);
        Array.Resize(ref skillAct3, 0);
        yield return new WaitForEndOfFrame();
        Array.Resize(ref buffType1, 0);
        Array.Resize(ref buffType2, 0);
        Array.Resize(ref buffType3, 0);
        yield return new WaitForEndOfFrame();
        usedSkillName = null;
        usedSkillType = null;
        usedSkillAct = null;
        usedBuffType = null;
        usedBuffExe = null;
        yield return new WaitForEndOfFrame();
        usedSecondary = null;
        usedSecondaryAct = null;
        usedSecondaryExe = null;
        eActive = 0;
        active = 0;


        yield return new WaitForFixedUpdate();
        battleCam.SetActive(false);

        menuCam.SetActive(true);

        AudioManager.SetMenuPosition();
        yield return new WaitForFixedUpdate();
        yield return new WaitForFixedUpdate();

        // The camera goes back to its rest position and the same size rule as in GetMainMenu.
        battCam.transform.position = new Vector3(21.9f, 0, -3);
        battCam.orthographicSize = 6;
        if (UiManager.isXRes)
        {
            battCam.orthographicSize = 7.5f;
        }

        yield return new WaitForFixedUpdate();
        // One branch runs, in this order, to bring back the screen the battle was started from.
        if (campaign)
        {

            yield return new WaitForFixedUpdate();
            UiManager.instance.Cam.SetActive(true);
            if (TurnManager.stars > 0)
            {
                yield return new WaitForFixedUpdate();
            }
        }
        else if (isPvp)
        {

            pvpGo.SetActive(true);
        }
        else if (socialMatch)
        {

            uiManager.GetUIObject("Social").SetActive(true);
        }
        else if (isBossEvent)
        {

            uiManager.GetUIObject("WorldBossInfo").SetActive(true);
        }

        else if (historyTourney)
        {
            uiManager.GetUIObject("PvpTournament").SetActive(true);
        }

        onEnvi = null;
        VisualEffectContainer.Instance.KeepAllGameObject();
        int count = go.transform.childCount;
        for (int i = 0; i < count; i++)
        {
            Destroy(go.transform.GetChild(i).gameObject);
        }
        Destroy(go);
        go = null;
        _turnManager = null;
        yield return StartCoroutine(DisableLoading());
    }

    /// <summary>
    /// StopAllCoroutines cancels every coroutine on this component, including CounterMinTime and
    /// ForceRequestClose, before the end sequence starts.
    /// </summary>
    public void GameEnd()
    {
        StopAllCoroutines();
        StaminaTimer.RefreshStamina();
        AudioManager.SetFadeOut();
        AudioManager.SetNullSfx();
        Time.timeScale = 1f;
        // monsterID is restored from tempMonsterPlayer, which undoes the replay indices that
        // startHistoryMatch wrote.
        for (int i = 0; i < monsterID.Length; i++)
        {
            if (tempMonsterPlayer.Length > 0)
            {
                monsterID[i] = tempMonsterPlayer[i];
            }
        }
        ixgz = 0;

        StartCoroutine(InitEndGame());
    }

    /// <summary>
    /// GameEnd(bool) is used by Retry: it runs the same restore and end sequence without stopping
    /// coroutines or refreshing stamina, and for campaign it clears IsGoToBattlePrep.
    /// </summary>
    public void GameEnd(bool valid)
    {
        AudioManager.SetFadeOut();
        AudioManager.SetNullSfx();
        Time.timeScale = 1f;
        for (int i = 0; i < monsterID.Length; i++)
        {
            if (tempMonsterPlayer.Length > 0)
            {
                monsterID[i] = tempMonsterPlayer[i];
            }
        }
        if (isCampaign)
        {
            UiManager.IsGoToBattlePrep = false;
        }
        StartCoroutine(InitEndGame());
    }

    /// <summary>
    /// CampaignIsOver records the current local time as a string in date; the active parameter is
    /// not read.
    /// </summary>
    public void CampaignIsOver(int active)
    {
        date = System.DateTime.Now.ToString();
    }

    /// <summary>
    /// ToMainmenu shows the loading screen when it exists, then runs the same DisableLoading and
    /// _MainMenu chain as a normal battle end.
    /// </summary>
    public IEnumerator ToMainmenu()
    {
        if (loading == null)
        {
            yield return StartCoroutine(DisableLoading());
        }
        else
        {
            loading.SetActive(true);
            yield return StartCoroutine(DisableLoading());
        }
    }

    /// <summary>
    /// _MainMenu restores the menu for the mode that has just ended and clears that mode's flag.
    /// Only one branch runs, checked in the order pvp, isBossEvent, historyTourney, then campaign
    /// or socialMatch. CountGetReqBatt is reset so the next RequestResult sends again.
    /// </summary>
    private IEnumerator _MainMenu()
    {
        yield return new WaitForFixedUpdate();
        Line.SetActive(true);
        AudioManager.ApplyVolumeSFX();

        if (pvp == true)
        {
            LoadingProgress.Fading();
            if (!history)
            {
                PVP.instance.FreeRefresh();
                PvpManager.instance.ShowRatePopUp();
            }
            else
            {
                history = false;
                // After a regular replay, AddCharacter reloads the menu team so playerID no longer
                // holds the replay ids.
                AddCharacter();
            }

            StartCoroutine(uiManager.GetComponent<UiManager>()
            .GetUIObject("PVP").GetComponent<PVP>().InitIconTeam());
            pvp = false;
            LoadingProgress.Fading();
            yield return new WaitForSeconds(0.1f);
            yield return new WaitForFixedUpdate();
        }
        // WORLD BOSSS ON EVENT
        else if (isBossEvent == true)
        {
            isBossEvent = false;
            AddCharacter();
            LoadingProgress.Fading();
            yield return new WaitForSeconds(0.1f);
            yield return new WaitForFixedUpdate();

        }
        // LEADERBOARD HISTORY TOURNAMENT
        else if (historyTourney == true)
        {
            historyTourney = false;

            LoadingProgress.Fading();
            yield return new WaitForSeconds(0.1f);
            yield return new WaitForFixedUpdate();


        }
        else
        {
            // Campaign returns early once the world map has finished loading, which skips the
            // final wait and the hiding of loading below.
            if (campaign == true)
            {
                campaign = false;
                isBoss = false;

                worldGo.SetActive(true); // biar nge load dulu

                yield return new WaitForSeconds(0.1f);
                yield return new WaitForFixedUpdate();
                while (MapManager.instance.IsLoading)
                {
                    yield return null;
                }
                yield return new WaitForSeconds(0.1f);
                yield return new WaitForFixedUpdate();
                CountGetReqBatt = 0;
                yield break;

            }
            else if (socialMatch)
            {
                socialMatch = false;

                LoadingProgress.Fading();
                yield return new WaitForSeconds(0.1f);
                yield return new WaitForFixedUpdate();
            }

        }

        yield return new WaitForSeconds(0.2f);
        yield return new WaitForFixedUpdate();
        loading.SetActive(false);
        CountGetReqBatt = 0;

    }

    /// <summary>
    /// DisableLoading fills the loading bar in steps of 0.1, one per fixed update, about ten steps.
    /// </summary>
    public IEnumerator DisableLoading()
    {
        for (float i = 0f; i <= 1f; i += 0.1f)
        {
            LoadingProgress.addAmount(i);
            yield return new WaitForFixedUpdate();
        }
        Line.SetActive(true);

        ChatManager.SetMainMenuState(); // Chat Valid

        yield return StartCoroutine(CollectGc());
    }

    /// <summary>
    /// isEBattlerror is cleared, and after one second the menu music restarts before _MainMenu
    /// runs.
    /// </summary>
    IEnumerator CollectGc()
    {

        isEBattlerror = false;

        yield return new WaitForSeconds(1f);
        AudioManager.NormalizeBgm();// this method for alive stage
        AudioManager.PlayingBGM(0);
        yield return StartCoroutine(_MainMenu());


    }
    /// <summary>
    /// Unity calls this with true when the application is paused. Only social, campaign and replay
    /// battles pause battUI here.
    /// </summary>
    void OnApplicationPause(bool act)
    {
        if (act == true)
        {
            if (socialMatch || campaign ||
                history || historyTourney)
            {
                battUI.Pause();
            }
        }
    }

    #endregion
    #region BATTLE_METHODE_PATH
    /// <summary>
    /// battleHandler estimates playback time from the log. A counter or desperado adds 1.7 s, an
    /// active skill (1 to 3), block or passive adds 2.665412 s and a buff skill (4) adds 1.69537 s.
    /// A player death adds 3 s and an enemy death 2 s, while other codes add nothing.
    /// </summary>
    IEnumerator battleHandler()
    {
        float temp = 0f;
        for (int i = 0; i < movePlayer.Length; i++)
        {
            if (movePlayer[i] == 1) // Counter
            {
                temp += 1.7f;
            }

            if (movePlayer[i] == 2) //skill
            {
                if (skillPlayer[i] > 0 && skillPlayer[i] < 4) //active
                {
                    temp += 2.665412f;
                }
                if (skillPlayer[i] == 4) //buff
                {
                    temp += 1.69537f;
                }
            }

            if (movePlayer[i] == 3) //block
            {
                temp += 2.665412f;

            }

            if (movePlayer[i] == 5) //passive
            {
                temp += 2.665412f;
            }
            if (movePlayer[i] == 8) // Desperado
            {
                temp += 1.7f;
            }

            // A death is counted for each log entry whose logged health is 0 or below.
            if (i < movePlayer.Length && healthP[i] <= 0)
            {
                temp += 3f; // die
            }
        }
        yield return new WaitForFixedUpdate();
        for (int i = 0; i < moveEnemy.Length; i++)
        {
            if (moveEnemy[i] == 1) // counter
            {
                temp += 1.7f;
            }

            if (moveEnemy[i] == 2) // skill
            {
                if (skillEnemy[i] > 0 && skillEnemy[i] < 4) //active
                {
                    temp += 2.665412f;
                }

                if (skillEnemy[i] == 4) //buff
                {
                    temp += 1.69537f;
                }
            }

            if (moveEnemy[i] == 3) //block
            {
                temp += 2.665412f;

            }

            if (moveEnemy[i] == 5) //passive
            {
                temp += 2.665412f;

            }
            if (moveEnemy[i] == 8) // Desperado
            {
                temp += 1.7f;
            }

            if (i < movePlayer.Length && healthE[i] <= 0)
            {
                temp += 2f; // die
            }
        }

        // The cast truncates before the multiplication. Example: player moves 1, 2 (skill 2) and 3
        // and enemy moves 3, 1 and 1 with no deaths sum to 13.096236 s. That truncates to 13, and
        // 13 × 1000 / 2 = 6500 is added to GameData.GameTime.
        timeThressold = (int)temp * 1000 / 2 + GameData.GameTime;

    }

    /// <summary>
    /// CounterMinTime waits for startCount, then 0.7 s more, and records GameData.GameTime into
    /// actualTime about once per frame until startCount turns false.
    /// </summary>
    public IEnumerator CounterMinTime()
    {
        while (!startCount)
        {
            yield return null;
        }
        yield return new WaitForSeconds(0.7f);

        while (startCount)
        {
            actualTime = GameData.GameTime;
            yield return new WaitForSeconds(Time.deltaTime);
        }
    }


    #endregion

    /// <summary>
    /// forceReq is true while a result request is pending. ForceRequestClose ends the game if it is
    /// still true when the countdown runs out.
    /// </summary>
    private bool forceReq;

    float time;
    private int CountGetReqBatt;
    // result identified to server.
    // result want to give the battle log state. 
    public void RequestResult(STATUS_BATTLE status, int starCount, byte toogle)
    {
        // toogle 0 reports the given status and toogle 1 always reports a loss, each through the
        // request for the current mode. Ranked pvp and campaign results wait for a reply, while
        // event and other battles show the popup at once. Any other toogle value sends nothing and
        // leaves forceReq set.
        CountGetReqBatt++;


        if (CountGetReqBatt > 1) return;

        // The watchdog starts before any request is sent, so a reply that never arrives still ends
        // the battle.
        forceReq = true; // flag on.
        StartCoroutine(ForceRequestClose());
        switch (toogle)
        {
            case 0:
                if (pvp && !history)
                {
                    UIBattlePvpManager.isWaitRequest = true;
                    NetworkRequest rank = new NetworkRequest("2");
                    rank.OnSuccess += (object result) =>
                    {
                        PVPPointModel item = (PVPPointModel)result;



                        rankPoint = item.PVPPoint;
                        // Only a positive point value replaces the session's PVPPoint.
                        if (rankPoint > 0)
                        {
                            SessionManager.CurrentSession.GetUserModel().PVPPoint = rankPoint;
                        }
                        Debug.Log(rankPoint);
                        battUI.GetPopUpWin(STATUS_BATTLE.PVP, status, starCount, false);
                        forceReq = false; // flag off identified
                        UIBattlePvpManager.isWaitRequest = false;
                    };
                    rank.OnFailure += (string result) =>
                    {
                        UIBattlePvpManager.isWaitRequest = false;
                        forceReq = false;
                    };
                    PVP.initHistoryReload = true;
                    NetworkManager.instance.AssignImportantRequest(rank);
                    NetworkManager.Instance.SendRequest(rank);
                }
                else if (campaign)
                {
                    NetworkRequest CampResult = new NetworkRequest("1");
                    CampResult.OnSuccess += (object result) =>
                    {
                        battUI.GetPopUpWin(STATUS_BATTLE.CAMPAIGN, status, starCount, false);
                        forceReq = false; // flag off identified
                        // Stars comes from the battle-start reply stored in GetBattleState.
                        BattlePreparation.instance.UnlockLevel(Stars); // Unlock Level

                        UiManager.instance.HideLoadingNetwork();
                        SessionManager.CurrentSession.DoTransaction((TransactionModel)result);
                        transactionModel = (TransactionModel)result;


                        if (uiManager.isTutorialOn && Tutorial.instance != null)
                        {
                            Tutorial.instance.SetBattleSuccessful(true);
                        }

                        if (status == STATUS_BATTLE.WIN)
                        {
                            SendAnalytic(AnalyticType.player_win);
                        }

                    };
                    CampResult.OnFailure += (string result) =>
                    {
                        forceReq = false; // flag off identified

                        // On failure the tutorial still gets a three-star win popup; any other
                        // player sees a loss.
                        uiManager.defaultTime = 13f;
                        UiManager.instance.HideLoadingNetwork();

                        if (uiManager.isTutorialOn && Tutorial.instance != null)
                        {
                            battUI.GetPopUpWin(STATUS_BATTLE.CAMPAIGN, STATUS_BATTLE.WIN, 3, false);
                            Tutorial.instance.SetBattleSuccessful(true);
                        }
                        else
                        {
                            battUI.GetPopUpWin(STATUS_BATTLE.CAMPAIGN, STATUS_BATTLE.LOSE, 0, false);
                        }
                    };
                    NetworkManager.instance.AssignImportantRequest(CampResult);
                    NetworkManager.Instance.SendRequest(CampResult);
                }
                else if (isBossEvent)
                {
                    // The event battle does not wait for its reply: the flag is cleared and the
                    // popup shown at once, and totalDamage is filled in whenever the reply
                    // arrives.
                    forceReq = false;
                    NetworkRequest DmgRslt = new NetworkRequest("J");

                    DmgRslt.OnSuccess += (object res) =>
                    {
                        totalDamage = (int)res;
                    };
                    DmgRslt.OnFailure += (string msg) =>
                    {
                        Debug.Log("failure");
                    };
                    NetworkManager.instance.AssignImportantRequest(DmgRslt);
                    NetworkManager.Instance.SendRequest(DmgRslt);


                    battUI.GetPopUpWin(STATUS_BATTLE.PVP, status, 0, false);

                }
                else
                {
                    battUI.GetPopUpWin(STATUS_BATTLE.PVP, status, 0, true); // can't read result (second tutorial)
                    UiManager.instance.HideLoadingNetwork();

                    forceReq = false; // flag off identified
                }
                break; // win result
            case 1:
                if (isPvp && !history)
                {
                    NetworkRequest rank = new NetworkRequest("2");
                    rank.OnSuccess += (object result) =>
                    {
                        PVPPointModel item = (PVPPointModel)result;


                        rankPoint = item.PVPPoint;
                        if (rankPoint > 0)
                        {
                            SessionManager.CurrentSession.GetUserModel().PVPPoint = rankPoint;
                        }
                        battUI.GetPopUpWin(STATUS_BATTLE.PVP, STATUS_BATTLE.LOSE, 0, false);
                        Debug.Log(rankPoint);
                        forceReq = false; // flag off identified 
                        UiManager.instance.HideLoadingNetwork();
                    };
                    rank.OnFailure += (string result) =>
                    {
                        UiManager.instance.HideLoadingNetwork();
                        forceReq = false;
                    };
                    NetworkManager.instance.AssignImportantRequest(rank);
                    NetworkManager.Instance.SendRequest(rank);
                    PVP.initHistoryReload = true;
                }
                else if (isCampaign)
                {
                    // A campaign loss sends no request; the popup and the analytics event are
                    // local.
                    if (uiManager.isTutorialOn && Tutorial.instance != null)
                    {
                        battUI.GetPopUpWin(STATUS_BATTLE.CAMPAIGN, STATUS_BATTLE.WIN, 3, false);
                        Tutorial.instance.SetBattleSuccessful(true);
                    }
                    else
                    {
                        battUI.GetPopUpWin(STATUS_BATTLE.CAMPAIGN, STATUS_BATTLE.LOSE, 0, false);
                    }
                    forceReq = false;
                    SendAnalytic(AnalyticType.player_lose);
                }
                else if (isBossEvent)
                {
                    forceReq = false;
                    NetworkRequest DmgRslt = new NetworkRequest("J");

                    DmgRslt.OnSuccess += (object res) =>
                    {
                        totalDamage = (int)res;
                    };
                    DmgRslt.OnFailure += (string msg) =>
                    {
                        Debug.Log("failure Req");
                        Debug.Log(msg);
                        battUI.GetPopUpWin(STATUS_BATTLE.PVP, STATUS_BATTLE.LOSE, 0, false);
                    };
                    NetworkManager.instance.AssignImportantRequest(DmgRslt);
                    NetworkManager.Instance.SendRequest(DmgRslt);
                    battUI.GetPopUpWin(STATUS_BATTLE.PVP, STATUS_BATTLE.LOSE, 0, false);

                }
                else
                {

                    battUI.GetPopUpWin(STATUS_BATTLE.PVP, STATUS_BATTLE.LOSE, 0, true);
                    forceReq = false; // flag off identified

                }
                break; // winnya musuh
        }
    }

    public void RequestCancel()
    {
        NetworkRequest cancel = new NetworkRequest("zzz");
        cancel.OnSuccess += (object result) =>
        {
            StartCoroutine(ToMainmenu());
        };
    }

    /// <summary>
    /// The countdown of 15 in steps of 0.01 takes 1500 iterations, and each one waits at least one
    /// frame, so at 60 fps it lasts about 25 s. On expiry a tutorial battle is shown as a
    /// three-star win, and any other battle ends through GameEnd.
    /// </summary>
    private IEnumerator ForceRequestClose()
    {
        time = 15f;
        while (forceReq)
        {
            time -= 0.01f;
            if (time < 0) // battle force close when can't handling!
            {
                if (uiManager.isTutorialOn && Tutorial.instance != null)
                {

                    battUI.GetPopUpWin(STATUS_BATTLE.CAMPAIGN, STATUS_BATTLE.WIN, 3, false);
                    Tutorial.instance.SetBattleSuccessful(true);
                    yield break;
                }
                else
                {
                    GameEnd();
                    forceReq = false;
                }

            }
            yield return new WaitForSeconds(0.01f);
        }
    }


    #region METHODE HANDLE ANIMATION EFFECT
    public void SetTargetVFX(Vector2 Enemy, Vector2 Player)
    {
        animControll.SetTarget(Enemy, Player);
    }
    #endregion
    #region continue button server
    /// <summary>
    /// staminaBeforeBattleCampaign is the stamina the player had when the stage entry was sent, set
    /// in AcceptingCampaign.
    /// </summary>
    private static int staminaBeforeBattleCampaign = 0;
    /// <summary>
    /// SendAnalytic is static so it can be called without a reference. It sends the current
    /// BattleId and the stamina before the campaign battle with the given event type.
    /// </summary>
    public static void SendAnalytic(AnalyticType type)
    {
        UIDStamina data = new UIDStamina();
        data.battleId = BattleId;
        data.stamina = staminaBeforeBattleCampaign;
        Analytic.Instance.Send(type, data);
    }
    public void KillConn()
    {
        NetworkManager.instance.KillConnection_();
    }

    #endregion
}
