/*
 * Pairs a list of timed color entries with a list of timed attachment names.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class HeadArmor21
    {
        public HeadArmor21() {}
        public List<Color126> color { get; set; }
        public List<Attachment125> attachment { get; set; }
    }
}
