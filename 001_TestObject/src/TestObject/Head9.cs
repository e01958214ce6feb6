using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone head in idle_critical_2; each may be null.
    /// Reuses the keyframe types of Head8, the same bone in idle_critical.
    /// </summary>
    public class Head9
    {
        public List<Rotate212> rotate { get; set; }
        public List<Translate213> translate { get; set; }
        public List<Scale212> scale { get; set; }
    }
}
