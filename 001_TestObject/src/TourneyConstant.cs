/// <summary>
/// Tournament stages in progression order, and tourney request actions; both start their real
/// values at 1, with None left at 0.
/// </summary>
public enum TourneyStat
{
    None,
    RegistrationStart = 1,
    SetPartyFormation,
    WaitingQualification,
    Qualification,
    QuarterFinal,
    SemiFinal,
    Final,
    End,
}

public enum TourneyAction
{ 
    Register = 1,
    UpdateParty,
    HistoryList,
    HistoryDetail,
    Bracket,
    UpdatePartyIndex,
    GetMatchModel,
    GetTotalParticipant
}
