/*
 * Slot data for leg_back_middle_l: timed Color30 and Attachment29 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegBackMiddleL6
    {
        public List<Color30> color { get; set; }
        public List<Attachment29> attachment { get; set; }
    }
}
