/*
 * Holds a leg_back_middle_r list of keyframes, each carrying only an int time and a string curve.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class LegBackMiddleR26
    {
        public int time { get; set; }
        public string curve { get; set; }
    }

    public class LegBackMiddleR25
    {
        public List<LegBackMiddleR26> leg_back_middle_r { get; set; }
    }
}
