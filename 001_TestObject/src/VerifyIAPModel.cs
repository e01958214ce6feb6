/*
 * Purchase verification payload. The constructor fills the IAP id, receipt, transaction id, device
 * id, device name, OS, store and user id. The shop id and confirmed index stay 0 until
 * SetShopIdConfirmedIndex sets them. Of all the fields, only the IAP id and the user id can be
 * read back.
 */
using System;
using UnityEngine;

[Serializable]
public class VerifyIAPModel
{
    [SerializeField] protected string i;
    [SerializeField] protected string r;
    [SerializeField] protected string t;
    [SerializeField] protected string d;
    [SerializeField] protected string n;
    [SerializeField] protected string o;
    [SerializeField] protected string s;
    [SerializeField] protected int e;
    [SerializeField] protected int h;
    [SerializeField] protected string u;

    public VerifyIAPModel(string iapId, string receipt, string transactionId, string deviceId, string deviceName, string deviceOs, string store, string userId)
    {
        this.i = iapId;
        this.r = receipt;
        this.t = transactionId;
        this.d = deviceId;
        this.n = deviceName;
        this.o = deviceOs;
        this.s = store;
        this.u = userId;
    }

    /// <summary>
    /// Takes the shop id first but stores the index in e and the shop id in h, so callers must keep
    /// this argument order.
    /// </summary>
    public void SetShopIdConfirmedIndex(int shopId, int index)
    {
        this.e = index;
        this.h = shopId;
    }
    
    public string IAPId { get { return i; } }
    public string userId { get { return u; } set { u = value; } }
}
