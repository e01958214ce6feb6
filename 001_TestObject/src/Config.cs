/*
 * Holds the store product ids, service keys and global flags used by the purchase and analytics
 * code, plus the catalog of 17 purchasable items. An item is found in two steps: an internal code
 * is mapped through ItemSKUs to a store product id, and that id is then matched against the
 * productId of each entry in IAPItems. Several statics are mutable and shared by all callers,
 * including the item array, which IAPHandler updates with localized prices.
 */
using System.Collections.Generic;
using PRIRONOR.ThirdParty;
using UnityEngine;

public class Config
{
    /// <summary>
    /// A const is compiled into every assembly that references it, so changing it requires
    /// rebuilding those callers.
    /// </summary>
    public const string IAPServerVerificationAPIKey = "YOUR_IAP_VERIFICATION_API_KEY";
    #region product name
    public const string pack_momon_1 = "pack_momon_1";
    public const string pack_momon_2 = "pack_momon_2";
    public const string pack_momon_3 = "pack_momon_3";
    public const string pack_momon_4 = "pack_momon_4";
    public const string pack_momon_5 = "pack_momon_5";
    public const string pack_momon_6 = "pack_momon_6";
    public const string pack_momon_7 = "pack_momon_7";

    public const string diamond_momon_1 = "diamond_momon_1";
    public const string diamond_momon_2 = "diamond_momon_2";
    public const string diamond_momon_3 = "diamond_momon_3";
    public const string diamond_momon_4 = "diamond_momon_4";

    /// <summary>
    /// The value (pr_pack_momon_N) is what stores and lookups compare; the constant name is only a
    /// handle.
    /// </summary>
    public const string pr_momon_pack_1 = "pr_pack_momon_1";
    public const string pr_momon_pack_2 = "pr_pack_momon_2";
    public const string pr_momon_pack_3 = "pr_pack_momon_3";
    public const string pr_momon_pack_4 = "pr_pack_momon_4";
    public const string pr_momon_pack_5 = "pr_pack_momon_5";
    public const string pr_momon_pack_6 = "pr_pack_momon_6";
    #endregion


    public const string packageName = "com.mt.momon";
    public const string GAME_TITLE = "Momon: Mobile Monster";

    public const string iosAppId = "YOUR_IOS_APP_ID";
    public const string AppslfyerKey = "YOUR_APPSFLYER_DEV_KEY";

    public const string hKey = "YOUR_H_KEY";
    /// <summary>
    /// Mutable static flag, shared process-wide and starting false.
    /// </summary>
    public static bool isModAPK = false;

