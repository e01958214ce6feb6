/*
 * Wraps IapManager for store initialization and purchases as a scene singleton. Init first loads
 * the encrypted pending-verification records from PlayerPrefs and then starts a coroutine that
 * initializes the store with the 17 product ids. OnInitialized then copies localized price and
 * description onto the shared item array. BuyProductID stores one-shot callbacks. On success, the
 * optional verification path builds a VerifyIAPModel, reports revenue to AppsFlyer, persists the
 * record and passes it to the caller before the matching item is handed to the plain success
 * callback. Each callback lives in a single field, so a later call replaces an earlier caller's
 * callback.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using UnityEngine.Purchasing;
using System;

public class IAPHandler : SingletonMonoBehaviour<IAPHandler>
{

    /// <summary>
    /// Null until OnInitialized runs; after that it is the same array as Config.IAPItems, so price
    /// updates appear in both.
    /// </summary>
    IAPItem[] _iapItems;

    public UnityEngine.UI.Text logText;

    /// <summary>
    /// Check if system have already initiated
    /// </summary>
    bool _isInitiated = false;

    /// <summary>
    /// Check if system is initiating
    /// </summary>
    bool _isInitiating = false;

    /// <summary>
    /// Success in purchasing the item with PValidating
    /// </summary>
    System.Action<VerifyIAPModel> _onPurchasePSuccess = null;

    /// <summary>
    /// Success in purchasing the item
    /// </summary>
    System.Action<IAPItem> _onPurchaseSuccess = null;

    /// <summary>
    /// Success in initiating the item
    /// </summary>
    System.Action<IAPItem[]> _onInitializeSuccess = null;

    /// <summary>
    /// Fail in initiating the item
    /// </summary>
    System.Action<string> _onInitializeFail = null;

    /// <summary>
    /// The last purchased product, set by OnPurchaseSuccess and read by ProcessVerifiedProductId.
    /// </summary>
    Product productToVerify;
    private const string DNS_LINK = "https://storage.example/platform/platformList.txt?a=";

    //Our file server
    private const string LINK = "https://platform.example";
    /// <summary>
    /// A public field on a MonoBehaviour, so a value saved in the Unity inspector replaces this
    /// initializer.
    /// </summary>
    public string VERIFY_LINK = "https://platform.example/tr/pkg/com.mt.er.validator.php";

    /// <summary>
    /// Returns the live list; changes made through it are not written to PlayerPrefs until an add
    /// or remove method saves.
    /// </summary>
    public List<VerifyIAPModel> PendingModels
    {
        get
        {
            return pendingVerifyModels;
        }
    }

    private int VERSION = 1;
    /// <summary>
    /// Stamped into every VerifyIAPModel built on purchase.
    /// </summary>
    string platform = "google";

    private const string pendingProductKey = "pendingProducts";
    /// <summary>
    /// PlayerPrefs key under which the encrypted JSON of pending records is stored.
    /// </summary>
    private const string pendingModelKey = "p_m_verify_iap";

    private List<VerifyIAPModel> pendingVerifyModels = new List<VerifyIAPModel>();

    /// <summary>
    /// Exact string comparison on productId; throws NullReferenceException if called before
    /// initialization sets _iapItems.
    /// </summary>
    public IAPItem GetIAPItemByPackName(string packName)
    {
        for (int i = 0; i < _iapItems.Length; i++)
        {
            if (_iapItems[i].productId == packName)
            {
                return _iapItems[i];
            }
        }

        return null;
    }

    IEnumerator Initialize(System.Action<IAPItem[]> onInitializeSuccess, System.Action<string> onInitilizeFail)
    {
        // Passes the current _iapItems at once, which is still null before the first
        // OnInitialized.
        if (onInitializeSuccess != null)
        {
            onInitializeSuccess.Invoke(_iapItems);
            yield return new WaitForFixedUpdate();
        }

        // Overwrites any stored callbacks, so when initialization is already in progress, only the
        // latest caller's callbacks run in OnInitialized.
        _onInitializeSuccess = onInitializeSuccess;
        yield return new WaitForFixedUpdate();
        _onInitializeFail = onInitilizeFail;
        yield return new WaitForFixedUpdate();

        if (!_isInitiated)
        {
            if (!_isInitiating)
            {
                // Set before starting IapManager, so overlapping Initialize runs do not start a
                // second store initialization.
                _isInitiating = true;
                IapManager.Instance.Init(new string[]
                {
                        Config.pack_momon_1,
                        Config.pack_momon_2,
                        Config.pack_momon_3,
                        Config.pack_momon_4,
                        Config.pack_momon_5,
                        Config.pack_momon_6,
                        Config.pack_momon_7,
                        Config.diamond_momon_1,
                        Config.diamond_momon_2,
                        Config.diamond_momon_3,
                        Config.diamond_momon_4,
						Config.pr_momon_pack_1, Config.pr_momon_pack_2, Config.pr_momon_pack_3, Config.pr_momon_pack_4, Config.pr_momon_pack_5, Config.pr_momon_pack_6
                }, OnInitialized, OnInitializeFail);
            }

            yield return new WaitForFixedUpdate();
        }
        else
        {
            // Once initialized, the success callback receives the already-priced items directly.
            if (onInitializeSuccess != null)
            {
                onInitializeSuccess.Invoke(_iapItems);
            }
            yield return new WaitForFixedUpdate();
        }
    }

    public void Init(System.Action<IAPItem[]> onInitializeSuccess, System.Action<string> onInitilizeFail)
    {
        // Loading pending records first makes PendingModels available before store initialization
        // finishes.
        LoadPendingIAP();
        StartCoroutine(Initialize(onInitializeSuccess, onInitilizeFail));
    }

    public void BuyProductID(string productId, System.Action<IAPItem> onPurchaseSuccess, System.Action<string> onPurchaseFail, System.Action<VerifyIAPModel> onPurchasePSuccess = null)
    {
        _onPurchaseSuccess = onPurchaseSuccess;
        _onPurchasePSuccess = onPurchasePSuccess;

        // The fail callback goes straight to IapManager; only the success callbacks are kept here.
        IapManager.Instance.BuyProductID(productId, OnPurchaseSuccess, onPurchaseFail);
    }

    private void LoadPendingIAP()
    {
        string pString = PlayerPrefs.GetString(pendingModelKey);

        // An empty preference leaves the existing, initially empty list in place.
        if (!string.IsNullOrEmpty(pString))
        {
            string jsonString = MTPlatformEnc.Decrypt(pString);
            PendingVerifyModelContainer container = JsonUtility.FromJson<PendingVerifyModelContainer>(jsonString);
            this.pendingVerifyModels = container.models;
        }
    }

    private void OnInitialized(Product[] products)
    {
        _iapItems = Config.IAPItems;
        // Products are matched to items by position, not by id.
        for (int i = 0; i < products.Length; i++)
        {
            // Produces strings such as "USD 0.99": the currency code, a space, then the localized
            // price.
            _iapItems[i].price = products[i].metadata.isoCurrencyCode + " " + products[i].metadata.localizedPrice.ToString();
            _iapItems[i].description = products[i].metadata.localizedDescription;
        }

        if (_onInitializeSuccess != null)
        {
            _onInitializeSuccess(_iapItems);
            // Cleared so the same callback is not invoked again by a later initialization.
            _onInitializeSuccess = null;
        }

        _isInitiated = true;
        _isInitiating = false;
    }

    private void OnInitializeFail(string reason)
    {
        if (_onInitializeFail != null)
        {
            _onInitializeFail(reason);
        }

        // _isInitiated stays false, so the next Init tries again.
        _isInitiating = false;
    }

    private void OnPurchaseSuccess(Product purchasedProduct)
    {
        string signature = purchasedProduct.receipt;
        string transactionID = purchasedProduct.transactionID;

        if (_onPurchasePSuccess != null)
        {
            VerifyIAPModel model = new VerifyIAPModel(purchasedProduct.definition.storeSpecificId,
                signature,
                transactionID,
                SystemInfo.deviceUniqueIdentifier,
                SystemInfo.deviceName,
                SystemInfo.operatingSystem,
                platform,
                SessionManager.CurrentSession.GetUserModel().UserID);
            SendToAppsflyer(purchasedProduct);
            // The record is saved before the caller's callback runs, so it is kept even if that
            // callback fails.
            AddAndSavePendingVerifyModel(model);
            _onPurchasePSuccess(model);
            _onPurchasePSuccess = null;
        }
        productToVerify = purchasedProduct;

        for (int i = 0; i < _iapItems.Length; i++)
        {
            // Ordinal comparison between the store-specific id and the catalog productId; the
            // first match wins.
            if (string.Equals(purchasedProduct.definition.storeSpecificId, _iapItems[i].productId, StringComparison.Ordinal))
            {
                if (_onPurchaseSuccess != null)
                {
                    _onPurchaseSuccess(_iapItems[i]);
                    _onPurchaseSuccess = null;
                }
                break;
            }
        }
    }

    private void ProcessVerifiedProductId(string productId)
    {
        for (int i = 0; i < _iapItems.Length; i++)
        {
            // Matches on productToVerify, which must have been set by a prior OnPurchaseSuccess.
            if (string.Equals(productToVerify.definition.storeSpecificId, _iapItems[i].productId, StringComparison.Ordinal))
            {
                if (_onPurchaseSuccess != null)
                {
                    _onPurchaseSuccess(_iapItems[i]);
                    _onPurchaseSuccess = null;
                }
                break;
            }
        }
    }

    private void SendToAppsflyer(Product product)
    {
        Dictionary<string, string>
        eventValue = new Dictionary<string, string>();

        eventValue.Add("af_currency", product.metadata.isoCurrencyCode);
        // Revenue is the localized price as text, and quantity is always "1".
        eventValue.Add("af_revenue", product.metadata.localizedPrice.ToString());
        eventValue.Add("af_quantity", "1");
        AppsFlyer.trackRichEvent("af_purchase", eventValue);
    }

    public int getTimeStamp()
    {
        System.DateTime epochStart = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        // Whole seconds since the Unix epoch in UTC, truncated to int.
        int cur_time = (int)(System.DateTime.UtcNow - epochStart).TotalSeconds;
        return cur_time;
    }

    private void AddAndSavePendingVerifyModel(VerifyIAPModel model)
    {
        pendingVerifyModels.Add(model);
        SavePendingVerifyModel();
    }

    private void SavePendingVerifyModel()
    {
        // The list is wrapped in a container because JsonUtility cannot serialize a bare List as
        // the top-level value.
        EncryptAndSaveData(JsonUtility.ToJson(new PendingVerifyModelContainer(pendingVerifyModels)));
    }

    private void EncryptAndSaveData(string jsonString)
    {
        string result = MTPlatformEnc.Encrypt(jsonString);

        // save the localized data to playerpref
        PlayerPrefs.SetString(pendingModelKey, result);
        // Flushes to disk now rather than waiting for the application to quit.
        PlayerPrefs.Save();
    }

    public void RemoveAndSavePendingVerifyModel(VerifyIAPModel model)
    {
        // Storage is rewritten even when no entry matched and the list is unchanged.
        pendingVerifyModels.Remove(model);
        SavePendingVerifyModel();
    }

    IEnumerator SimulateVerify(string productId, string transactionId)
    {
        // A fixed 2-second delay, after which the last purchased product is processed.
        yield return new WaitForSeconds(2f);

        ProcessVerifiedProductId(productId);
    }
}
