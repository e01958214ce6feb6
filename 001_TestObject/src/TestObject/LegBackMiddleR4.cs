/*
 * Wraps the leg_back_middle_r list of timed curve entries under Default2.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegBackMiddleR4
    {
        public List<LegBackMiddleR5> leg_back_middle_r { get; set; }
    }
}
