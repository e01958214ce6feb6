using System;

/// <summary>
/// One store product of the catalogue in Config. price and description start as placeholders and
/// are replaced by the store's localized values once the store has initialized.
/// </summary>
[Serializable]
public class IAPItem
{
    public string productId;
    public string productTitle;
    public string description;
    public string price;

    public IAPItem(string price, string description, string productTitle, string productId)
    {
        this.price = price;
        this.description = description;
        this.productTitle = productTitle;
        this.productId = productId;
    }
}
