// Stand-in for the game's store wrapper IapManager over Unity IAP (a store SDK, not rebuilt): no store is
// reached. Init reports a product for each id it is given (no description, currency or price known);
// BuyProductID answers every purchase as not paid (onFail) unless a test has set
// ApproveNextPurchaseForTest, in which case that one purchase succeeds with a receipt and a transaction id.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using UnityEngine.Purchasing;

public class IapManager
{
    private static IapManager instance;

    private readonly Dictionary<string, Product> products = new Dictionary<string, Product>();
    private int purchases;

    /// <summary>
    /// Set only by a test: the next BuyProductID of a known product is paid; it is cleared by that purchase.
    /// </summary>
    public static bool ApproveNextPurchaseForTest;

    public static IapManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new IapManager();
            }
            return instance;
        }
    }

    public void Init(string[] productIds, Action<Product[]> onInitialized, Action<string> onFail)
    {
        if (productIds == null)
        {
            if (onFail != null)
            {
                onFail("No products to initialize");
            }
            return;
        }

        Product[] result = new Product[productIds.Length];
        for (int i = 0; i < productIds.Length; i++)
        {
            result[i] = new Product(new ProductDefinition(productIds[i]), new ProductMetadata(string.Empty, string.Empty, 0m), null, null);
            if (productIds[i] != null)
            {
                products[productIds[i]] = result[i];
            }
        }

        if (onInitialized != null)
        {
            onInitialized(result);
        }
    }

    public void BuyProductID(string productId, Action<Product> onSuccess, Action<string> onFail)
    {
        Product known;
        if (productId == null || !products.TryGetValue(productId, out known))
        {
            if (onFail != null)
            {
                onFail("Product " + productId + " is not available");
            }
            return;
        }
        if (!ApproveNextPurchaseForTest)
        {
            if (onFail != null)
            {
                onFail("Purchase of " + productId + " was not paid");
            }
            return;
        }

        ApproveNextPurchaseForTest = false;
        purchases++;
        string transactionId = "T" + purchases.ToString("D6");
        JObject receipt = new JObject();
        receipt["Store"] = "StandIn";
        receipt["TransactionID"] = transactionId;
        receipt["Payload"] = productId;
        Product bought = new Product(known.definition, known.metadata, receipt.ToString(Newtonsoft.Json.Formatting.None), transactionId);
        if (onSuccess != null)
        {
            onSuccess(bought);
        }
    }
}
