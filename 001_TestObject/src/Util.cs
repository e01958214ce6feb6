/*
 * Static helpers: an MD5 hex digest that derives a guest account id from the device identifier,
 * and a formatter that turns literal backslash-n sequences into line breaks before string.Format
 * runs.
 */
using System;
using System.Text;
using System.Security.Cryptography;

public class Util
{
    /// <summary>
    /// Hashes the UTF-8 bytes and writes each of the 16 hash bytes as two lowercase hex digits,
    /// which gives 32 characters.
    /// </summary>
    private static string Md5Sum(string strToEncrypt)
    {
        UTF8Encoding ue = new UTF8Encoding();
        byte[] bytes = ue.GetBytes(strToEncrypt);

        // hash bytes
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        byte[] hashBytes = md5.ComputeHash(bytes);

        // Convert the hashed bytes to a string (base 16)
        string hashString = "";

        for (int i = 0; i < hashBytes.Length; i++)
        {
            hashString += Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
        }

        return hashString.PadLeft(32, '0');
    }

    /// <summary>
    /// Keeps the first 29 upper-cased hex characters and appends the three-character suffix, so the
    /// id is 32 characters long.
    /// </summary>
    public static string GenerateGuestUniqueID()
    {
        string token = UnityEngine.SystemInfo.deviceUniqueIdentifier;
        string md5 = Md5Sum(token).ToUpper();

        md5 = md5.Substring(0, 32 - 3);
        md5 += "-GA"; //as in Guest Account
        return md5;
    }

    /// <summary>
    /// Text such as "A\nB", written with a literal backslash, becomes two lines before the
    /// placeholders are filled.
    /// </summary>
    public static string GetFormattedString(string strFormat, params object[] values)
    {
        strFormat = strFormat.Replace("\\n", Environment.NewLine);
        return string.Format(strFormat, values);
    }
}
