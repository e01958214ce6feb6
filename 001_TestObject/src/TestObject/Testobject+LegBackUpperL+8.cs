/*
 * Defines the left upper back leg's keyframe types and a container with one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate225
    {
        public int time { get; set; }
        public double angle { get; set; }
        /// <summary>
        /// The curve here is a list of doubles, while the translate and scale records below keep a
        /// string curve, so readers must handle both forms.
        /// </summary>
        public List<double> curve { get; set; }
    }

    public class Translate226
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale225
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegBackUpperL8
    {
        public List<Rotate225> rotate { get; set; }
        public List<Translate226> translate { get; set; }
        public List<Scale225> scale { get; set; }
    }
}
