/*
 * Slot data for leg_front_middle_r: timed Color36 and Attachment35 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegFrontMiddleR5
    {
        public List<Color36> color { get; set; }
        public List<Attachment35> attachment { get; set; }
    }
}
