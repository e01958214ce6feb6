/*
 * Slot data for rank_c_shadow: timed Color40 and Attachment39 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class RankCShadow4
    {
        public List<Color40> color { get; set; }
        public List<Attachment39> attachment { get; set; }
    }
}
