/*
 * Defines keyframe types for this back leg segment and a container with one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate231
    {
        public int time { get; set; }
        /// <summary>
        /// The angle accepts fractions such as 7.5, while the x and y values below accept only
        /// whole numbers.
        /// </summary>
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate232
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale231
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegBackMiddle1R8
    {
        public List<Rotate231> rotate { get; set; }
        public List<Translate232> translate { get; set; }
        public List<Scale231> scale { get; set; }
    }
}
