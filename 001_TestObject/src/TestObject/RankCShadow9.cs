/*
 * Pairs a list of timed color entries with a list of timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class RankCShadow9
    {
        public RankCShadow9() {}
        public List<Color140> color { get; set; }
        public List<Attachment139> attachment { get; set; }
    }
}
