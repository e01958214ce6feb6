// Stand-in for the AppsFlyer Unity SDK's AppsFlyer class (an attribution service, not rebuilt): holds the
// keys it is given and the events tracked; nothing is sent.
using System.Collections.Generic;

public static class AppsFlyer
{
    private static string devKey;
    private static string appId;
    private static readonly List<KeyValuePair<string, Dictionary<string, string>>> events = new List<KeyValuePair<string, Dictionary<string, string>>>();

    public static void setAppID(string appID)
    {
        appId = appID;
    }

    public static void init(string key)
    {
        devKey = key;
    }

    public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
    {
        events.Add(new KeyValuePair<string, Dictionary<string, string>>(eventName, new Dictionary<string, string>(eventValues ?? new Dictionary<string, string>())));
    }
}
