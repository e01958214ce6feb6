/*
 * Rotate, translate and scale lists whose entries all hold integer times and values.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class Root7
    {
        public Root7() {}
        public List<Rotate183> rotate { get; set; }
        public List<Translate184> translate { get; set; }
        public List<Scale183> scale { get; set; }
    }
}
