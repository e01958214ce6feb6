/*
 * Receives store callbacks for the initialized products and for each purchase's success or failure
 * text.
 */
using UnityEngine.Purchasing;

public interface IPurchaseListener
{
    void OnInitialized(Product[] products);
    void OnPurchaseSuccess(Product product);
    void OnPurchaseFailed(string error);
}
