/// <summary>
/// Analytics payload sent when the player runs out of stamina: the diamonds held.
/// </summary>
[System.Serializable]
public class UIDStaminaShop
{
    public int diamond;
}
