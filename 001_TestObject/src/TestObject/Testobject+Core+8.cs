/*
 * Defines the core's rotate, translate and scale keyframe types and a container listing each of
 * them.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Rotate210
    {
        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate211
    {
        public int time { get; set; }
        /// <summary>
        /// x is an int while y is a double, so a fractional horizontal offset such as 2.5 cannot be
        /// held but a fractional vertical one can.
        /// </summary>
        public int x { get; set; }
        public double y { get; set; }
        public List<double> curve { get; set; }
    }

    public class Scale210
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Core8
    {
        public List<Rotate210> rotate { get; set; }
        public List<Translate211> translate { get; set; }
        public List<Scale210> scale { get; set; }
    }
}
