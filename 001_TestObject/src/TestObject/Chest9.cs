using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Keyframe lists of bone chest in idle_critical_2; each may be null.
    /// Reuses the keyframe types of Chest8, the same bone in idle_critical.
    /// </summary>
    public class Chest9
    {
        public List<Rotate211> rotate { get; set; }
        public List<Translate212> translate { get; set; }
        public List<Scale211> scale { get; set; }
    }
}
