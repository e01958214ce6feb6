/*
 * Timed rotate, translate and scale lists; Rotate28 stores int angles, Translate28 double x and y.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Core2
    {
        public List<Rotate28> rotate { get; set; }
        public List<Translate28> translate { get; set; }
        public List<Scale28> scale { get; set; }
    }
}
