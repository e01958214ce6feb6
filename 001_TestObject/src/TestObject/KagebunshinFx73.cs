/*
 * Rotate, translate and scale entries all take fractional times with whole-number angle, x and y
 * values.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class KagebunshinFx73
    {
        public KagebunshinFx73() {}
        public List<Rotate182> rotate { get; set; }
        public List<Translate183> translate { get; set; }
        public List<Scale182> scale { get; set; }
    }
}
