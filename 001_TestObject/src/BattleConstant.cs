/// <summary>
/// Constants for turns, skill elements, battle results and skill tiers.
/// </summary>
public enum Turn
{
    PLAYER_TURN=0,
    ENEMY_TURN=1
}

public enum Skill
{
    Break = 0,
    Earth,
    Fire,
    Metal,
    Plant,
    Water,
    Wind,
    /// <summary>
    /// Equals 7, the number of skills listed above it.
    /// </summary>
    TOTAL_SKILL
}

public enum STATUS_BATTLE
{
    WIN = 0,
    LOSE,
    CAMPAIGN,
    PVP
}

public enum SkillType
{
    NORMAL_SKILL = 1,
    ULTIMATE_SKILL = 3
}
