/*
 * Groups one property per slot, named in snake_case, each typed by its own class. Most slot
 * classes shown here pair a timed color list with a timed attachment-name list; the fx_woosh
 * family holds a single color or twoColor list instead.
 */
namespace TestObject
{
    public class Slots2
    {
        public ArmorBackLegL4 armor_back_leg_l { get; set; }
        public Body6 body { get; set; }
        public Canine4 canine { get; set; }
        public Ear5 ear { get; set; }
        /// <summary>
        /// fx_woosh uses a plain color list, while fx_woosh2 through fx_woosh8 each hold twoColor
        /// lists with separate light and dark strings.
        /// </summary>
        public FxWoosh9 fx_woosh { get; set; }
        public FxWoosh210 fx_woosh2 { get; set; }
        public FxWoosh32 fx_woosh3 { get; set; }
        public FxWoosh42 fx_woosh4 { get; set; }
        public FxWoosh52 fx_woosh5 { get; set; }
        public FxWoosh62 fx_woosh6 { get; set; }
        public FxWoosh72 fx_woosh7 { get; set; }
        public FxWoosh82 fx_woosh8 { get; set; }
        public HeadArmor6 head_armor { get; set; }
        public Jaw5 jaw { get; set; }
        public LegBackLowerL5 leg_back_lower_l { get; set; }
        public LegBackLowerR6 leg_back_lower_r { get; set; }
        public LegBackMiddleL6 leg_back_middle_l { get; set; }
        public LegBackMiddleR6 leg_back_middle_r { get; set; }
        public LegBackUpperR5 leg_back_upper_r { get; set; }
        public LegFrontLowerL6 leg_front_lower_l { get; set; }
        public LegFrontLowerR6 leg_front_lower_r { get; set; }
        public LegFrontMiddleL5 leg_front_middle_l { get; set; }
        public LegFrontMiddleR5 leg_front_middle_r { get; set; }
        public LegFrontUpperL5 leg_front_upper_l { get; set; }
        public LegFrontUpperR5 leg_front_upper_r { get; set; }
        public Neck4 neck { get; set; }
        public RankCShadow4 rank_c_shadow { get; set; }
        public Tail7 tail { get; set; }
    }
}
