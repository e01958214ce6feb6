/*
 * Slot data for leg_front_lower_r: timed Color34 and Attachment33 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegFrontLowerR6
    {
        public List<Color34> color { get; set; }
        public List<Attachment33> attachment { get; set; }
    }
}
