/// <summary>
/// Reward-ad placements and watch stages; RewardVideoType counts from 0, the others from 1.
/// </summary>
public enum RewardVideoType
{
    main_menu = 0,
    battle_prep,
    lose
}

public enum RewardAdsId
{
    MainMenu = 1,
    Preparation = 2,
    Lose = 3
}

public enum RewardAdsAction
{
    StartWatch = 1,
    FinishWatch
}
