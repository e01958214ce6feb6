/*
 * Slot data for ear: timed Color24 and Attachment24 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Ear5
    {
        public List<Color24> color { get; set; }
        public List<Attachment24> attachment { get; set; }
    }
}
