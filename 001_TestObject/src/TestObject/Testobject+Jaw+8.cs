/*
 * Defines the jaw's keyframe types and a container with one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate213
    {
        public int time { get; set; }
        public double angle { get; set; }
        /// <summary>
        /// Rotation keeps a double angle and a list-of-doubles curve, while the translate and scale
        /// records use ints and string curves.
        /// </summary>
        public List<double> curve { get; set; }
    }

    public class Translate214
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale213
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Jaw18
    {
        public List<Rotate213> rotate { get; set; }
        public List<Translate214> translate { get; set; }
        public List<Scale213> scale { get; set; }
    }
}
