using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone tail_2 in idle_critical_2; each may be null.
    /// Reuses the keyframe types of Tail212, the same bone in idle_critical.
    /// </summary>
    public class Tail213
    {
        public List<Rotate221> rotate { get; set; }
        public List<Translate222> translate { get; set; }
        public List<Scale221> scale { get; set; }
    }
}
