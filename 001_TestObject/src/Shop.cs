/// <summary>
/// index in shop indexed array to fetch the shop data for the current event
/// </summary>
public static class ShopIndex
{
    // in the backend, standard/campaign tab will always on the 0th index
    public const int REGULAR = 0;

    // the last poition or depends on how many currently opened shop on that tab
    public const int PACK = 2;

    // shop use diamond to buy stuff, the rules are as follows
    /*
         0 index for standard/campaign diamond coins
         1 index for event diamond coins, what else
         0 index will save the payment number while 1 not
         because standard/campaign will store the payment
         while the event wont
     */
    public const int DIAMOND = 3;

    // the position of shop that have item to selll
    public const int SELL = 1;

    // if the player purchase an item, they would need coins
    public const int COIN = 4;
}

/// <summary>
/// ShopType values are not ShopIndex positions. SHOP_PACK is 4, while the pack index is 2.
/// </summary>
public static class ShopType
{
    public const int SHOP_STANDARD = 1;
    public const int SHOP_EVENT = 2;
    public const int SHOP_LIMITED = 3;
    public const int SHOP_PACK = 4;
    public const int SHOP_SELL = 5;
}

/// <summary>
/// Every transaction must be based on the main section for both sell or buy request
/// </summary>
public static class TransactionRules
{
    /// <summary>
    /// This is the general quantity cap for a buy or sell transaction.
    /// </summary>
    public const int MAX_QUANTITY_ITEM = 9999;
    /// <summary>
    /// Selling has its own lower cap of 99, separate from the 9999 limit.
    /// </summary>
    public const int MAX_SELL_ITEM = 99;
}
