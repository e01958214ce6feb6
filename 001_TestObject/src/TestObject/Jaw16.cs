/*
 * Rotate entries allow fractional angles without a curve; translate and scale entries stay
 * integer.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class Jaw16
    {
        public Jaw16() {}
        public List<Rotate187> rotate { get; set; }
        public List<Translate188> translate { get; set; }
        public List<Scale187> scale { get; set; }
    }
}
