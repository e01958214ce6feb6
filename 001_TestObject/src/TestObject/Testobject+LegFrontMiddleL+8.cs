/*
 * Defines the left middle front leg's keyframe types and a container with one list each for
 * rotate, translate and scale.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate216
    {
        public int time { get; set; }
        /// <summary>
        /// The angle is a double, but translation and scale stay whole-number ints, so an x of 1.5
        /// will not fit.
        /// </summary>
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate217
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale216
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontMiddleL18
    {
        public List<Rotate216> rotate { get; set; }
        public List<Translate217> translate { get; set; }
        public List<Scale216> scale { get; set; }
    }
}
