/// <summary>
/// Gives each tournament and world boss broadcast title its own string code, "0" through "6".
/// </summary>
public class SpecialBoardcastTitle
{
    public const string TourneyFirstReward = "0";
    public const string TourneySecondReward = "1";
    public const string TourneyThirdReward = "2";
    public const string TourneyAllReward = "3";

    public const string WorldBossHighestDamage = "4";
    public const string WorldBossLastHitDamage = "5";
    public const string WorldBossParticipant = "6";
}
