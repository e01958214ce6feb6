/*
 * Wraps the body list of timed curve entries (Body5) under Default2.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Body4
    {
        public List<Body5> body { get; set; }
    }
}
