/*
 * Defines the second tail segment's keyframe types, all int-valued with string curves, and a
 * container with one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate221
    {
        public int time { get; set; }
        /// <summary>
        /// Unlike Rotate220 for the first segment, this angle is an int, so 2.5 cannot be stored.
        /// </summary>
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate222
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale221
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Tail212
    {
        public List<Rotate221> rotate { get; set; }
        public List<Translate222> translate { get; set; }
        public List<Scale221> scale { get; set; }
    }
}
