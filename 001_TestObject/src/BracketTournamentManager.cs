/*
 * Shows the tournament bracket. On the first enable, while the tournament is still in
 * registration, party formation or waiting for qualification, it fills the round tabs with empty
 * lists and shows an error text; otherwise it requests the bracket from the server. A successful
 * reply marks the manager initialized and fills tabs 0, 1 and 2 with quarter-final, semi-final and
 * final entries. Later enables redraw from the stored data, the champion appears once
 * PvpTournamentManager.IsFinish is true, and Reset forces a fresh load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BracketTournamentManager : MonoBehaviour
{
    public static BracketTournamentManager instance;

    /// <summary>
    /// These static accessors read the singleton's stored bracket, so Awake must have run before
    /// other code uses them.
    /// </summary>
    public static List<TourneyBracketModel> SemiFinalParticipants {
        get {
            return UtilStatic.ToList<TourneyBracketModel>(instance.model.SemiFinal);
        }
    }

    public static List<TourneyBracketModel> FinalParticipants {
        get {
            return UtilStatic.ToList<TourneyBracketModel>(instance.model.Final);
        }
    }

    public static TourneyBracketContainerModel ContainerModel {
        get {
            return instance.model;
        }
    }

    [SerializeField] PvpParticipant championParticipant;
    [SerializeField] GameObject championLogo;
    [SerializeField] PvpParticipantTab[] participanTabs;
    [SerializeField] TourneyBracketContainerModel model;

    /// <summary>
    /// Set only by a successful reply, so a failed or skipped load is tried again on the next
    /// enable.
    /// </summary>
    bool initialized;

    private void Awake()
    {
        instance = this;
    }

    private void OnEnable()
    {
        if (!initialized) {
            GetModel();
        } else {
            StartCoroutine(CheckStatus());
            StartCoroutine(SetParticipants());
        }
    }

    IEnumerator CheckStatus()
    {
        yield return new WaitForEndOfFrame();

        if (PvpTournamentManager.IsFinish) {
            // The logo is switched only after the champion's own setup coroutine has finished.
            yield return StartCoroutine(championParticipant.SetModel(model.FirstPlace));
        } else {
            championParticipant.Unknown();
        }

        championLogo.SetActive(PvpTournamentManager.IsFinish);
    }

    void GetModel()
    {
        // Coroutines cannot start on an inactive object, so the load waits for the next enable.
        if (!gameObject.activeInHierarchy) {
            return;
        }

        if (PvpTournamentRegister.TournamentStat == TourneyStat.RegistrationStart || PvpTournamentRegister.TournamentStat == TourneyStat.SetPartyFormation) {
            TourneyBracketModel[] models = new TourneyBracketModel[0];

            foreach (var tab in participanTabs) {
                StartCoroutine(tab.SetModels(models));
            }

            StartCoroutine(CheckStatus());

            PvpTournamentRegister.SetErrorInfo("txt_QUALIFICATION_NOT_BEGIN");
        } else if (PvpTournamentRegister.TournamentStat == TourneyStat.WaitingQualification) {
            TourneyBracketModel[] models = new TourneyBracketModel[0];

            foreach (var tab in participanTabs) {
                StartCoroutine(tab.SetModels(models));
            }

            StartCoroutine(CheckStatus());

            PvpTournamentRegister.SetErrorInfo("txt_QUALIFICATION_NOT_FINISH");
        } else {
            UiManager.SetLoadingOn();

            NetworkRequest request = new NetworkRequest("T");

            TourneyActionModel model = new TourneyActionModel();

            model.Action = TourneyAction.Bracket;

            request.PutModel(model);

            request.OnSuccess += delegate (object r) {
                // The local request model shadows the field, so this.model is needed to store the
                // reply.
                this.model = (TourneyBracketContainerModel)r;
                initialized = true;

                StartCoroutine(SetParticipants());

                UiManager.SetLoadingOff();
            };

            request.OnFailure += delegate (string msg) {
                UiManager.SetLoadingOff();

                PvpTournamentRegister.SetErrorInfo("txt_FAIL_GET_BRACKET");
            };

            NetworkManager.instance.AssignImportantRequest(request);
            NetworkManager.Instance.SendRequest(request);
        }
    }

    IEnumerator SetParticipants()
    {
        StartCoroutine(CheckStatus());

        yield return new WaitForFixedUpdate();

        StartCoroutine(participanTabs[0].SetModels(model.QuaterFinal));
        StartCoroutine(participanTabs[1].SetModels(model.SemiFinal));
        StartCoroutine(participanTabs[2].SetModels(model.Final));
    }

    public static void Reset()
    {
        instance.initialized = false;
        // Calling OnEnable directly reloads at once when the object is active; when it is
        // inactive, GetModel returns early and the load happens on the next enable.
        instance.OnEnable();
    }
}
