/*
 * Bone timelines for rotate, translate and scale; translate and scale store whole-number x and y.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegBackMiddle1R
    {
        public List<Rotate23> rotate { get; set; }
        public List<Translate23> translate { get; set; }
        public List<Scale23> scale { get; set; }
    }
}
