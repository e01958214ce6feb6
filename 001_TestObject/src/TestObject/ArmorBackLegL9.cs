/*
 * Pairs a list of timed color entries with a list of timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class ArmorBackLegL9
    {
        public ArmorBackLegL9() {}
        public List<Color122> color { get; set; }
        public List<Attachment121> attachment { get; set; }
    }
}
