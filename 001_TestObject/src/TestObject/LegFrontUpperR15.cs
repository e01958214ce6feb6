/*
 * Pairs a list of timed color entries with a list of timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegFrontUpperR15
    {
        public LegFrontUpperR15() {}
        public List<Color138> color { get; set; }
        public List<Attachment137> attachment { get; set; }
    }
}
