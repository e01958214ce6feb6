/// <summary>
/// States are spaced by ten and are not contiguous, and Finish is 37. Compare against named
/// members, never by stepping values.
/// </summary>
public enum TutorialState
{
    MonsterPick = 0,

    LevelSelection = 10,

    HeroMenu = 20,

    HeroUpgrading = 30,

    // This is for knowing if the tutorial has already finished
    Finish = 37,
}

/// <summary>
/// Values are implicit from NONE as 0, so inserting a member shifts every later value.
/// </summary>
public enum TutorialEvent
{
    NONE,

    // Tutorial step 1
    CHOOSE_MOMON,

    // Tutorial step 2
    OPEN_ADVENTURE,
    SHOW_ENEMY_HEALTH,
    SHOW_SKILL,
    CONTINUE_BATTLE,
    WAIT_BATTLE,

    // Tutorial step 3
    BACK_TO_MAINMENU,
    CHANGE_FORMATION,

    // Tutorial step 4
    HERO_STATUS,
    HERO_SKILL,
    UPGRADE_SKILL,
    UPGRADE_MONSTER,

    SELECT_CARD,
    SELECT_MONSTER,
    FINISH_UPGRADING
}
