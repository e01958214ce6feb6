/// <summary>
/// Holds shared string keys and numeric ids used across the program. Because they are const, each
/// value is copied into the code that reads it at compile time, so a change takes effect only where
/// that code is rebuilt.
/// </summary>
public class Constant
{
    public const string SAVED_TOKEN_KEY = "Saved_Token";
    public const string SAVED_UNIQUE_ID_KEY = "Unique ID";
    public const string TEMP_SAVED_TOKEN = "Temp Saved Token";
    public const string TEMP_UNIQUE_ID = "Temp Unique ID";
    public const string NEW_INSTALL_CHECK = "nic";
    public const string GUEST_STATUS_KEY = "gsk";
    public const string ONESIGNAL_ID_KEY = "OneSignalId";
    public const string HASH_KEY = "ill_apk";
    public const string ILLEGAL_APK_KEY_SENT = "ill_apk_s";
    public const string LANG_KEY = "gpl";
    public const string PLATFORM_API_KEY = "YOUR_PLATFORM_API_KEY";
    public const string IAP_BUYER = "iab";

    public const int localNotifID = 1;

    public const int serverProd = 16;
    public const int serverStag = 999;

}
