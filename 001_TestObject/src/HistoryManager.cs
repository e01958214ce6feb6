/*
 * Loads the player's PvP battle history from the server and keeps a pooled list of HistoryInfo
 * rows for it. Start loads once and builds up to 20 rows. Later loads run only on re-enable while
 * PVP.initHistoryReload is set. On such a reload, a changed first-entry UserId destroys and
 * rebuilds all rows; otherwise the stored list is only trimmed. wasRefreshed is copied from
 * PVP.instance on enable and written back on disable.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections;

public class HistoryManager : MonoBehaviour
{
    public static HistoryManager instance;
    [SerializeField] private GameObject prefabHistory;
    [SerializeField] private Transform container;
    [SerializeField] private HistoryHeaderModelList list;
    /// <summary>
    /// UserId of the first entry at the last spawn, compared on reload to decide whether the rows
    /// must be rebuilt.
    /// </summary>
    [SerializeField] private string refValidator;
    [SerializeField] private List<HistoryInfo> histories = new List<HistoryInfo>();
    [SerializeField] private GameObject mascot;

    /// <summary>
    /// Set after the first spawn that had entries; until then every load spawns instead of
    /// comparing.
    /// </summary>
    private bool wasStarted;

    private bool wasRefreshed;
    private bool isReplay;
    public bool isSpawned;

    private void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        Refresh();
    }

    private void OnEnable()
    {
        wasRefreshed = PVP.instance.wasRefreshed;

        if (wasStarted && PVP.initHistoryReload)
        {
            Refresh();
        }

        // The mascot stands in for an empty list.
        mascot.SetActive(histories.Count <= 0);
    }

    private void OnDisable()
    {
        PVP.instance.wasRefreshed = wasRefreshed;
        // The loaded entries are dropped each time the panel closes.
        list.ListModel.Clear();
    }

    public void Refresh()
    {
        var a = new NetworkRequest("h");

        a.OnSuccess += o =>
        {
            list = (HistoryHeaderModelList)o;

            // A null list shows the mascot and leaves the rows and the reload flag unchanged.
            if (list.ListModel == null)
            {
                mascot.SetActive(true);
                return;
            }

            int count = list.ListModel.Count;

            mascot.SetActive(count <= 0);

            if (wasStarted)
            {
                if (refValidator != list.ListModel[0].UserId)
                {
                    StartCoroutine(ResetHistory());
                }
                else
                {
                    StartCoroutine(RemoveUnusedList());
                }

                wasRefreshed = true;
            }
            else
            {
                StartCoroutine(SpawnHistory());
            }

            PVP.initHistoryReload = false;
        };

        // Failure leaves the current rows and flags as they were.
        a.OnFailure += msg =>
        {
        };

        NetworkManager.instance.AssignImportantRequest(a);
        NetworkManager.instance.SendRequest(a);
    }

    private IEnumerator SpawnHistory()
    {
        int count = list.ListModel.Count;
        int countPlayers = histories.Count;
        int length = 0;

        if (count > 0)
        {
            // Shows at most 20 rows; for example, 35 entries give a length of 20.
            if (count > 20)
            {
                length = 20;
            }
            else
            {
                length = count;
            }
        }
        else
        {
            isSpawned = true;
            yield break;
        }

        int counter = 0;
        int counterLimit = 5;

        for (int i = 0; i < length; i++)
        {
            counter++;

            // Adds a row while fewer rows than entries exist, so index i is present, and older
            // rows are reused.
            if (count > histories.Count)
            {
                histories.Add(Instantiate(prefabHistory, container).GetComponent<HistoryInfo>());
            }

            histories[i].gameObject.SetActive(true);
            StartCoroutine(histories[i].SetModel(list.ListModel[i]));
                
            // Yields after every 5 rows, spreading the work across fixed updates.
            if (counter >= counterLimit)
            {
                yield return new WaitForFixedUpdate();
                counter = 0;
            }
        }

        refValidator = list.ListModel[0].UserId;

        if (!wasStarted)
        {
            wasStarted = true;
        }

        isSpawned = true;

        yield return StartCoroutine(RemoveUnusedList());
    }

    private IEnumerator ResetHistory()
    {
        // Destroys the rows one per frame, then spawns fresh rows for the new list.
        for (int i = 0; i < histories.Count; i++)
        {
            Destroy(histories[i].gameObject);
            yield return null;
        }

        histories.Clear();
        
        yield return StartCoroutine(SpawnHistory());
    }

    private IEnumerator RemoveUnusedList()
    {
        // Keeps only the first 25 entries by removing index 25 until 25 remain, and yields after
        // every 30 passes; for example, 40 entries lose 15.
        bool ok = true;
        int lim = 25;
        int m = list.ListModel.Count;

        int counter = 0;
        int counterLimit = 30;

        while (ok)
        {
            counter++;

            if (m > lim)
            {
                list.ListModel.RemoveAt(lim);
                m -= 1;
            }
            else
            {
                ok = false;
            }

            if (counter >= counterLimit)
            {
                yield return new WaitForFixedUpdate();
                counter = 0;
            }
        }
    }

    public static bool IsReplay { get { return instance.isReplay; } set { instance.isReplay = value; } }
    public void setBlocker() { }
}
