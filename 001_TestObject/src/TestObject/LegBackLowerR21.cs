/*
 * Pairs a list of timed color entries with a list of timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegBackLowerR21
    {
        public LegBackLowerR21() {}
        public List<Color129> color { get; set; }
        public List<Attachment128> attachment { get; set; }
    }
}
