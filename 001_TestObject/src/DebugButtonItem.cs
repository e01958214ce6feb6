/*
 * Debug button component: SetBtn labels a Unity UI button and attaches a click handler, and the
 * other public methods each build a NetworkRequest with fixed parameters and send it through
 * NetworkManager.Instance. Every request registers an OnSuccess handler that casts the response to
 * TransactionModel and hands it to SessionManager.CurrentSession.DoTransaction, so the session
 * applies whatever the response carries. Nothing is sent back to the caller; results arrive only
 * through that handler.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugButtonItem : MonoBehaviour
{
    /// <summary>
    /// btn, text and rectTransform are set on the prefab; rectTransform is what
    /// DebugPrefab.AddButton reparents into its grid.
    /// </summary>
    public Button btn;
    public Text text;
    public RectTransform rectTransform;

    public void SetBtn(string label, UnityEngine.Events.UnityAction callback)
    {
        text.text = label;
        // AddListener appends rather than replaces, so calling SetBtn twice on one instance makes
        // a single click run both callbacks.
        btn.onClick.AddListener(callback);
    }

    public void SendMonsterCard()
    {
        // With no network manager there is nothing to send through, so the request is skipped
        // without any error or log.
        if (null == NetworkManager.Instance)
            return;

        var r = new NetworkRequest("zzz");
        // Item grant requests share P = 4 and differ only in ItemID and Qty; here the request asks
        // for 1000 of its item.
        r.PutInt("P", 4);
        r.PutString("ItemID", "IT0003");
        r.PutInt("Qty", 1000);
        // The handler runs only on success; a non-null response of another type makes the cast
        // throw InvalidCastException.
        r.OnSuccess += (object t) =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel)t);
        };
        NetworkManager.Instance.SendRequest(r);
    }

    public void SendCoins()
    {
        if (null == NetworkManager.Instance)
            return;

        var r = new NetworkRequest("zzz");
        r.PutInt("P", 4);
        r.PutString("ItemID", "IT0035");
        // Same shape as SendMonsterCard, with a larger quantity of 500000 for its item ID.
        r.PutInt("Qty", 500000);
        r.OnSuccess += (object t) =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel)t);
        };
        NetworkManager.Instance.SendRequest(r);
    }

    public void SendGems()
    {
        if (null == NetworkManager.Instance)
            return;

        var r = new NetworkRequest("zzz");
        r.PutInt("P", 4);
        r.PutString("ItemID", "IT0036");
        r.PutInt("Qty", 1000);
        r.OnSuccess += (object t) =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel)t);
        };
        NetworkManager.Instance.SendRequest(r);
    }

    public void SendMonsterGachaTicket()
    {
        if (null == NetworkManager.Instance)
            return;

        var r = new NetworkRequest("zzz");
        r.PutInt("P", 4);
        r.PutString("ItemID", "IT0037");
        // Both ticket senders request a quantity of 10, each for its own item ID.
        r.PutInt("Qty", 10);
        r.OnSuccess += (object t) =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel)t);
        };
        NetworkManager.Instance.SendRequest(r);
    }

    public void SendSkillGachaTicket()
    {
        if (null == NetworkManager.Instance)
            return;

        var r = new NetworkRequest("zzz");
        r.PutInt("P", 4);
        r.PutString("ItemID", "IT0038");
        r.PutInt("Qty", 10);
        r.OnSuccess += (object t) =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel)t);
        };
        NetworkManager.Instance.SendRequest(r);
    }

    public void NewLogin()
    {
        if (null == NetworkManager.Instance)
            return;

        var r = new NetworkRequest("zzz");
        // This request carries only P = 5 and no item fields.
        r.PutInt("P", 5);
        r.OnSuccess += (object t) =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel)t);
        };
        NetworkManager.Instance.SendRequest(r);
    }
    public void ClsInventory()
    {
        if (null == NetworkManager.Instance)
            return;

        var r = new NetworkRequest("zzz");
        // P values 6, 7 and 8 go to ClsInventory, ClsStamina and ClsStage, each sending only that
        // selector.
        r.PutInt("P", 6);
        r.OnSuccess += (object t) =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel)t);
        };
        NetworkManager.Instance.SendRequest(r);
    }

    public void ClsStamina()
    {
        if (null == NetworkManager.Instance)
            return;

        var r = new NetworkRequest("zzz");
        r.PutInt("P", 7);
        r.OnSuccess += (object t) =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel)t);
        };
        NetworkManager.Instance.SendRequest(r);
    }
    public void ClsStage()
    {
        if (null == NetworkManager.Instance)
            return;

        var r = new NetworkRequest("zzz");
        r.PutInt("P", 8);
        r.OnSuccess += (object t) =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel)t);
        };
        NetworkManager.Instance.SendRequest(r);
    }
    public void AddPvpTicket()
    {
        // Uses a different endpoint string from the other methods and sets no parameters, but
        // applies the response the same way.
        var r = new NetworkRequest("C");
        r.OnSuccess += (object res) =>
        {
            SessionManager.CurrentSession.DoTransaction((TransactionModel)res);
        };
        NetworkManager.Instance.SendRequest(r);
    }
}
