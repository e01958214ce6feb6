/*
 * Holds a leg_back_middle_l list of keyframes, each carrying only an int time and a string curve.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegBackMiddleL26
    {
        public int time { get; set; }
        public string curve { get; set; }
    }

    public class LegBackMiddleL25
    {
        public List<LegBackMiddleL26> leg_back_middle_l { get; set; }
    }
}
