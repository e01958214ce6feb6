/*
 * Wraps the tail list of timed curve entries under Default2.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Tail5
    {
        public List<Tail6> tail { get; set; }
    }
}
