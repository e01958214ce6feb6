/*
 * Defines the right upper front leg's keyframe types and a container with one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate218
    {
        public int time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate219
    {
        public int time { get; set; }
        /// <summary>
        /// Translation takes doubles here, while the left-side counterpart Translate216 uses ints,
        /// so the two sides cannot share a type.
        /// </summary>
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale218
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontUpperR18
    {
        public List<Rotate218> rotate { get; set; }
        public List<Translate219> translate { get; set; }
        public List<Scale218> scale { get; set; }
    }
}
