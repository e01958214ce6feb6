/*
 * Pairs a list of timed color entries with timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class Ear15
    {
        public Ear15() {}
        public List<Color125> color { get; set; }
        public List<Attachment124> attachment { get; set; }
    }
}
