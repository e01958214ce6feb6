/// <summary>
/// The player's tournament state shared by the tournament screens: the player's own tournament
/// entry and the tournament's current stage.
/// </summary>
public static class PvpTournamentRegister
{
    public static TourneyModel MyTourneyModel;

    public static TourneyStat TournamentStat = TourneyStat.None;

    /// <summary>
    /// Forgets the entry and stage (on a new day) so they are fetched again.
    /// </summary>
    public static void ResetTournament()
    {
        MyTourneyModel = null;
        TournamentStat = TourneyStat.None;
    }

    /// <summary>
    /// Shows the localized message of textKey (a UIContent id) as a report.
    /// </summary>
    public static void SetErrorInfo(string textKey)
    {
        UiManager.instance.ShowReport(GameData.Instance.UIContent.Get(textKey).Content, 0);
    }
}
