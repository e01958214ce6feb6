/*
 * Groups four lists, one per leg entry, of timed items each carrying a bendPositive flag and a
 * curve string, with property names kept in snake_case.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class Ik2
    {
        public List<FootBackLowerL> foot_back_lower_l { get; set; }
        public List<LegBackLowerR5> leg_back_lower_r { get; set; }
        public List<LegFrontLowerL5> leg_front_lower_l { get; set; }
        public List<LegFrontLowerR5> leg_front_lower_r { get; set; }
    }
}
