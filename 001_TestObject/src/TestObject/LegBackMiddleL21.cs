/*
 * Pairs a list of timed color entries with a list of timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegBackMiddleL21
    {
        public LegBackMiddleL21() {}
        public List<Color130> color { get; set; }
        public List<Attachment129> attachment { get; set; }
    }
}
