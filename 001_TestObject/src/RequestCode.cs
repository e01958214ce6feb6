/// <summary>
/// Maps each server request to a short string code. Most codes are one character, and a few are
/// longer, such as "ui", "kick" and "zzz". Every value here is distinct, and the comparison is
/// case-sensitive, so a lowercase and an uppercase letter name different requests. For example, "y"
/// registers a username while "Y" checks one. A new code must not match any existing value.
/// </summary>
public static class RequestCode
{
    public const string LOGIN_REQUEST = "l";
    public const string TEST_REQUEST = "zzz";
    public const string BATTLE = "b";
    public const string GACHA = "g";
    public const string SHOP = "s";
    public const string UPDATE_PARTY = "p";
    public const string MATCHMAKING = "m";
    public const string SKILLUP = "k";
    public const string EVOLUTION = "e";
    public const string START_STAGE = "t";
    /// <summary>
    /// Digits are used as codes too, but they are strings, not numbers: "1" through "9" and "0".
    /// </summary>
    public const string STAGE_REWARD = "1";
    public const string PVP_REWARD = "2";
    public const string INBOX_LISTEN = "3";
    public const string INBOX_ACTION = "4";
    public const string FRIEND_ACTION = "5";
    public const string SYNC = "6";
    public const string SKILL_LOCK = "7";
    public const string SKILL_ROLL = "8";
    public const string NETWORK_RESULT = "R";
    public const string DAILY_LOGIN = "9";
    public const string STAMINA = "S";
    public const string USEITEM = "0";
    public const string ACTION_LOG = "M";
    public const string DAILY_MISSION_UPDATE = "Q";
    public const string DAILY_MISSION_REWARD = "q";
    public const string TRADE_MONSTER = "w";
    public const string CHANGE_AVATAR = "r";
    public const string REGISTER_USERNAME = "y";
    /// <summary>
    /// Differs from REGISTER_USERNAME only in case, so code comparisons must stay case-sensitive.
    /// </summary>
    public const string CHECK_USERNAME = "Y";
    public const string FRIEND_LISTENER = "u";
    public const string FRIEND_REQUEST_LISTENER = "U";
    public const string FRIEND_DETAIL = "i";
    public const string HISTORY_LIST = "h";
    public const string HISTORY_DETAIL = "H";
    public const string PVP_RANKING = "j";
    public const string TUTORIAL = "I";
    public const string GET_SHOP = "K";
    public const string BATTLE_SIMULATION = "L";

    //---------------@tourney 2019-10-23----------------
    public const string TOURNEY = "T";

    //---------------@rewardvideo 2019-10-27----------------
    public const string REWARD_ADS = "Z";

    //---------------@pvp ticket 2019-11-03----------------
    public const string PVP_TICKET_COST = "c";
    /// <summary>
    /// Pairs with PVP_TICKET_COST ("c"), and the two differ only in letter case.
    /// </summary>
    public const string PVP_TICKET_BUY = "C";

    public const string BROADCAST_LISTEN = "a";

    public const string VERIFY_IAP = "d";

    public const string ACHIEVEMENT_LISTENER = "v";
    public const string ACHIEVEMENT_CLAIM = "V";

    public const string JOIN_BOSS = "B";
    public const string UPDATE_BOSS = "n";
    public const string GET_BOSS = "N";
    public const string GET_ALL_BOSS = "F";
    public const string FINISH_BOSS = "J";
    public const string GET_EVENT = "E";
    public const string GET_STAMINA_DELAY = "f";
    public const string SEND_FEEDBACK = "G";

    public const string BOSS_EVENT_PAYMENT = "x";

    /// <summary>
    /// A two-character code, so it does not clash with the single-letter codes.
    /// </summary>
    public const string GET_MS_UI = "ui";
    
    public const string SEND_CHAT = "o";
    public const string CHAT_LISTENER = "O";

    /// <summary>
    /// Two-letter codes beginning with "a", which differ from BROADCAST_LISTEN's single "a".
    /// </summary>
    public const string RANDOM_REWARD = "aa";
    public const string MOD_INVENTORY = "ab";

    public const string GOT_PBM = "ac";

    /// <summary>
    /// A full word rather than one letter, and it must still stay unique among all values.
    /// </summary>
    public const string KICK = "kick";

    public const string BATTLE_EVENT = "X";

    public const string BIND_ACCOUNT = "ad";

    public const string DROP_ITEM_EVENT = "ae";
}
