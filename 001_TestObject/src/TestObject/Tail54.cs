using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone tail in idle_critical_2; each may be null.
    /// Reuses the keyframe types of Tail50, the same bone in idle_critical.
    /// </summary>
    public class Tail54
    {
        public List<Rotate220> rotate { get; set; }
        public List<Translate221> translate { get; set; }
        public List<Scale220> scale { get; set; }
    }
}
