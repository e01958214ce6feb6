/*
 * Timed rotate, translate and scale lists; Rotate26 angles are ints, Translate26 mixes double x
 * with int y.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Shadow
    {
        public List<Rotate26> rotate { get; set; }
        public List<Translate26> translate { get; set; }
        public List<Scale26> scale { get; set; }
    }
}
