/*
 * Wraps the leg_back_middle_l list of timed curve entries under Default2.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegBackMiddleL4
    {
        public List<LegBackMiddleL5> leg_back_middle_l { get; set; }
    }
}
