using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone jaw in idle_critical_2; each may be null.
    /// Reuses the keyframe types of Jaw18, the same bone in idle_critical.
    /// </summary>
    public class Jaw20
    {
        public List<Rotate213> rotate { get; set; }
        public List<Translate214> translate { get; set; }
        public List<Scale213> scale { get; set; }
    }
}
