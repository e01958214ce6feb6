// Stand-in for the analytics SDK behind the maker's facade PRIRONOR.ThirdParty.ThirdParty (no
// analytics backend exists here): each event is kept, in the order sent, as its name and JSON
// payload in Events, which a test or the host can read.
using System.Collections.Generic;

namespace ThirdPartyServices
{
    public static class AnalyticsService
    {
        /// <summary>
        /// Every event sent since the program started, oldest first.
        /// </summary>
        public static readonly List<AnalyticsEvent> Events = new List<AnalyticsEvent>();

        public static void Send(string eventName, string payload)
        {
            Events.Add(new AnalyticsEvent(eventName, payload));
        }
    }

    /// <summary>
    /// One sent event: its name and the JSON payload exactly as given.
    /// </summary>
    public class AnalyticsEvent
    {
        public readonly string Name;
        public readonly string Payload;

        public AnalyticsEvent(string name, string payload)
        {
            Name = name;
            Payload = payload;
        }
    }
}
