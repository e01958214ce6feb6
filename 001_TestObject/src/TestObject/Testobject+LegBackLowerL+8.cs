/*
 * Defines the left lower back leg's keyframe types, all with int values and string curves, and a
 * container with one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate226
    {
        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate227
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale226
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegBackLowerL18
    {
        /// <summary>
        /// A missing list stays null rather than empty, so iterate only after a null check.
        /// </summary>
        public List<Rotate226> rotate { get; set; }
        public List<Translate227> translate { get; set; }
        public List<Scale226> scale { get; set; }
    }
}
