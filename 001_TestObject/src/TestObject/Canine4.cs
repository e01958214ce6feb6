/*
 * Slot data for canine: timed Color23 and Attachment23 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Canine4
    {
        public List<Color23> color { get; set; }
        public List<Attachment23> attachment { get; set; }
    }
}
