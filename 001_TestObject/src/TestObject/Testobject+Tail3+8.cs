/*
 * Defines the third tail segment's keyframe types, all int-valued with string curves, and a
 * container with one list per transform.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate222
    {
        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate223
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale222
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Tail311
    {
        /// <summary>
        /// Each list is null until assigned, so check for null before reading any of these lists.
        /// </summary>
        public List<Rotate222> rotate { get; set; }
        public List<Translate223> translate { get; set; }
        public List<Scale222> scale { get; set; }
    }
}
