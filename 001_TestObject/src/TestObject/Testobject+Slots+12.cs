/*
 * Holds a body list of keyframes that carry only an int time and a string curve.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Body26
    {
        public int time { get; set; }
        public string curve { get; set; }
    }

    public class Body25
    {
        public List<Body26> body { get; set; }
    }
}
