using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone tail_4 in idle_critical_2; each may be null.
    /// Reuses the keyframe types of Tail410, the same bone in idle_critical.
    /// </summary>
    public class Tail411
    {
        public List<Rotate223> rotate { get; set; }
        public List<Translate224> translate { get; set; }
        public List<Scale223> scale { get; set; }
    }
}
