/*
 * Defines four per-limb keyframe types that each carry a time, a bendPositive flag and a string
 * curve, and a container holding one list of them per limb. Unlike the bone containers, there are
 * no rotate, translate or scale lists here.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class FootBackLowerL8
    {
        public int time { get; set; }
        /// <summary>
        /// An unset flag reads as false, the bool default.
        /// </summary>
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public class LegBackLowerR26
    {
        public int time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontLowerL26
    {
        public int time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontLowerR26
    {
        public int time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public class Ik9
    {
        public List<FootBackLowerL8> foot_back_lower_l { get; set; }
        public List<LegBackLowerR26> leg_back_lower_r { get; set; }
        public List<LegFrontLowerL26> leg_front_lower_l { get; set; }
        public List<LegFrontLowerR26> leg_front_lower_r { get; set; }
    }
}
