/*
 * Bone timelines for rotate, translate and scale; Rotate25 entries carry no curve, Translate25
 * uses doubles.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class NeckFluff
    {
        public List<Rotate25> rotate { get; set; }
        public List<Translate25> translate { get; set; }
        public List<Scale25> scale { get; set; }
    }
}
