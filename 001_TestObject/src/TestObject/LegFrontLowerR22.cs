/*
 * Rotate, translate and scale lists whose entries all use integer times and values plus a curve
 * string.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegFrontLowerR22
    {
        public LegFrontLowerR22() {}
        public List<Rotate191> rotate { get; set; }
        public List<Translate192> translate { get; set; }
        public List<Scale191> scale { get; set; }
    }
}
