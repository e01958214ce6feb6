/*
 * Pairs a list of timed color entries with timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class Jaw15
    {
        public Jaw15() {}
        public List<Color127> color { get; set; }
        public List<Attachment126> attachment { get; set; }
    }
}
