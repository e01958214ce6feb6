/*
 * Pairs a list of timed color entries with a list of timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegFrontUpperL15
    {
        public LegFrontUpperL15() {}
        public List<Color137> color { get; set; }
        public List<Attachment136> attachment { get; set; }
    }
}
