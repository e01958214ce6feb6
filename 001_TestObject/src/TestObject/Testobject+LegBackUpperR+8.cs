/*
 * Defines the right upper back leg's keyframe types and a container with one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate229
    {
        public int time { get; set; }
        public double angle { get; set; }
        /// <summary>
        /// The rotation curve is a list of doubles and the angle a double, while translation and
        /// scale hold ints with string curves.
        /// </summary>
        public List<double> curve { get; set; }
    }

    public class Translate230
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale229
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegBackUpperR18
    {
        public List<Rotate229> rotate { get; set; }
        public List<Translate230> translate { get; set; }
        public List<Scale229> scale { get; set; }
    }
}
