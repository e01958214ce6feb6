/*
 * Defines the first tail segment's keyframe types and a container with one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate220
    {
        public int time { get; set; }
        public double angle { get; set; }
        /// <summary>
        /// Rotation uses a double angle and a list-of-doubles curve, translation uses doubles with
        /// a string curve, and scale keeps ints.
        /// </summary>
        public List<double> curve { get; set; }
    }

    public class Translate221
    {
        public int time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale220
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Tail50
    {
        public List<Rotate220> rotate { get; set; }
        public List<Translate221> translate { get; set; }
        public List<Scale220> scale { get; set; }
    }
}
