using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone leg_back_upper_l in idle_critical_2; each may be null.
    /// Reuses the keyframe types of LegBackUpperL8, the same bone in idle_critical.
    /// </summary>
    public class LegBackUpperL9
    {
        public List<Rotate225> rotate { get; set; }
        public List<Translate226> translate { get; set; }
        public List<Scale225> scale { get; set; }
    }
}
