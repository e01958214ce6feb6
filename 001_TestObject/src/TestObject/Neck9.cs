/*
 * Pairs a list of timed color entries with timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class Neck9
    {
        public Neck9() {}
        public List<Color139> color { get; set; }
        public List<Attachment138> attachment { get; set; }
    }
}
