/// <summary>
/// Tournament-wide flags; IsFinish is set once the final has been played.
/// </summary>
public static class PvpTournamentManager
{
    public static bool IsFinish;
}
