/*
 * Defines the root's keyframe types, all with int values and string curves, and a container with
 * one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate209
    {
        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate210
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale209
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Root8
    {
        /// <summary>
        /// An unassigned list stays null, and it is distinct from an empty one.
        /// </summary>
        public List<Rotate209> rotate { get; set; }
        public List<Translate210> translate { get; set; }
        public List<Scale209> scale { get; set; }
    }

}
