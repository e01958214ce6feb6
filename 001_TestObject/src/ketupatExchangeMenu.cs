/*
 * Runs the exchange menu. On Start it requests the exchange list, parses the reply into one
 * KetupatTab per segment and creates the tabs under parKetupat; on failure it shows an empty-state
 * panel instead. A tab's exchange goes through the static ExchangeProcess, which applies the
 * returned transaction, reports the items received and refreshes every tab's count through the
 * instance stored in Start. While the menu is enabled, the back button and an idle timer both lead
 * back to the Event screen.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections;
using System;
using System.Collections.Generic;

public class ketupatExchangeMenu : MonoBehaviour
{
    private static ketupatExchangeMenu instance;

    [SerializeField]
    private Button closeMenu;

    [SerializeField]
    private GameObject ketupatTab;

    [SerializeField]
    private GameObject[] allTab;

    [SerializeField]
    private GameObject parKetupat;

    [SerializeField]
    private int[] totalReward;

    [SerializeField]
    private int[] ketupatNeeded;

    [SerializeField]
    private string[] sendToTab;

    [SerializeField]
    private KetupatTab[] tabKetupat;

    [SerializeField]
    private GameObject mohiEmpty;

    [SerializeField]
    private TextMeshProUGUI mohiTxt;

    [SerializeField]
    GridLayoutGroup grid;

    private float enabledY;

    public int tempTotalReward;
    bool isInitialized = false;
    public string monitorData;

    #region General Functions Before Enabled
    void Start()
    {
        instance = this;
        mohiTxt.text = GameData.Instance.UIContent.Get("pop_MASCOT_NO_EVENT").Content;
        closeMenu.onClick.AddListener(Back);
        RequestData();
        isInitialized = true;

        if(UiManager.isXRes)
        {
            Vector2 newSize = new Vector2(230f, 230f) ;
            grid.cellSize = newSize;
        }
    }

    /// <summary>
    /// Segments are separated by 'o', and each has the form header:rows. The second ';' field of
    /// the header is the required count, and the part after the first ':' is passed to the tab as
    /// its reward string. Example: "A;5:IT1;2aIT2;1oB;10:IT3;4" gives required counts [5, 10] and
    /// reward strings "IT1;2aIT2;1" and "IT3;4". The local totalReward array holds the header
    /// fields, not the field of the same name.
    /// </summary>
    void ParseData(string dat)
    {
        string step1 = dat;
        monitorData = step1;
        string[] step2 = dat.Split('o');

        Array.Resize(ref ketupatNeeded, step2.Length);
        Array.Resize(ref sendToTab, step2.Length);
        for(int i = 0; i<step2.Length; i++)
        {
            
            string[] details = step2[i].Split(':');
            string[] totalReward = details[0].Split(';');
            ketupatNeeded[i] = int.Parse(totalReward[1]);
            sendToTab[i] = details[1];
        }
        StartCoroutine(LoadTab());
    }

    /// <summary>
    /// It is static so that ExchangeProcess can reach it, and it relies on instance having been set
    /// in Start.
    /// </summary>
    static void LoadUpdate() {
        instance.StartCoroutine(instance.UpdateTab());
    }

    private IEnumerator UpdateTab() {
        for(int i = 0; i<allTab.Length; i++) {
            tabKetupat[i].UpdateTab();
            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// Existing tabs are cleared and destroyed only once isInitialized is true, one per fixed
    /// update, before the new tabs are built. Each new tab gets its position i as the index it
    /// later sends with an exchange. Afterwards the container is reset to (0, -148), as in
    /// OnEnable.
    /// </summary>
    private IEnumerator LoadTab()
    {
        if(isInitialized && allTab.Length > 0)
        {
            for(int i = 0; i<allTab.Length; i++)
            {
                tabKetupat[i].ClearSequences();
                yield return new WaitForFixedUpdate();
                Destroy(allTab[i]);
            }
            Array.Resize(ref allTab, 0);
            Array.Resize(ref tabKetupat, 0);
        }

        yield return new WaitForFixedUpdate();

        Array.Resize(ref allTab, sendToTab.Length);
        Array.Resize(ref tabKetupat, sendToTab.Length);
        for(int i = 0; i<sendToTab.Length; i++)
        {
            GameObject go = Instantiate(ketupatTab, parKetupat.transform);
            allTab[i] = go;
            go = null;

            tabKetupat[i] = allTab[i].GetComponent<KetupatTab>();
            tabKetupat[i].Starting(sendToTab[i], ketupatNeeded[i], i);
            yield return new WaitForFixedUpdate();
        }
        parKetupat.GetComponent<RectTransform>().localPosition = new Vector2(0f, -148f);
    }
    #endregion

    #region Function Handler
    void RequestData()
    {
        NetworkRequest request = new NetworkRequest("ae");
        request.OnSuccess += (data) =>
        {
            mohiEmpty.SetActive(false);
            DropItemEventModel model = (DropItemEventModel)data;
            ParseData(model.x);
        };
        request.OnFailure += (string msg) =>
        {
            mohiEmpty.SetActive(true);
        };
        NetworkManager.instance.SendRequest(request);        
    }

    /// <summary>
    /// Sends the row index using the same request code as RequestData. On success it applies the
    /// transaction to the session, then builds the report text: with 3 inventory entries the first
    /// two names are joined as "A &amp; B", with 4 entries the first three become "A, B &amp; C",
    /// and any other count leaves itemName null for the format call. The tabs are then refreshed so
    /// their owned counts include the transaction.
    /// </summary>
    public static void ExchangeProcess(int index)
    {
        NetworkRequest request = new NetworkRequest("ae");
        DropItemEventAction model = new DropItemEventAction();
        model.i = index;
        request.PutModel(model);
        request.OnSuccess += (data) =>
        {
            TransactionModel transactionModel = ((DropItemEventModel)data).transactionModel;
            SessionManager.CurrentSession.DoTransaction(transactionModel);
            string itemName = null;

            if(transactionModel.Inventory.Count == 3) {
                itemName = GameData.Instance.Items.Get(transactionModel.Inventory[0].ItemId).ItemName + " & " 
                              + GameData.Instance.Items.Get(transactionModel.Inventory[1].ItemId).ItemName;
            }
            else if(transactionModel.Inventory.Count == 4) {
                itemName = GameData.Instance.Items.Get(transactionModel.Inventory[0].ItemId).ItemName + ", "
                              + GameData.Instance.Items.Get(transactionModel.Inventory[1].ItemId).ItemName + " & "
                              + GameData.Instance.Items.Get(transactionModel.Inventory[2].ItemId).ItemName;
            }

            UiManager.instance.ShowReport(Util.GetFormattedString(GameData.Instance.UIContent.Get("txt_CLAIM_SUCCESS").Content, itemName));
            LoadUpdate();
        };
        request.OnFailure += (msg) =>
        {
        };
        NetworkManager.instance.SendRequest(request);
    }
    #endregion


    /// <summary>
    /// backClick is subscribed here and removed in OnDisable, so repeated enables do not stack
    /// handlers. Each enable also restarts the idle timer with a fresh count.
    /// </summary>
    void OnEnable()
    {
        UiManager.instance.backClick += Back;
        parKetupat.GetComponent<RectTransform>().localPosition = new Vector2(0f, -148f);
        timeInit = true;
        StartCoroutine(TimeOutHandler());
    }

    void OnDisable()
    {
        UiManager.instance.backClick -= Back;
        timeInit = false;
    }

    /// <summary>
    /// If a popup is open, this press only closes the popup, and the menu stays shown.
    /// </summary>
    private void Back()
    {
        if(PopupUniversal.isActive)
        {
            UiManager.instance.HidePopup();
            return ;
        }
        UiManager.instance.ShowUI("Event");
        AudioManager.instance.PlayUISFX(UISFX.BACK);
    }
    bool timeInit = false;
    /// <summary>
    /// Counts down 2000 fixed updates while the menu is enabled, which is about 40 seconds at the
    /// default 0.02 s fixed timestep. After that it calls Back on every following fixed update
    /// until OnDisable clears timeInit.
    /// </summary>
    IEnumerator TimeOutHandler() {
        int time = 2000;
        while(timeInit) {
            time--;
            if(time < 0) {
                Back();
            }
            yield return new WaitForFixedUpdate();
        }
    }
}
