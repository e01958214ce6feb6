/*
 * Slot data for tail: timed Color41 and Attachment40 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Tail7
    {
        public List<Color41> color { get; set; }
        public List<Attachment40> attachment { get; set; }
    }
}
