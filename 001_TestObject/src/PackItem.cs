/*
 * Keeps two static, shared lists of pack codes.
 */
using System.Collections.Generic;

public class PackItem
{
    /// <summary>
    /// PACK07 to PACK10 are in this list, and every other listed code is in OtherPack.
    /// </summary>
    public static List<string> DiamondPack = new List<string>()
    {
        "PACK07",
        "PACK08",
        "PACK09",
        "PACK10"
    };

    /// <summary>
    /// These lists are public and mutable, so a change made by any caller is seen by all other
    /// callers.
    /// </summary>
    public static List<string> OtherPack = new List<string>()
    {
        "PACK01", "PACK02", "PACK03", "PACK04", "PACK05", "PACK06",
        "PACK11", "PACK12", "PACK13", "PACK14",
    };
}
