/// <summary>
/// Analytics payload of the formation before a battle: the stage chosen, the player's coins, and
/// the three monsters (by name).
/// </summary>
[System.Serializable]
public class UIDBattlePrepFormation
{
    public int stage;
    public int difficulty;
    public int coin;
    public string monster1;
    public string monster2;
    public string monster3;
}
