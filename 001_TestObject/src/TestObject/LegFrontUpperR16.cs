/*
 * Rotate entries allow fractional angles, while translate and scale entries keep integer times and
 * coordinates.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegFrontUpperR16
    {
        public LegFrontUpperR16() {}
        public List<Rotate192> rotate { get; set; }
        public List<Translate193> translate { get; set; }
        public List<Scale192> scale { get; set; }
    }
}
