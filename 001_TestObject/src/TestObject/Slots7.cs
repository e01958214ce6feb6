/*
 * Collects 20 named slots, each a class holding a list of timed color entries and a list of timed
 * attachment names. Every property is a class reference that stays null after the empty
 * constructor runs, so a slot with no data can stay unset and should be checked for null before
 * its lists are read.
 */
namespace TestObject
{
    public class Slots7
    {
        public Slots7() {}
        public ArmorBackLegL9 armor_back_leg_l { get; set; }
        public Body21 body { get; set; }
        public Canine9 canine { get; set; }
        public Ear15 ear { get; set; }
        public HeadArmor21 head_armor { get; set; }
        public Jaw15 jaw { get; set; }
        public LegBackLowerL15 leg_back_lower_l { get; set; }
        public LegBackLowerR21 leg_back_lower_r { get; set; }
        public LegBackMiddleL21 leg_back_middle_l { get; set; }
        public LegBackMiddleR21 leg_back_middle_r { get; set; }
        public LegBackUpperR15 leg_back_upper_r { get; set; }
        public LegFrontLowerL21 leg_front_lower_l { get; set; }
        public LegFrontLowerR21 leg_front_lower_r { get; set; }
        public LegFrontMiddleL15 leg_front_middle_l { get; set; }
        public LegFrontMiddleR15 leg_front_middle_r { get; set; }
        public LegFrontUpperL15 leg_front_upper_l { get; set; }
        public LegFrontUpperR15 leg_front_upper_r { get; set; }
        public Neck9 neck { get; set; }
        public RankCShadow9 rank_c_shadow { get; set; }
        public Tail38 tail { get; set; }
    }
}
