/*
 * Slot data for leg_back_upper_r: timed Color32 and Attachment31 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegBackUpperR5
    {
        public List<Color32> color { get; set; }
        public List<Attachment31> attachment { get; set; }
    }
}
