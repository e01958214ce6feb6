/*
 * Defines the chest's keyframe records and a container that holds one list each for rotate,
 * translate and scale.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate211
    {
        public int time { get; set; }
        public double angle { get; set; }
        /// <summary>
        /// Curve here is a list of doubles, unlike the string curve in Scale211, so code reading
        /// both must handle each type separately.
        /// </summary>
        public List<double> curve { get; set; }
    }

    public class Translate212
    {
        public int time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public List<double> curve { get; set; }
    }

    public class Scale211
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Chest8
    {
        public List<Rotate211> rotate { get; set; }
        public List<Translate212> translate { get; set; }
        public List<Scale211> scale { get; set; }
    }
}
