using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone leg_front_lower_r in idle_critical_2; each may be null.
    /// Reuses the keyframe types of LegFrontLowerR25, the same bone in idle_critical.
    /// </summary>
    public class LegFrontLowerR28
    {
        public List<Rotate217> rotate { get; set; }
        public List<Translate218> translate { get; set; }
        public List<Scale217> scale { get; set; }
    }
}
