/*
 * Defines keyframe types for this back leg segment and a container holding one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate228
    {
        public int time { get; set; }
        /// <summary>
        /// The angle is a double, but translation and scale use ints, so an offset such as 0.5
        /// cannot be held here.
        /// </summary>
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate229
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale228
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegBackMiddle2L8
    {
        public List<Rotate228> rotate { get; set; }
        public List<Translate229> translate { get; set; }
        public List<Scale228> scale { get; set; }
    }
}
