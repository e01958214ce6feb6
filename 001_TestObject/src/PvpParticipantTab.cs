using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One round column of the tournament bracket. A player who does not reach the next round is shown
/// as lost, once that round has players; in the final, everyone but the winner once it is over.
/// </summary>
public class PvpParticipantTab : MonoBehaviour
{
    [SerializeField] private PvpParticipant[] participants;
    /// <summary>
    /// 0 quarter-final, 1 semi-final, 2 final; the same order as the bracket manager's tabs.
    /// </summary>
    [SerializeField] private int round;

    public IEnumerator SetModels(TourneyBracketModel[] models)
    {
        // The bracket is read only when this round has players; before that it may not be loaded.
        List<TourneyBracketModel> winners = models.Length > 0 ? GetWinners() : null;

        for (int i = 0; i < participants.Length; i++)
        {
            if (i < models.Length && models[i] != null)
            {
                string userId = models[i].UserId;
                participants[i].isLose = winners != null && winners.Count > 0
                    && !winners.Exists(x => x != null && x.UserId == userId);
                yield return StartCoroutine(participants[i].SetModel(models[i]));
            }
            else
            {
                participants[i].isLose = false;
                participants[i].Unknown();
            }
        }
    }

    /// <summary>
    /// Players of the next round, or the champion for the final; null or empty while undecided.
    /// </summary>
    private List<TourneyBracketModel> GetWinners()
    {
        switch (round)
        {
            case 0:
                return BracketTournamentManager.SemiFinalParticipants;
            case 1:
                return BracketTournamentManager.FinalParticipants;
            default:
                if (!PvpTournamentManager.IsFinish)
                {
                    return null;
                }
                return new List<TourneyBracketModel>() { BracketTournamentManager.ContainerModel.FirstPlace };
        }
    }
}
