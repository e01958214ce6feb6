namespace TestObject
{
    /// <summary>
    /// Slot timelines of idle_critical_2, keyed by the data's snake_case slot names; a slot with
    /// no keys stays null. Reuses the slot types of Slots8 (idle_critical), which have the same
    /// colour and attachment lists.
    /// </summary>
    public class Slots9
    {
        public ArmorBackLegL10 armor_back_leg_l { get; set; }
        public Body24 body { get; set; }
        public Canine10 canine { get; set; }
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
