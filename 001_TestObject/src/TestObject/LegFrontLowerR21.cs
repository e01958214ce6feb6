/*
 * Pairs a list of timed color entries with a list of timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegFrontLowerR21
    {
        public LegFrontLowerR21() {}
        public List<Color134> color { get; set; }
        public List<Attachment133> attachment { get; set; }
    }
}
