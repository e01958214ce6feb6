/*
 * Pairs a list of timed color entries with timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class Body21
    {
        public Body21() {}
        public List<Color123> color { get; set; }
        public List<Attachment122> attachment { get; set; }
    }
}
