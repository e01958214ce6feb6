/*
 * Rotate, translate and scale lists; only translate entries hold fractional coordinates and no
 * curve.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class Core7
    {
        public Core7() {}
        public List<Rotate184> rotate { get; set; }
        public List<Translate185> translate { get; set; }
        public List<Scale184> scale { get; set; }
    }
}
