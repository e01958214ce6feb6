/// <summary>
/// Declares the game's shared enums: ad placements, buff, hurt and animation-event kinds, elements,
/// difficulties, analytic event names, action codes and status values. Several set explicit
/// numbers: AchievementStat uses 0 for uncleared with -1 claimable and -2 claimed, QuestStatus has
/// only the two negative values, and FriendAction, InboxAction, GachaType, MonsterRole and Grade
/// start at 1. In FontTypes, BlueButton is 1 and the members after it count up to BossHealth at 11,
/// next to RedButton at 12 and Critical at 13, so Normal, Lose and Win are 14 to 16. Members named
/// TOTAL_ come last, so each equals the count before it, e.g. TOTAL_ELEMENT is 10.
/// </summary>
public enum AD_PLACE
{
    MAIN_MENU,
    BATTLE_PREPARATION,
    LOSE_BATTLE
}

public enum AchievementStat
{
    Uncleared = 0,
    Claimable = -1,
    Claimed = -2
}

public enum AnalyticType
{
    tutorial_choose_momon,
    tutorial_exit,
    tutorial_completed,
    player_start,
    player_repeat,
    player_lose,
    player_win,
    player_retry,
    player_exit,
    item_equip,
    player_formation,
    bgm,
    sfx,
    summon_royal,
    summon_common,
    pvp_open,
    pvp_win,
    pvp_lose,
    pvp_refresh,
    pvp_replay,
    pvp_start,
    pvp_extra_entry,
    pvp_formation,
    skill_upgrade,
    skill_shuffle,
    skill_lock,
    iap_diamonds,
    iap_packs,
    will_watch_ads,
    after_watch_ads,
    not_enough_stamina,
    help,
    lang
}

public enum BattleEventAction
{
    CLAIM = 1
}

public enum BattleEventStatus
{
    UNCLAIMABLE,
    CLAIMABLE,
    CLAIMED
}

public enum BindingResult
{
    None,
    Canceled,
    Success,
    Failed
}

public enum BuffType
{
    None,
    AtkUp,
    DefUp,
    Shield,
    Immune,
    Reflect,
    Heal,
    TOTAL_BUFF
}

public enum Difficulty
{
    NORMAL,
    HARD,
    ELITE
}

public enum Elements
{
    EARTH,
    FIRE,
    METAL,
    PLANT,
    WATER,
    WIND
}

public enum ErrorCode
{
    NotConnected,
    NoConnection,
    Banned,
    Kick
}

public enum EventNumber
{
    OnBuffStart,
    OnBuffedUp,
    OnBuffEnd,
    OnDeadStart,
    OnDeadEnd,
    OnAttackStart,
    OnAttackHit,
    OnAttackEnd,
    OnSkillStart,
    OnSkillHit,
    OnSkillEnd,
    OnHurtStart,
    OnHurt,
    OnHurtEnd,
    OnHurtCritStart,
    OnHurtCrit,
    OnHurtCritEnd,
    OnSpecial,
    OnLeapStart,
    OnTakeOff,
    OnLanding,
    OnLeapEnd,
    OnElementalSkill,
    OnBuffedUp2,
    OnSwitchStart,
    OnSwitchEnd,
    None
}

public enum FontTypes
{
    None = 0,
    RedButton = 12,
    BlueButton = 1,
    RedRibbon,
    BlueRibbon,
    GreenTimer,
    BossName,
    SummonText,
    MainMenu,
    GreenButton,
    ComingSoon,
    YellowButton,
    BossHealth,
    Critical = 13,
    Normal,
    Lose,
    Win
}

public enum FriendAction
{
    ADD = 1,
    REMOVE,
    ACCEPT,
    REFUSE,
    CANCEL_REQUEST,
    SEARCH
}

public enum GachaType
{
    PREMIUM = 1,
    FREE,
    TEST,
    TEST2
}

public enum Grade
{
    C = 1,
    B,
    A
}

public enum GuestStatus
{
    NoLogin,
    Guest,
    Registered
}

public enum HelpOn
{
    MainMenu,
    BattlePreparation,
    Battle,
    CharacterStat,
    CharacterSkill,
    CharacterEvolve,
    PvP,
    Stage
}

public enum HurtEffect
{
    Immune,
    Splash,
    TOTAL_EFFECT
}

public enum InboxAction
{
    READ = 1,
    REDEEM,
    DELETE
}

public enum MonsterAt
{
    AT_FORMATION_1,
    AT_FORMATION_2,
    AT_FORMATION_3,
    AT_CHARACTER_STAT,
    AT_EVOLUTION,
    AT_HERO_COLLECTION,
    AT_GACHA,
    AT_EVOLUTING,
    AT_TOOLTIP,
    AT_GEM,
    AT_BATTLE_EVENT_1,
    AT_BATTLE_EVENT_2,
    AT_BATTLE_EVENT_3
}

public enum MonsterElement
{
    Wind,
    Fire,
    Water,
    Earth,
    Metal,
    Plant,
    EarthWind,
    FireMetal,
    WaterPlant,
    EarthMetal,
    TOTAL_ELEMENT
}

public enum MonsterRole
{
    MONSTER = 1,
    CREEP,
    BOSS
}

public enum MonsterType
{
    NonSpecial,
    Defender,
    Attacker,
    Speedster
}

public enum QuestStatus
{
    CLAIMABLE = -1,
    CLAIMED = -2
}
