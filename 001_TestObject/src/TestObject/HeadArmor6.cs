/*
 * Slot data for head_armor: timed Color26 and Attachment25 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class HeadArmor6
    {
        public List<Color26> color { get; set; }
        public List<Attachment25> attachment { get; set; }
    }
}
