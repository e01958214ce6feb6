/*
 * Bone timelines for rotate, translate and scale; Translate22 has no curve field.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegBackLowerR4
    {
        public List<Rotate22> rotate { get; set; }
        public List<Translate22> translate { get; set; }
        public List<Scale22> scale { get; set; }
    }
}
