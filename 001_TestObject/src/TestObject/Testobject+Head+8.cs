/*
 * Defines the head's keyframe types and a container with one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate212
    {
        public int time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate213
    {
        public int time { get; set; }
        /// <summary>
        /// Translation and rotation use doubles, while scale stays int, so a scale value of 1.5
        /// would not fit in Scale212.
        /// </summary>
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale212
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Head8
    {
        public List<Rotate212> rotate { get; set; }
        public List<Translate213> translate { get; set; }
        public List<Scale212> scale { get; set; }
    }
}
