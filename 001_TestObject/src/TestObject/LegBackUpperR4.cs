/*
 * Bone timelines for rotate, translate and scale; translate and scale store whole-number x and y.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegBackUpperR4
    {
        public List<Rotate21> rotate { get; set; }
        public List<Translate21> translate { get; set; }
        public List<Scale21> scale { get; set; }
    }
}
