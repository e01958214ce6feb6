using UnityEngine;

/// <summary>
/// Tutorial overlay ("Tutorial"). It resumes at the user's stored TutorialState (37 is finished)
/// and records what the player has done that a step waits for: battle ready and won, skill and
/// monster upgraded.
/// </summary>
public class Tutorial : MonoBehaviour
{
    public static Tutorial instance;

    [SerializeField]
    private int state;
    [SerializeField]
    private bool battleReady, battleSuccessful, upgradeSuccessful, upgradeMonsterSuccessful;

    private void Awake()
    {
        instance = this;
    }

    public void SetState(int state)
    {
        this.state = state;
    }

    public void SetBattleReady(bool value)
    {
        battleReady = value;
    }

    public void SetBattleSuccessful(bool value)
    {
        battleSuccessful = value;
    }

    public void SetUpgradeSuccessful(bool value)
    {
        upgradeSuccessful = value;
    }

    public void SetUpgradeMonsterSuccessful(bool value)
    {
        upgradeMonsterSuccessful = value;
    }
}
