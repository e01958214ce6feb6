/*
 * Defines the ear's keyframe types, where every value is an int and every curve a string, plus a
 * container with one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate224
    {
        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate225
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale224
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Ear18
    {
        /// <summary>
        /// Each list is null until assigned, and an empty list and a null one are distinct states.
        /// </summary>
        public List<Rotate224> rotate { get; set; }
        public List<Translate225> translate { get; set; }
        public List<Scale224> scale { get; set; }
    }
}
