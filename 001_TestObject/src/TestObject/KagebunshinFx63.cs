/*
 * Rotate, translate and scale lists; translate and scale entries take fractional times but
 * whole-number x and y.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class KagebunshinFx63
    {
        public KagebunshinFx63() {}
        public List<Rotate181> rotate { get; set; }
        public List<Translate182> translate { get; set; }
        public List<Scale181> scale { get; set; }
    }
}
