/// <summary>
/// Analytics payload of a PvP battle: its id and the PvP tickets held before it.
/// </summary>
[System.Serializable]
public class UIDPVPBattleTicket
{
    public long battle_id;
    public int pvp_ticket;
}
