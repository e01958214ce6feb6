/*
 * Pairs a list of timed color entries with a list of timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegBackUpperR15
    {
        public LegBackUpperR15() {}
        public List<Color132> color { get; set; }
        public List<Attachment131> attachment { get; set; }
    }
}
