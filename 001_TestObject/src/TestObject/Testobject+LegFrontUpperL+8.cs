/*
 * Defines the left upper front leg's keyframe types and a container with one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate215
    {
        public int time { get; set; }
        /// <summary>
        /// Only the angle allows fractions; the translate and scale x and y values are ints.
        /// </summary>
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate216
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale215
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontUpperL18
    {
        public List<Rotate215> rotate { get; set; }
        public List<Translate216> translate { get; set; }
        public List<Scale215> scale { get; set; }
    }
}
