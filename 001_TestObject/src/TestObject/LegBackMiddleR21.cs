/*
 * Pairs a list of timed color entries with a list of timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegBackMiddleR21
    {
        public LegBackMiddleR21() {}
        public List<Color131> color { get; set; }
        public List<Attachment130> attachment { get; set; }
    }
}
