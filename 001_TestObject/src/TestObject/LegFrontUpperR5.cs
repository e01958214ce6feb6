/*
 * Slot data for leg_front_upper_r: timed Color38 and Attachment37 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegFrontUpperR5
    {
        public List<Color38> color { get; set; }
        public List<Attachment37> attachment { get; set; }
    }
}
