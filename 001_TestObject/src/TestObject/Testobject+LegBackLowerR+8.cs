/*
 * Defines the right lower back leg's keyframe types, all holding int values with string curves,
 * and a container with one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate230
    {
        public int time { get; set; }
        /// <summary>
        /// The angle is an int, so a fractional angle such as 12.5 cannot be stored here without
        /// loss.
        /// </summary>
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate231
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale230
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegBackLowerR25
    {
        public List<Rotate230> rotate { get; set; }
        public List<Translate231> translate { get; set; }
        public List<Scale230> scale { get; set; }
    }
}
