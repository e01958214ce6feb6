using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone leg_front_upper_l in idle_critical_2; each may be null.
    /// Reuses the keyframe types of LegFrontUpperL18, the same bone in idle_critical.
    /// </summary>
    public class LegFrontUpperL20
    {
        public List<Rotate215> rotate { get; set; }
        public List<Translate216> translate { get; set; }
        public List<Scale215> scale { get; set; }
    }
}
