/*
 * Groups deform timelines for body, head armor, both back middle legs and tail, each a list of
 * time-and-curve entries.
 */
namespace TestObject
{
    public class Default2
    {
        public Body4 body { get; set; }
        public HeadArmor4 head_armor { get; set; }
        public LegBackMiddleL4 leg_back_middle_l { get; set; }
        public LegBackMiddleR4 leg_back_middle_r { get; set; }
        public Tail5 tail { get; set; }
    }
}
