/*
 * Slot data for body: a Color22 list and an Attachment22 list, both timed.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Body6
    {
        public List<Color22> color { get; set; }
        public List<Attachment22> attachment { get; set; }
    }
}
