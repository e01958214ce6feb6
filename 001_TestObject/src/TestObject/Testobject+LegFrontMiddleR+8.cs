/*
 * Defines the right middle front leg's keyframe types and a container with one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate219
    {
        public int time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate220
    {
        public int time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        /// <summary>
        /// Translation here uses double x and y and a list-of-doubles curve, unlike the string
        /// curves on rotation and scale in this set.
        /// </summary>
        public List<double> curve { get; set; }
    }

    public class Scale219
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontMiddleR18
    {
        public List<Rotate219> rotate { get; set; }
        public List<Translate220> translate { get; set; }
        public List<Scale219> scale { get; set; }
    }
}
