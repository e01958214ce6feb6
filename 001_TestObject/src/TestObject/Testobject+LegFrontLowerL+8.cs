/*
 * Defines the left lower front leg's keyframe types, all with int values and string curves, and a
 * container with one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate214
    {
        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate215
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale214
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontLowerL25
    {
        /// <summary>
        /// Each list stays null until it is assigned, so check for null before counting or
        /// iterating.
        /// </summary>
        public List<Rotate214> rotate { get; set; }
        public List<Translate215> translate { get; set; }
        public List<Scale214> scale { get; set; }
    }
}
