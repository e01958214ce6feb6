/*
 * Slot data for jaw: timed Color27 and Attachment26 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Jaw5
    {
        public List<Color27> color { get; set; }
        public List<Attachment26> attachment { get; set; }
    }
}
