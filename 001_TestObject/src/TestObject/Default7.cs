/*
 * Groups five wrapped lists for body, head_armor, both back middle legs and tail; only head_armor
 * entries carry offsets and vertices.
 */
namespace TestObject
{
    public class Default7
    {
        public Default7() {}
        public Body19 body { get; set; }
        public HeadArmor19 head_armor { get; set; }
        public LegBackMiddleL19 leg_back_middle_l { get; set; }
        public LegBackMiddleR19 leg_back_middle_r { get; set; }
        public Tail30 tail { get; set; }
    }
}
