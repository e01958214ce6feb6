/*
 * Timed rotate, translate and scale lists; Rotate27 angles and Translate27 offsets are ints.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Root2
    {
        public List<Rotate27> rotate { get; set; }
        public List<Translate27> translate { get; set; }
        public List<Scale27> scale { get; set; }
    }
}
