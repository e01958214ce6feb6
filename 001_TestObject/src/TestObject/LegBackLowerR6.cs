/*
 * Slot data for leg_back_lower_r: timed Color29 and Attachment28 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegBackLowerR6
    {
        public List<Color29> color { get; set; }
        public List<Attachment28> attachment { get; set; }
    }
}
