/*
 * Timed rotate, translate and scale lists; Translate29 and Scale29 store whole-number x and y.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Chest2
    {
        public List<Rotate29> rotate { get; set; }
        public List<Translate29> translate { get; set; }
        public List<Scale29> scale { get; set; }
    }
}
