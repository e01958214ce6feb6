/*
 * Slot data for neck: timed Color39 and Attachment38 lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Neck4
    {
        public List<Color39> color { get; set; }
        public List<Attachment38> attachment { get; set; }
    }
}
