using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone ear in idle_critical_2; each may be null.
    /// Reuses the keyframe types of Ear18, the same bone in idle_critical.
    /// </summary>
    public class Ear20
    {
        public List<Rotate224> rotate { get; set; }
        public List<Translate225> translate { get; set; }
        public List<Scale224> scale { get; set; }
    }
}
