/*
 * Collects the monsters the player picks for selling, adds up their gold value, shows copies of
 * them in a confirmation popup and sends their box ids to the server in one trade request.
 * SetMonsterFormation has to run first, because it loads the normal and tournament formation box
 * ids that AddMonster refuses to sell. Each accepted pick also counts, per formation slot, how
 * many sold boxes have a lower id. After a successful trade, SetIdMonsterFormation shifts each
 * slot's id down by that count and passes the result to HeroMenu. ClearList resets the picks, cost
 * and counters, and it runs on disable, after a failed request and after a successful trade.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class TradeMonster : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, and every static member reads through it, so they only work after this object
    /// has awoken.
    /// </summary>
    public static TradeMonster instance;
    [SerializeField] private ButtonText2 buttonTrade;
    [SerializeField] private GameObject popupConfirmation;
    /// <summary>
    /// Maximum number of picks AddMonster accepts for one trade.
    /// </summary>
    [SerializeField] private int sellableCount = 10;
    [SerializeField] private Transform[] monsterContainer;
    [SerializeField] TextMeshProUGUI textGold1;
    [SerializeField] TextMeshProUGUI textGold2;
    /// <summary>
    /// Preview copies shown in the confirmation popup; SpawnMonsterToTrade destroys the old ones
    /// and replaces them.
    /// </summary>
    private GameObject[] monstersSpawned = new GameObject[0];
    private List<MonsterHeroMenu> listMonsterToTrade = new List<MonsterHeroMenu>();
    private List<GameObject> listObjectMonsterToTrade = new List<GameObject>();
    int totalCost = 0;
    TradeCostModelist listCostTrade;
    private bool isInTournament;

    private List<int> ids = new List<int>();
    /// <summary>
    /// Box ids of the picked monsters in pick order; this becomes the Indexes list of the trade
    /// request.
    /// </summary>
    private List<int> indexesMonster = new List<int>();
    private Vector3 monsterSize = new Vector3(0.7f, 0.7f, 0.7f);

    /// <summary>
    /// Normal formation ids followed by the tournament ids, where -1 marks an empty slot; each
    /// position matches the same position in lessCountMonsters.
    /// </summary>
    [SerializeField] private List<int> idMonsterFormation = new List<int>();
    /// <summary>
    /// Normal formation ids only; AddMonster rejects any box listed here.
    /// </summary>
    [SerializeField] private List<int> idsFormation = new List<int>();
    /// <summary>
    /// Tournament ids that are not also in the normal formation, so such a box gets the tournament
    /// warning.
    /// </summary>
    [SerializeField] private List<int> idsTournamentFormation = new List<int>();
    /// <summary>
    /// For each formation slot, the number of picked boxes whose id is lower than that slot's id.
    /// </summary>
    private int[] lessCountMonsters = new int[3];
    private void Awake()
    {
        instance = this;
        // Cost table read at monster grade minus one.
        listCostTrade = GameData.Instance.Trade;
    }
    private void OnDisable()
    {
        buttonTrade.MyInteractable = false;
        ClearList();
    }

    public static void SetMonsterFormation()
    {
        instance.ClearList();
        // Two separate lists are built from the same source, so appending tournament ids to the
        // first leaves the second holding the normal formation only.
        instance.idMonsterFormation = UtilStatic.ToList(UiManager.BoxIdMonster);
        instance.idsFormation = UtilStatic.ToList(UiManager.BoxIdMonster);
        instance.isInTournament = UiManager.BoxIdMonsterTournament.Length > 0;
        if (instance.isInTournament)
        {
            instance.idMonsterFormation.AddRange(UiManager.BoxIdMonsterTournament);
            int length = UiManager.BoxIdMonsterTournament.Length;
            for(int i = 0; i < length; ++i)
            {
                if (!instance.idsFormation.Contains(UiManager.BoxIdMonsterTournament[i]))
                {
                    instance.idsTournamentFormation.Add(UiManager.BoxIdMonsterTournament[i]);
                }
            }
        }
        // Sized to the combined formation, with every counter starting at zero.
        instance.lessCountMonsters = new int[instance.idMonsterFormation.Count];
    }

    public void ClearList()
    {
        foreach(MonsterHeroMenu model in listMonsterToTrade)
        {
            // Unity's object test skips entries whose objects have been destroyed.
            if(model) model.Clear();
        }
        totalCost = 0;
        lessCountMonsters[0] = 0;
        lessCountMonsters[1] = 0;
        lessCountMonsters[2] = 0;
        idsTournamentFormation.Clear();
        textGold1.text = "0";
        buttonTrade.MyInteractable = false;
        listMonsterToTrade.Clear();
        idMonsterFormation.Clear();
        indexesMonster.Clear();
        listObjectMonsterToTrade.Clear();
    }
    private void SetText(int cost)
    {
        totalCost += cost;
        textGold1.text = totalCost.ToString();
    }
    public void AddMonster(MonsterHeroMenu model)
    {
        // The checks run in this order, so a box in both formations gets the normal-formation
        // warning, and the limit is only tested for boxes allowed to be sold.
        if (idsFormation.Contains(model.boxModel.BoxId))
        {
            Error("txt_CANNOT_SELL_MONSTER_FORMATION", model);
            return;
        }
        else if (idsTournamentFormation.Contains(model.boxModel.BoxId))
        {
            Error("txt_CANNOT_SELL_MONSTER_TOURNAMENT", model);
            return;
        }
        else if (listMonsterToTrade.Count >= sellableCount)
        {
            Error("pop_MAXIMUM_TRADE_MONSTER", model);
            return;
        }
        if(!buttonTrade.MyInteractable)
        {
            buttonTrade.MyInteractable = true;
        }
        indexesMonster.Add(model.boxModel.BoxId);
        CheckIdMonster(model.boxModel.BoxId);
        listMonsterToTrade.Add(model);
        listObjectMonsterToTrade.Add(model.gameObject);
        // Grade 1 reads entry 0; for example, a grade 3 monster adds the cost stored at index 2.
        SetText(listCostTrade.Get(model.boxModel.Model.MonsterGrade - 1).Cost);
    }

    private void CheckIdMonster(int id)
    {
        int length = idMonsterFormation.Count;
        for(int i = 0; i < length; ++i)
        {
            // Example: slot ids [3, 7, -1] and a picked id of 5 give counts [0, 1, 0]; an empty
            // slot's -1 is never above a box id.
            if(id < idMonsterFormation[i])
            {
                lessCountMonsters[i]++;
            }
        }
    }

    private void UncheckIdMonster(int id)
    {
        int length = idMonsterFormation.Count;
        for(int i = 0; i < length && i < lessCountMonsters.Length; ++i)
        {
            // The zero check stops a counter from dropping below zero.
            if(id < idMonsterFormation[i] && lessCountMonsters[i] > 0)
            {
                lessCountMonsters[i]--;
            }
        }
    }
    
    private void Error(string idContent, MonsterHeroMenu model)
    {
        // Unmarks the rejected monster before showing the warning text.
        model.Clear();
        Formation.instance.SetupWarning(idContent);
    }
    
    public void RemoveMonster(MonsterHeroMenu model)
    {
        if(listMonsterToTrade.Contains(model))
        {
            listObjectMonsterToTrade.Remove(model.gameObject);
            listMonsterToTrade.Remove(model);
            indexesMonster.Remove(model.boxModel.BoxId);
            UncheckIdMonster(model.boxModel.BoxId);
            // The button keeps its state while picks remain and is switched off once the last one
            // is removed.
            buttonTrade.MyInteractable &= (listMonsterToTrade.Count > 0);
        } 
        SetText(-listCostTrade.Get(model.boxModel.Model.MonsterGrade - 1).Cost);
    }
    public void Trade()
    {
        // The loading overlay stays up until the success coroutine or a failure handler hides it.
        UiManager.instance.ShowLoadingNetwork();
        AudioManager.instance.PlayUISFX(UISFX.TRADE);
        TradeToServer();
    }

    public void SpawnMonsterToTrade()
    {        
        popupConfirmation.SetActive(true);
        ClearArray();
        int length = listObjectMonsterToTrade.Count;
        monstersSpawned = new GameObject[length];
        textGold2.text = totalCost.ToString();
        StartCoroutine(SpawnMonster(length));
    }

    IEnumerator SpawnMonster(int monsterCount)
    {
        if (monsterCount == 0) yield break;
        
        for (int i = 0; i < monsterCount; ++i)
        {
            // The first eight copies go into the first container and the rest into the second.
            if (i < 8)
            {
                monstersSpawned[i] = Instantiate(listObjectMonsterToTrade[i], monsterContainer[0]);
            }
            else
            {
                monstersSpawned[i] = Instantiate(listObjectMonsterToTrade[i], monsterContainer[1]);
            }

            // Destroy only takes effect at the end of the frame, so Clear can still be called on
            // the copy before its components are removed.
            monstersSpawned[i].GetComponent<MonsterHeroMenu>().Clear();
            Destroy(monstersSpawned[i].GetComponent<LeantweenHelper>());
            Destroy(monstersSpawned[i].GetComponent<PrefabMaterial>());
            Destroy(monstersSpawned[i].GetComponent<MonsterHeroMenu>());
            Destroy(monstersSpawned[i].transform.GetChild(2).gameObject);
            // Stops any tweens still running on the copy.
            LeanTween.cancel(monstersSpawned[i]);
            monstersSpawned[i].transform.localScale = monsterSize;
            monstersSpawned[i].SetActive(true);
            // Spawns one copy per physics step.
            yield return new WaitForFixedUpdate();
        }

    }
    private void ClearArray()
    {
        if (monstersSpawned.Length <= 0) return;
        foreach (GameObject monster in monstersSpawned)
            Destroy(monster);
    }

    private void ToShop()
    {
        UiManager.instance.OpenShopDirectly("HeroMenu");
    }

    private void TradeToServer()
    {
        NetworkRequest request = new NetworkRequest("w");
        TradeModel model = new TradeModel();
        model.Indexes = UtilStatic.ToArray(indexesMonster);
        request.PutModel(model);
        request.OnSuccess += (object res) =>
        {
            // Applies the returned transaction before the menus are refreshed.
            SessionManager.CurrentSession.DoTransaction((TransactionModel)res);
            StartCoroutine(SuccesTrade());
        };
        request.OnFailure += (string msg) =>
        {
            // Both failure paths show the message, hide the loading overlay and drop the current
            // picks.
            UiManager.instance.OneOptionPopup(msg, GameData.Instance.UIContent.Get("txt_OK").Content, null);
            UiManager.instance.HideLoadingNetwork();
            ClearList();
        };

        request.OnNetworkError += (ErrorCode e, string msg) =>
        {
            UiManager.instance.OneOptionPopup(msg, GameData.Instance.UIContent.Get("txt_OK").Content, null);
            UiManager.instance.HideLoadingNetwork();
            ClearList();
        };

        // The request is registered with the manager before it is sent.
        NetworkManager.instance.AssignImportantRequest(request);
        NetworkManager.Instance.SendRequest(request);
    }

    IEnumerator SuccesTrade()
    {
        // Reads totalCost here, before ClearList sets it back to zero.
        UiManager.instance.ShowReport(Util.GetFormattedString(GameData.Instance.UIContent.Get("pop_TRADE_SUCCES").Content, totalCost), 0);
        yield return StartCoroutine(HeroMenu.instance.ResetAllMonster());
        // Must run before SetMonsterFormation, which clears idMonsterFormation and the counters
        // this step needs.
        SetIdMonsterFormation();
        yield return new WaitForFixedUpdate();
        SetMonsterFormation();
        yield return new WaitForFixedUpdate();
        ClearList();
        SetMonsterFormation();
        UiManager.instance.HideLoadingNetwork();
    }

    private void SetIdMonsterFormation()
    {
        ids.Clear();
        int length = idMonsterFormation.Count;
        for(int i = 0; i < length;++i)
        {
            bool hasEmpty = idMonsterFormation[i] == -1;
            // Example: a slot id of 7 with a count of 2 becomes 5, while -1 stays -1.
            int id = hasEmpty ? -1 : idMonsterFormation[i] - lessCountMonsters[i];
            ids.Add(id);
        }
        HeroMenu.instance.SetNewIdFormation(UtilStatic.ToArray(ids), isInTournament);
    }

    /// <summary>
    /// Returns the live list itself, so callers see later changes and ClearList emptying it.
    /// </summary>
    public static List<int> GetIds
    { get { return instance.idMonsterFormation; } }
    public static GameObject PopupConfirmation
    { get { return instance.popupConfirmation; } }
    public static List<MonsterHeroMenu> MonsterSoldOut
    { get { return instance.listMonsterToTrade; } }
}
