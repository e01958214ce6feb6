using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone leg_front_lower_l in idle_critical_2; each may be null.
    /// Reuses the keyframe types of LegFrontLowerL25, the same bone in idle_critical.
    /// </summary>
    public class LegFrontLowerL28
    {
        public List<Rotate214> rotate { get; set; }
        public List<Translate215> translate { get; set; }
        public List<Scale214> scale { get; set; }
    }
}
