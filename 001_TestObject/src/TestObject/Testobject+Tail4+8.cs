/*
 * Defines the fourth tail segment's keyframe types, all int-valued with string curves, and a
 * container with one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate223
    {
        /// <summary>
        /// Time is an int as well, so a keyframe time such as 0.25 cannot be represented.
        /// </summary>
        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate224
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale223
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Tail410
    {
        public List<Rotate223> rotate { get; set; }
        public List<Translate224> translate { get; set; }
        public List<Scale223> scale { get; set; }
    }
}
