using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone tail_3 in idle_critical_2; each may be null.
    /// Reuses the keyframe types of Tail311, the same bone in idle_critical.
    /// </summary>
    public class Tail312
    {
        public List<Rotate222> rotate { get; set; }
        public List<Translate223> translate { get; set; }
        public List<Scale222> scale { get; set; }
    }
}
