/*
 * Pairs a list of timed color entries with a list of timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegBackLowerL15
    {
        public LegBackLowerL15() {}
        public List<Color128> color { get; set; }
        public List<Attachment127> attachment { get; set; }
    }
}
