// Stand-in for the publisher's string encoding MTPlatformEnc (a platform SDK, not rebuilt), used for
// stored purchase receipts: Encrypt gives base64 of the UTF-8 bytes XORed with a fixed key; Decrypt
// undoes it, so Decrypt(Encrypt(s)) == s.
using System;
using System.Text;

public static class MTPlatformEnc
{
    private static readonly byte[] Key = Encoding.ASCII.GetBytes("mtp-enc");

    public static string Encrypt(string text)
    {
        if (text == null)
        {
            throw new ArgumentNullException(nameof(text));
        }
        return Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(text)));
    }

    /// <summary>
    /// Throws FormatException for text that is not base64.
    /// </summary>
    public static string Decrypt(string text)
    {
        if (text == null)
        {
            throw new ArgumentNullException(nameof(text));
        }
        return Encoding.UTF8.GetString(Xor(Convert.FromBase64String(text)));
    }

    private static byte[] Xor(byte[] bytes)
    {
        for (int i = 0; i < bytes.Length; i++)
        {
            bytes[i] ^= Key[i % Key.Length];
        }
        return bytes;
    }
}
