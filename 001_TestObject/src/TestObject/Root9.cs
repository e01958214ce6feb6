using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone root in idle_critical_2; each may be null.
    /// Reuses the keyframe types of Root8, the same bone in idle_critical.
    /// </summary>
    public class Root9
    {
        public List<Rotate209> rotate { get; set; }
        public List<Translate210> translate { get; set; }
        public List<Scale209> scale { get; set; }
    }
}
