/*
 * Defines keyframe types for this back leg segment and a container holding one list each for
 * rotate, translate and scale.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate227
    {
        public int time { get; set; }
        /// <summary>
        /// Only the angle is a double; the translate and scale values here are whole-number ints.
        /// </summary>
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate228
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale227
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegBackMiddle1L8
    {
        public List<Rotate227> rotate { get; set; }
        public List<Translate228> translate { get; set; }
        public List<Scale227> scale { get; set; }
    }
}
