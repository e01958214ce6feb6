using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone leg_back_lower_l in idle_critical_2; each may be null.
    /// Reuses the keyframe types of LegBackLowerL18, the same bone in idle_critical.
    /// </summary>
    public class LegBackLowerL20
    {
        public List<Rotate226> rotate { get; set; }
        public List<Translate227> translate { get; set; }
        public List<Scale226> scale { get; set; }
    }
}
