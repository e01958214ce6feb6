/*
 * Slot data for leg_back_lower_l: timed Color28 and Attachment27 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegBackLowerL5
    {
        public List<Color28> color { get; set; }
        public List<Attachment27> attachment { get; set; }
    }
}
