using System.Collections.Generic;
using UnityEngine;
using TMPro;

/// <summary>
/// PvP ranking tab. Each showing asks the server for the ranking and lists it again; isSpawned is
/// false until the answer is in (PvpManager keeps the tab until then).
/// </summary>
public class RankManager : MonoBehaviour
{
    public static RankManager instance;

    public bool isSpawned;

    [SerializeField]
    private GameObject prefabRank;
    [SerializeField]
    private Transform container;

    private List<GameObject> rows = new List<GameObject>();

    private void Awake()
    {
        instance = this;
    }

    private void OnEnable()
    {
        isSpawned = false;
        NetworkRequest req = new NetworkRequest(RequestCode.PVP_RANKING);
        req.OnSuccess += delegate (object o)
        {
            Spawn((FriendModelList)o);
        };
        req.OnFailure += delegate (string msg)
        {
            isSpawned = true;
        };
        req.OnNetworkError += delegate (ErrorCode code, string msg)
        {
            isSpawned = true;
        };
        NetworkManager.Instance.SendRequest(req);
    }

    /// <summary>
    /// One row per player in ranking order, e.g. "1. name 1200".
    /// </summary>
    private void Spawn(FriendModelList ranking)
    {
        for (int i = 0; i < rows.Count; i++)
        {
            Destroy(rows[i]);
        }
        rows.Clear();

        for (int i = 0; i < ranking.List.Count; i++)
        {
            FriendModel model = ranking.List[i];
            GameObject row = Instantiate(prefabRank, container);
            row.GetComponentInChildren<TextMeshProUGUI>().text = (i + 1) + ". " + model.UserName + " " + model.PVPPoint;
            rows.Add(row);
        }
        isSpawned = true;
    }
}
