/*
 * Groups one timeline object per named bone, with each property holding that bone's rotate,
 * translate and scale lists. No constructor fills them in, so a bone that is never assigned stays
 * null and callers must check it before reading its lists.
 */
namespace TestObject
{
    public class Bones8
    {
        public Root8 root { get; set; }
        public Core8 core { get; set; }
        public Chest8 chest { get; set; }
        public Head8 head { get; set; }
        public Jaw18 jaw { get; set; }
        public LegFrontLowerL25 leg_front_lower_l { get; set; }
        public LegFrontUpperL18 leg_front_upper_l { get; set; }
        public LegFrontMiddleL18 leg_front_middle_l { get; set; }
        public LegFrontLowerR25 leg_front_lower_r { get; set; }
        public LegFrontUpperR18 leg_front_upper_r { get; set; }
        public LegFrontMiddleR18 leg_front_middle_r { get; set; }
        /// <summary>
        /// The four tail properties use four distinct types, so tail_2 cannot hold a Tail50 even
        /// though their members share the same names.
        /// </summary>
        public Tail50 tail { get; set; }
        public Tail212 tail_2 { get; set; }
        public Tail311 tail_3 { get; set; }
        public Tail410 tail_4 { get; set; }
        public Ear18 ear { get; set; }
        public LegBackUpperL8 leg_back_upper_l { get; set; }
        public LegBackLowerL18 leg_back_lower_l { get; set; }
        public LegBackMiddle1L8 leg_back_middle_1_l { get; set; }
        public LegBackMiddle2L8 leg_back_middle_2_l { get; set; }
        public LegBackUpperR18 leg_back_upper_r { get; set; }
        public LegBackLowerR25 leg_back_lower_r { get; set; }
        public LegBackMiddle1R8 leg_back_middle_1_r { get; set; }
        public LegBackMiddle2R8 leg_back_middle_2_r { get; set; }
        public NeckFluff8 neck_fluff { get; set; }
        public Shadow8 shadow { get; set; }
    }
}
