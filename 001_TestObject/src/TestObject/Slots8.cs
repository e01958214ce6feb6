/*
 * Holds one entry per named slot, each typed by its own class, and like the bone set every
 * property starts null until assigned.
 */
namespace TestObject
{
    public class Slots8
    {
        public ArmorBackLegL10 armor_back_leg_l { get; set; }
        public Body24 body { get; set; }
        public Canine10 canine { get; set; }
        /// <summary>
        /// Ear17 and Jaw17 are separate types from the Ear18 and Jaw18 used by the bone set, so an
        /// object of one cannot be assigned to the other even under the same key.
        /// </summary>
        public Ear17 ear { get; set; }
        public HeadArmor24 head_armor { get; set; }
        public Jaw17 jaw { get; set; }
        public LegBackLowerL17 leg_back_lower_l { get; set; }
        public LegBackLowerR24 leg_back_lower_r { get; set; }
        public LegBackMiddleL24 leg_back_middle_l { get; set; }
        public LegBackMiddleR24 leg_back_middle_r { get; set; }
        public LegBackUpperR17 leg_back_upper_r { get; set; }
        public LegFrontLowerL24 leg_front_lower_l { get; set; }
        public LegFrontLowerR24 leg_front_lower_r { get; set; }
        public LegFrontMiddleL17 leg_front_middle_l { get; set; }
        public LegFrontMiddleR17 leg_front_middle_r { get; set; }
        public LegFrontUpperL17 leg_front_upper_l { get; set; }
        public LegFrontUpperR17 leg_front_upper_r { get; set; }
        public Neck10 neck { get; set; }
        public RankCShadow10 rank_c_shadow { get; set; }
        public Tail49 tail { get; set; }
    }
}
