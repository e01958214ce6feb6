/*
 * Pairs a list of timed color entries with a list of timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class Canine9
    {
        public Canine9() {}
        public List<Color124> color { get; set; }
        public List<Attachment123> attachment { get; set; }
    }
}
