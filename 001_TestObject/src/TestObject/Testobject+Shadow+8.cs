/*
 * Defines the shadow's keyframe types, all with int values and string curves, and a container with
 * one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate234
    {
        public int time { get; set; }
        /// <summary>
        /// The int angle means a fractional value such as 0.5 cannot be held.
        /// </summary>
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate235
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale234
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Shadow8
    {
        public List<Rotate234> rotate { get; set; }
        public List<Translate235> translate { get; set; }
        public List<Scale234> scale { get; set; }
    }
}
