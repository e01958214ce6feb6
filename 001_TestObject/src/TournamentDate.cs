/// <summary>
/// Stage boundaries of the tournament, compared with PvpTournamentRegister.TournamentStat (a
/// TourneyStat), so they are TourneyStat values: matches (and so histories) exist from the
/// qualification on.
/// </summary>
public static class TournamentDate
{
    public const TourneyStat On_Tournament = TourneyStat.Qualification;
}