    public const string IAP_DAILY_GEM_1_PACK = "MONTH1";
    public const int RECONECT_SECOND = 120;
    /// <summary>
    /// Shared, mutable login state that starts at NoLogin.
    /// </summary>
    public static GuestStatus GUEST_STATUS = GuestStatus.NoLogin;
    /// <summary>
    /// Order matters: IAPHandler.OnInitialized writes localized prices by index, so the store's
    /// product list must follow this same order.
    /// </summary>
    private static IAPItem[] _iapItems = 
    {
        new IAPItem("Buy" , "Earth Soul Gem 25x, Earth Evo Stone 25x, Earth Orb 25x" , "Earth Evolution Pack" , pack_momon_1),
        new IAPItem("Buy" , "Wind Soul Gem 25x, Wind Evo Stone 25x, Wind Orb 25x" , "Wind Evolution Pack" , pack_momon_2),
        new IAPItem("Buy" , "Plant Soul Gem 25x, Plant Evo Stone 25x, Plant Orb 25x" , "Plant Evolution Pack" , pack_momon_3),
        new IAPItem("Buy" , "Water Soul Gem 25x, Water Evo Stone 25x, Water Orb 25x" , "Water Evolution Pack" , pack_momon_4),
        new IAPItem("Buy" , "Fire Soul Gem 25x, Fire Evo Stone 25x, Fire Orb 25x" , "Fire Evolution Pack" , pack_momon_5),
        new IAPItem("Buy" , "Metal Soul Gem 25x, Metal Evo Stone 25x, Metal Orb 25x" , "Metal Evolution Pack" , pack_momon_6),
        new IAPItem("Buy" , "Get 250 Diamonds directly and 25 Diamonds daily" , "Monthly Pack" , pack_momon_7),
        new IAPItem("Buy" , "70 Diamonds + 70 Diamonds bonus" , "Diamonds Pack I" , diamond_momon_1),
        new IAPItem("Buy" , "150 Diamonds + 150 Diamonds bonus" , "Diamonds Pack II" , diamond_momon_2),
        new IAPItem("Buy" , "500 Diamonds + 500 Diamonds bonus" , "Diamonds Pack III" , diamond_momon_3),
        new IAPItem("Buy" , "1000 Diamonds + 1000 Diamons bonus" , "Diamonds Pack VI" , diamond_momon_4),
		new IAPItem("Buy" , "Earth Soul Gem 25x, Earth Evo Stone 25x, Earth Orb 25x, Monster Card Rank A x20, Golden Key x5" , "Rank B Earth Growth Pack" , pr_momon_pack_1),
		new IAPItem("Buy" , "Wind Soul Gem 25x, Wind Evo Stone 25x, Wind Orb 25x, Monster Card Rank A x20, Golden Key x5" , "Rank B Wind Growth Pack" , pr_momon_pack_2),
		new IAPItem("Buy" , "Plant Soul Gem 25x, Plant Evo Stone 25x, Plant Orb 25x, Monster Card Rank A x20, Golden Key x50, Golden Key x5" , "Rank B Plant Growth Pack" , pr_momon_pack_3),
		new IAPItem("Buy" , "Water Soul Gem 25x, Water Evo Stone 25x, Water Orb 25x, Monster Card Rank A x20, Golden Key x5" , "Rank B Water Growth Pack" , pr_momon_pack_4),
		new IAPItem("Buy" , "Fire Soul Gem 25x, Fire Evo Stone 25x, Fire Orb 25x, Monster Card Rank A x20, Golden Key x5" , "Rank B Fire Growth Pack" , pr_momon_pack_5),
		new IAPItem("Buy" , "Metal Soul Gem 25x, Metal Evo Stone 25x, Metal Orb 25x, Monster Card Rank A x20, Golden Key x5" , "Rank B Metal Growth Pack" , pr_momon_pack_6),
    };



    /// <summary>
    /// Maps internal codes to product ids; for example, MONTH1 resolves to pack_momon_7, the
    /// seventh catalog item.
    /// </summary>
    private static Dictionary<string, string> _itemSKUs = new Dictionary<string, string>()
    {
        { "PACK01" , pack_momon_1 },
        { "PACK02" , pack_momon_2 },
        { "PACK03" , pack_momon_3 },
        { "PACK04" , pack_momon_4 },
        { "PACK05" , pack_momon_5 },
        { "PACK06" , pack_momon_6 },
        { IAP_DAILY_GEM_1_PACK , pack_momon_7 },
        { "PACK07" , diamond_momon_1 },
        { "PACK08" , diamond_momon_2 },
        { "PACK09" , diamond_momon_3 },
        { "PACK10" , diamond_momon_4 },
        { "OFFER1" , pr_momon_pack_1 },
        { "OFFER2" , pr_momon_pack_2 },
        { "OFFER3" , pr_momon_pack_3 },
        { "OFFER4" , pr_momon_pack_4 },
        { "OFFER5" , pr_momon_pack_5 },
        { "OFFER6" , pr_momon_pack_6 }
    };

    /// <summary>
    /// The setter replaces the whole array, but IAPHandler keeps the reference it copied at
    /// initialization.
    /// </summary>
    public static IAPItem[] IAPItems {
        get {
            return _iapItems;
        }
        set {
            _iapItems = value;
        }
    }

    /// <summary>
    /// Returns the live dictionary, so changes made by callers affect every later lookup.
    /// </summary>
    public static Dictionary<string, string> ItemSKUs {
        get {
            return _itemSKUs;
        }
    }

    public static bool isUnityAdsEnabled = true;
    public static bool isAdsDebug = false;

    /// <summary>
    /// Example: "PACK07" maps to "diamond_momon_1", and the scan returns the eighth entry,
    /// "Diamonds Pack I".
    /// </summary>
    public static IAPItem GetIAPItemWithID(string itemID)
    {
        // The dictionary indexer throws KeyNotFoundException for an unknown code and
        // ArgumentNullException for null.
        string ID = Config.ItemSKUs[itemID];

        for (int i = 0, count = Config.IAPItems.Length; i < count; i++)
        {
            if (Config.IAPItems[i].productId == ID)
                return Config.IAPItems[i];
        }

        // Reached when the mapped product id has no entry in the current IAPItems array.
        return null;
    }

}
