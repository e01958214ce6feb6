/*
 * Pairs a list of timed color entries with a list of timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegFrontLowerL21
    {
        public LegFrontLowerL21() {}
        public List<Color133> color { get; set; }
        public List<Attachment132> attachment { get; set; }
    }
}
