/// <summary>
/// Analytics payload of the battle preparation: the stage chosen, the player's coins, and the items
/// equipped (by name), sent when items are equipped.
/// </summary>
[System.Serializable]
public class UIDBattlePrep
{
    public int stage;
    public int difficulty;
    public int coin;
    public string item1;
    public string item2;
    public string item3;
}
