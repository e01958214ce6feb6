/*
 * Defines the neck fluff's keyframe types, all int-valued with string curves, and a container with
 * one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate233
    {
        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate234
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale233
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class NeckFluff8
    {
        /// <summary>
        /// Each list is null until assigned, so an absent transform must be handled before
        /// iterating.
        /// </summary>
        public List<Rotate233> rotate { get; set; }
        public List<Translate234> translate { get; set; }
        public List<Scale233> scale { get; set; }
    }
}
