/*
 * Slot data for leg_front_lower_l: timed Color33 and Attachment32 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegFrontLowerL6
    {
        public List<Color33> color { get; set; }
        public List<Attachment32> attachment { get; set; }
    }
}
