// Stand-in for the SmartFox client's event types (Sfs2X.Core: BaseEvent, SFSEvent, EventListenerDelegate;
// the vendor client is not rebuilt). See SmartFox.cs for which Params each event carries.
using System.Collections.Generic;

namespace Sfs2X.Core
{
    public delegate void EventListenerDelegate(BaseEvent evt);

    /// <summary>
    /// An event of the client: its type (one of the SFSEvent names) and its named values.
    /// </summary>
    public class BaseEvent
    {
        internal BaseEvent(string type, IDictionary<string, object> parameters)
        {
            Type = type;
            Params = parameters ?? new Dictionary<string, object>();
        }

        public string Type { get; }

        public IDictionary<string, object> Params { get; }
    }

    /// <summary>
    /// Names of the events the client delivers.
    /// </summary>
    public static class SFSEvent
    {
        public const string CONNECTION = "connection";
        public const string CONNECTION_LOST = "connectionLost";
        public const string LOGIN = "login";
        public const string LOGIN_ERROR = "loginError";
        public const string EXTENSION_RESPONSE = "extensionResponse";
    }
}
