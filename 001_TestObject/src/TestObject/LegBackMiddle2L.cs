/*
 * Bone timelines for rotate, translate and scale; Translate20 uses double x and y, Scale20 ints.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegBackMiddle2L
    {
        public List<Rotate20> rotate { get; set; }
        public List<Translate20> translate { get; set; }
        public List<Scale20> scale { get; set; }
    }
}
