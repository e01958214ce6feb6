/*
 * Slot data for leg_front_upper_l: timed Color37 and Attachment36 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegFrontUpperL5
    {
        public List<Color37> color { get; set; }
        public List<Attachment36> attachment { get; set; }
    }
}
