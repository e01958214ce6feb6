/*
 * Slot data for leg_back_middle_r: timed Color31 and Attachment30 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegBackMiddleR6
    {
        public List<Color31> color { get; set; }
        public List<Attachment30> attachment { get; set; }
    }
}
