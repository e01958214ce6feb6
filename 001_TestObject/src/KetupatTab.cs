/*
 * Builds one reward row of the exchange menu from a compact string. Starting records the required
 * count and the row index and splits the string into item and quantity entries, then DefineCount
 * sizes the grid and creates an item prefab or a separator prefab for each entry. The label shows
 * the owned count of item IT0042 against the required count, coloured green or red, and is
 * refreshed on enable and through UpdateTab. Exchange checks that count and, if there is enough,
 * passes the row index to ketupatExchangeMenu.ExchangeProcess.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections;
using System;
using System.Collections.Generic;

public class KetupatTab : MonoBehaviour
{
    public static KetupatTab instance;

    #region Inspector Variables
    public GridLayoutGroup grid;

    [SerializeField]
    private GameObject contentReward;

    [SerializeField]
    private GameObject OrReward;

    [SerializeField]
    private GameObject parentRewards;

    [SerializeField]
    private GameObject[] holderGo;

    [SerializeField]
    ItemTab[] itemList;

    [SerializeField]
    private PrefabMaterial[] matList;

    [SerializeField]
    private Button exchangeBtn;

    [SerializeField]
    private TextMeshProUGUI ketupatNeeded;

    [Header("ITEM DATA")]
    [SerializeField]
    private string[] itemId;

    [SerializeField]
    private int[] quantity;
    #endregion

    private int index;
    private int ketupatNeed;
    private int totalCount;

    bool isInitialized = false;


    #region General Functions Before Enabled
    void Start()
    {
        grid = gameObject.transform.GetChild(1).gameObject.GetComponent<GridLayoutGroup>();
        exchangeBtn.onClick.AddListener(Exchange);
        isInitialized = true;
    }

    /// <summary>
    /// Every 'a' in data becomes a separate OR;0 entry. Entries are then split on ',', and each
    /// entry is split into id and quantity on ';'. Example: "IT1;5aIT2;3" becomes
    /// "IT1;5,OR;0,IT2;3", giving (IT1, 5), (OR, 0) and (IT2, 3), so totalCount is 3. An entry
    /// without ';' or with a non-numeric quantity throws here.
    /// </summary>
    public void Starting(string data, int need, int idx)
    {
        ketupatNeed = need;
        index = idx;

        ketupatNeeded.text = Util.GetFormattedString("{0} / {1}",FinalizeCurrent(GetCurrentQty(), ketupatNeed), ketupatNeed);

        string step1 = data.Replace("a", ",OR;0,");
        string[] step2 = step1.Split(',');
        totalCount = step2.Length;

        Array.Resize(ref itemId, totalCount);
        Array.Resize(ref quantity, totalCount);
        for(int i = 0; i<step2.Length; i++)
        {
            string[] details = step2[i].Split(';');
            itemId[i] = details[0];
            quantity[i] = int.Parse(details[1]);
        }

        StartCoroutine(DefineCount(totalCount));
    }

    int GetCurrentQty()
    {
        InventoryItemModel item = SessionManager.CurrentSession.GetInventory().Get("IT0042");
        if (item == null) {
            return 0;
        }

        return item.Quantity;
    }

    string FinalizeCurrent(int left, int right)
    {
        if(left >= right)
        {
            return "<color=green>" + left + "</color>";
        }
        else
        {
            return "<color=red>" + left + "</color>";
        }
    }
    #endregion

    #region Ketupat Exchanger Handler
    /// <summary>
    /// Waits for SetSize to finish before creating children, so the grid already has its final cell
    /// size. The arrays are resized to totalCount, and OR slots leave itemList and matList null.
    /// The loop yields one frame after every tenth entry to spread the instantiation over several
    /// frames.
    /// </summary>
    IEnumerator DefineCount(int rewardCount)
    {
        int counter = 0;
        totalCount = rewardCount;
        yield return StartCoroutine(SetSize());
        Array.Resize(ref holderGo, totalCount);
        Array.Resize(ref itemList, totalCount);
        Array.Resize(ref matList, totalCount);
        for(int i = 0; i<totalCount; i++)
        {
            counter++;
            // An "OR" entry shows the separator prefab between the alternative rewards.
            if(itemId[i] == "OR")
            {
                holderGo[i] = Instantiate(OrReward, parentRewards.transform);
            }
            else
            {
                holderGo[i] = Instantiate(contentReward, parentRewards.transform);
                itemList[i] = holderGo[i].GetComponent<ItemTab>();
                matList[i] = holderGo[i].GetComponent<PrefabMaterial>();
                itemList[i].invenModel.ItemId = itemId[i];
                // Quantities are assigned from the data for every reward entry.
                itemList[i].invenModel.Quantity = quantity[i];
                itemList[i].Set(itemList[i].invenModel);
            }
            if(counter % 10 == 0) {
                yield return null;
            }
        }
    }

    /// <summary>
    /// Derives a square cell size from the grid's current cell width and the entry count. It first
    /// steps down by 1 while width/count is in (1, 10], then by 10 while it is in (10, 100), then
    /// applies fixed sizes by count. Counts of 1, 20 to 25 or above 30, and ratios of 100 or more,
    /// keep the stepped value.
    /// </summary>
    IEnumerator SetSize()
    {
        if(grid == null)
        {
            grid = gameObject.transform.GetChild(1).gameObject.GetComponent<GridLayoutGroup>();
        }
        float cellTemp = grid.cellSize.x;
        int totalTemp = totalCount;
        int counter = 0;
        while(cellTemp / totalTemp > 1f && cellTemp / totalTemp <= 10f)
        {
            counter++;
            cellTemp -= 1f;
            if(counter % 10 == 0) {
                counter = 0;
                yield return null;
            }
        }
        while(cellTemp / totalTemp > 10f && cellTemp / totalTemp < 100f)
        {
            cellTemp -= 10f;
            yield return new WaitForFixedUpdate();
        }
        // For 2 to 7 entries, 70 - (count - 1) * 15 is added, then 4 or 5 entries are set to 55
        // and 6 entries to 45. Example: a width of 100 with 3 entries steps from 100 down to 30 in
        // the second loop, because 30/3 is no longer above 10. It then adds 70 - 30 = 40, giving a
        // cell size of 70.
        if(totalTemp<8 && totalTemp>1)
        {
            int pointer = 70;
            int descBy = 0;
            int totalItem = totalTemp;
            if(totalTemp>1)
            {
                descBy = (totalTemp-1) * 15;
            }

            if(pointer>0)
            {
                pointer = pointer - descBy;
                cellTemp += pointer;
            }

            if(totalItem>=4 && totalItem<=5)
            {
                cellTemp = 55f;
            }
            else if(totalTemp==6)
            {
                cellTemp = 45f;
            }
        }
        else if(totalTemp>=8 && totalTemp<=12)
        {
            cellTemp = 41f;
        }
        else if(totalTemp>=13 && totalTemp<=16)
        {
            cellTemp = 41f;
        }
        else if(totalTemp>16 && totalTemp <=19)
        {
            cellTemp = 38f;
        }
        else if(totalTemp>25 && totalTemp <= 30)
        {
            cellTemp = 33f;
        }

        Vector2 vec = new Vector2(cellTemp, cellTemp);
        grid.cellSize = vec;
    }
    #endregion

    /// <summary>
    /// Reads the owned count at the moment of the press rather than using the label. If there are
    /// too few, a one-button error names the item; otherwise the request is sent with this row's
    /// index.
    /// </summary>
    private void Exchange()
    {
        int current = GetCurrentQty();
        AudioManager.instance.PlayUISFX(UISFX.SELECT);
        if(current < ketupatNeed)
        {
            UiManager.instance.OneOptionPopup(
                GameData.Instance.UIContent.Get("pop_ERROR_ITEM_NOT_ENOUGH").Content + " " + GameData.Instance.Items.Get("IT0042").ItemName,
                GameData.Instance.UIContent.Get("txt_OK").Content,
                CancelConfirmation);
        }
        else
        {
            ketupatExchangeMenu.ExchangeProcess(index);
        }
    }

    private void CancelConfirmation() {
        UiManager.instance.HidePopup();
        AudioManager.instance.PlayUISFX(UISFX.BACK);
    }

    /// <summary>
    /// Destroys every spawned child and empties all per-entry arrays so that Starting can rebuild
    /// the row. Does nothing when holderGo is already empty.
    /// </summary>
    public void ClearSequences() {
        // Destroying null slots is allowed.
        if(holderGo.Length > 0) {
            foreach(GameObject go in holderGo) {
                Destroy(go);
            }
            Array.Resize(ref holderGo, 0);
            Array.Resize(ref matList, 0);
            Array.Resize(ref itemList, 0);
            Array.Resize(ref itemId, 0);
            Array.Resize(ref quantity, 0);
        }
    }

    /// <summary>
    /// isInitialized is only set in Start, so the first enable, which happens before Start, does
    /// not refresh the label.
    /// </summary>
    void OnEnable() {
        if(isInitialized) {
            UpdateTab();
        }
    }

    public void UpdateTab() {
        ketupatNeeded.text = Util.GetFormattedString("{0} / {1}", FinalizeCurrent(GetCurrentQty(), ketupatNeed), ketupatNeed);
    }
}
