/*
 * Rotate, translate and scale lists whose entries all use integer times and values plus a curve
 * string.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegFrontLowerL22
    {
        public LegFrontLowerL22() {}
        public List<Rotate188> rotate { get; set; }
        public List<Translate189> translate { get; set; }
        public List<Scale188> scale { get; set; }
    }
}
