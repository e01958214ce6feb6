/*
 * Defines the right lower front leg's keyframe types, all holding ints and string curves, and a
 * container with one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate217
    {
        public int time { get; set; }
        /// <summary>
        /// An int angle cannot keep a fractional value such as 3.5, unlike the double angles used
        /// for other legs.
        /// </summary>
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate218
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale217
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontLowerR25
    {
        public List<Rotate217> rotate { get; set; }
        public List<Translate218> translate { get; set; }
        public List<Scale217> scale { get; set; }
    }
}
