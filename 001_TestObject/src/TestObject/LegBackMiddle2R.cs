/*
 * Bone timelines for rotate, translate and scale; translate and scale store whole-number x and y.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegBackMiddle2R
    {
        public List<Rotate24> rotate { get; set; }
        public List<Translate24> translate { get; set; }
        public List<Scale24> scale { get; set; }
    }
}
