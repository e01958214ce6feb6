/*
 * Rotate entries allow fractional angles, while translate and scale entries keep integer times and
 * coordinates.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegFrontMiddleL16
    {
        public LegFrontMiddleL16() {}
        public List<Rotate190> rotate { get; set; }
        public List<Translate191> translate { get; set; }
        public List<Scale190> scale { get; set; }
    }
}
