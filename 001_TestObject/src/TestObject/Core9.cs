using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone core in idle_critical_2; each may be null.
    /// Reuses the keyframe types of Core8, the same bone in idle_critical.
    /// </summary>
    public class Core9
    {
        public List<Rotate210> rotate { get; set; }
        public List<Translate211> translate { get; set; }
        public List<Scale210> scale { get; set; }
    }
}
