using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone leg_front_middle_l in idle_critical_2; each may be null.
    /// Reuses the keyframe types of LegFrontMiddleL18, the same bone in idle_critical.
    /// </summary>
    public class LegFrontMiddleL20
    {
        public List<Rotate216> rotate { get; set; }
        public List<Translate217> translate { get; set; }
        public List<Scale216> scale { get; set; }
    }
}
