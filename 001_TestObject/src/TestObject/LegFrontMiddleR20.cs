using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone leg_front_middle_r in idle_critical_2; each may be null.
    /// Reuses the keyframe types of LegFrontMiddleR18, the same bone in idle_critical.
    /// </summary>
    public class LegFrontMiddleR20
    {
        public List<Rotate219> rotate { get; set; }
        public List<Translate220> translate { get; set; }
        public List<Scale219> scale { get; set; }
    }
}
