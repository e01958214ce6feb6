/*
 * Rotate entries allow fractional angles, while translate and scale entries keep integer times and
 * coordinates.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegFrontUpperL16
    {
        public LegFrontUpperL16() {}
        public List<Rotate189> rotate { get; set; }
        public List<Translate190> translate { get; set; }
        public List<Scale189> scale { get; set; }
    }
}
