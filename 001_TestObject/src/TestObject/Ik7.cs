/*
 * Holds four lists, one back foot and three lower legs, whose entries each carry a fractional
 * time, a bendPositive flag and a curve.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class Ik7
    {
        public Ik7() {}
        public List<FootBackLowerL6> foot_back_lower_l { get; set; }
        public List<LegBackLowerR20> leg_back_lower_r { get; set; }
        public List<LegFrontLowerL20> leg_front_lower_l { get; set; }
        public List<LegFrontLowerR20> leg_front_lower_r { get; set; }
    }
}
