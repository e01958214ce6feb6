/*
 * Lists the local user's tournament battles as pooled HistoryPvpTournamentTab rows. Each enable
 * fetches the list until one fetch has spawned all its tabs, and Reset clears that state to force
 * a new fetch. Before the tournament reaches On_Tournament, and on empty or failed results, it
 * shows an error through PvpTournamentRegister instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HistoryTournamentManager : MonoBehaviour
{
    public static HistoryTournamentManager instance;
    [SerializeField] private GameObject prefabHistoryTab;
    [SerializeField] private GameObject mascot;
    [SerializeField] private Transform container;
    [SerializeField] private List<HistoryPvpTournamentTab> tabs = new List<HistoryPvpTournamentTab>();
    [SerializeField] private HistoryHeaderModelList historyModel;

    /// <summary>
    /// Set only after every tab has spawned, so a failed, empty or refused fetch runs again on the
    /// next enable.
    /// </summary>
    private bool initialized;

    private void Awake()
    {
        instance = this;
    }

    private void OnEnable()
    {
        if(!initialized) GetHistoryList();
    }

    /// <summary>
    /// Hides all tabs and shows the mascot until a result arrives.
    /// </summary>
    private void DisableTabs()
    {
        if (tabs.Count > 0)
        {
            for (int i = 0; i < tabs.Count; i++)
            {
                tabs[i].gameObject.SetActive(false);
            }
        }

        mascot.SetActive(true);
    }

    public void GetHistoryList()
    {
        DisableTabs();

        // Relies on the order of TournamentDate values: any stage before On_Tournament has no
        // history.
        if (PvpTournamentRegister.TournamentStat < TournamentDate.On_Tournament)
        {
            PvpTournamentRegister.SetErrorInfo("txt_NO_HISTORY");
            return;
        }

        UiManager.instance.ShowLoadingNetwork();

        NetworkRequest request = new NetworkRequest("T");

        TourneyActionModel tourneyAction = new TourneyActionModel();

        tourneyAction.Action = TourneyAction.HistoryList;

        request.PutModel(tourneyAction);

        request.OnSuccess += r =>
        {
            mascot.SetActive(false);

            historyModel = (HistoryHeaderModelList)r;
            
            StartCoroutine(SpawnTabs());
            UiManager.instance.HideLoadingNetwork();
        };

        request.OnFailure += msg =>
        {
            UiManager.instance.HideLoadingNetwork();

            PvpTournamentRegister.SetErrorInfo("txt_FAIL_GET_HISTORY");
        };

        NetworkManager.instance.AssignImportantRequest(request);
        NetworkManager.Instance.SendRequest(request);
    }

    private IEnumerator SpawnTabs()
    {
        if (historyModel.ListModel.Count <= 0)
        {
            PvpTournamentRegister.SetErrorInfo("txt_NO_HISTORY");
            yield break;
        }

        int count = historyModel.ListModel.Count;

        for (int i = 0; i < count; i++)
        {
            // Creates tabs only while fewer exist than entries. Extra tabs from an earlier fetch
            // stay hidden because DisableTabs hid them.
            if (tabs.Count < count)
            {
                tabs.Add(Instantiate(prefabHistoryTab, container).GetComponent<HistoryPvpTournamentTab>());
            }

            tabs[i].gameObject.SetActive(true);

            StartCoroutine(tabs[i].SetModel(historyModel.ListModel[i]));
            // Spawns one tab per fixed update.
            yield return new WaitForFixedUpdate();
        }

        initialized = true;
    }

    /// <summary>
    /// Forces a reload: at once if the object is active, else at its next OnEnable.
    /// </summary>
    public static void Reset()
    {
        instance.initialized = false;
        if (instance.gameObject.activeInHierarchy) {
            // Calling OnEnable directly fetches at once, since initialized is now false.
            instance.OnEnable();
        }
    }
}
