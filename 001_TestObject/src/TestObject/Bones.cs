/*
 * Groups one property per bone, each property typed by its own class. Property names keep
 * snake_case with numeric suffixes, such as tail_2 or leg_back_middle_1_l. Entries whose types
 * appear here, such as NeckFluff, Shadow and LegBackLowerR4, each carry timed rotate, translate
 * and scale lists.
 */
namespace TestObject
{
    public class Bones
    {
        public Root root { get; set; }
        public Core core { get; set; }
        public Chest chest { get; set; }
        public Head head { get; set; }
        public Jaw4 jaw { get; set; }
        public LegFrontLowerL4 leg_front_lower_l { get; set; }
        public LegFrontUpperL4 leg_front_upper_l { get; set; }
        public LegFrontMiddleL4 leg_front_middle_l { get; set; }
        public LegFrontLowerR4 leg_front_lower_r { get; set; }
        public LegFrontUpperR4 leg_front_upper_r { get; set; }
        public LegFrontMiddleR4 leg_front_middle_r { get; set; }
        public Tail4 tail { get; set; }
        public Tail22 tail_2 { get; set; }
        public Tail32 tail_3 { get; set; }
        public Tail42 tail_4 { get; set; }
        public Ear4 ear { get; set; }
        public LegBackUpperL leg_back_upper_l { get; set; }
        public LegBackLowerL4 leg_back_lower_l { get; set; }
        /// <summary>
        /// Back legs get two middle entries per side, numbered 1 and 2, while front legs get one
        /// middle entry per side.
        /// </summary>
        public LegBackMiddle1L leg_back_middle_1_l { get; set; }
        public LegBackMiddle2L leg_back_middle_2_l { get; set; }
        public LegBackUpperR4 leg_back_upper_r { get; set; }
        public LegBackLowerR4 leg_back_lower_r { get; set; }
        public LegBackMiddle1R leg_back_middle_1_r { get; set; }
        public LegBackMiddle2R leg_back_middle_2_r { get; set; }
        public NeckFluff neck_fluff { get; set; }
        public Shadow shadow { get; set; }
    }
}
