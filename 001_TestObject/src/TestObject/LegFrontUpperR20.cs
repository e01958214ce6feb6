using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone leg_front_upper_r in idle_critical_2; each may be null.
    /// Reuses the keyframe types of LegFrontUpperR18, the same bone in idle_critical.
    /// </summary>
    public class LegFrontUpperR20
    {
        public List<Rotate218> rotate { get; set; }
        public List<Translate219> translate { get; set; }
        public List<Scale218> scale { get; set; }
    }
}
