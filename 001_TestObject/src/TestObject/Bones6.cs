/*
 * Gathers 35 named parts under one object, from root, core, chest, head and jaw through the front
 * and back legs, four tail segments, ear, neck_fluff, shadow, fx and the kagebunshin_fx series.
 * Each property has its own type and a public setter, and the empty constructor assigns none of
 * them, so callers fill only the parts they have data for.
 */
namespace TestObject
{
    public class Bones6
    {
        public Bones6() {}
        public Root6 root { get; set; }
        public Core6 core { get; set; }
        public Chest6 chest { get; set; }
        public Head6 head { get; set; }
        public Jaw14 jaw { get; set; }
        /// <summary>
        /// Front legs split into lower, upper and middle parts on each side.
        /// </summary>
        public LegFrontLowerL19 leg_front_lower_l { get; set; }
        public LegFrontUpperL14 leg_front_upper_l { get; set; }
        public LegFrontMiddleL14 leg_front_middle_l { get; set; }
        public LegFrontLowerR19 leg_front_lower_r { get; set; }
        public LegFrontUpperR14 leg_front_upper_r { get; set; }
        public LegFrontMiddleR14 leg_front_middle_r { get; set; }
        public Tail29 tail { get; set; }
        public Tail210 tail_2 { get; set; }
        public Tail37 tail_3 { get; set; }
        public Tail47 tail_4 { get; set; }
        public Ear14 ear { get; set; }
        /// <summary>
        /// Back legs use upper, lower and two middle parts per side, with the right side mirroring
        /// the left.
        /// </summary>
        public LegBackUpperL6 leg_back_upper_l { get; set; }
        public LegBackLowerL14 leg_back_lower_l { get; set; }
        public LegBackMiddle1L6 leg_back_middle_1_l { get; set; }
        public LegBackMiddle2L6 leg_back_middle_2_l { get; set; }
        public LegBackUpperR14 leg_back_upper_r { get; set; }
        public LegBackLowerR19 leg_back_lower_r { get; set; }
        public LegBackMiddle1R6 leg_back_middle_1_r { get; set; }
        public LegBackMiddle2R6 leg_back_middle_2_r { get; set; }
        public NeckFluff6 neck_fluff { get; set; }
        public Shadow6 shadow { get; set; }
        public Fx4 fx { get; set; }
        public KagebunshinFx8 kagebunshin_fx { get; set; }
        public KagebunshinFx13 kagebunshin_fx_1 { get; set; }
        public KagebunshinFx23 kagebunshin_fx_2 { get; set; }
        public KagebunshinFx33 kagebunshin_fx_3 { get; set; }
        public KagebunshinFx43 kagebunshin_fx_4 { get; set; }
        public KagebunshinFx53 kagebunshin_fx_5 { get; set; }
        public KagebunshinFx63 kagebunshin_fx_6 { get; set; }
        public KagebunshinFx73 kagebunshin_fx_7 { get; set; }
    }
}
