/*
 * Pairs a list of timed color entries with a list of timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegFrontMiddleR15
    {
        public LegFrontMiddleR15() {}
        public List<Color136> color { get; set; }
        public List<Attachment135> attachment { get; set; }
    }
}
