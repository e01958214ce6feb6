/*
 * Slot data for leg_front_middle_l: timed Color35 and Attachment34 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegFrontMiddleL5
    {
        public List<Color35> color { get; set; }
        public List<Attachment34> attachment { get; set; }
    }
}
