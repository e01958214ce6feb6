/*
 * Defines keyframe types for this back leg segment and a container with one list each for rotate,
 * translate and scale.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate232
    {
        public int time { get; set; }
        /// <summary>
        /// Rotation alone takes fractional values; every other number in these records is an int.
        /// </summary>
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate233
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale232
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegBackMiddle2R8
    {
        public List<Rotate232> rotate { get; set; }
        public List<Translate233> translate { get; set; }
        public List<Scale232> scale { get; set; }
    }
}
