/*
 * Pairs a list of timed color entries with a list of timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegFrontMiddleL15
    {
        public LegFrontMiddleL15() {}
        public List<Color135> color { get; set; }
        public List<Attachment134> attachment { get; set; }
    }
}
