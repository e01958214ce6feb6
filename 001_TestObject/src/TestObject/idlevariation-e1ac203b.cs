/*
 * Defines IdleVariation2, a record that gathers slot, bone, ik, deform and event data, along with
 * the ik and deform key classes it uses. Ik keys carry a time, a bendPositive flag and a curve.
 * Deform keys carry a time and a curve, and the tail key also has an optional offset and vertex
 * list. Nothing here computes or checks values, so unset references are null and unset plain
 * numbers and flags are zero or false.
 */
namespace TestObject
{
    using System.Collections.Generic;

    public partial class Bones11
    {
        /// <summary>
        /// Every bone property is null until assigned, so readers must null-check each of the 26
        /// members.
        /// </summary>
        public Root11 root { get; set; }
        public Core11 core { get; set; }
        public Chest11 chest { get; set; }
        public Head11 head { get; set; }
        public Jaw24 jaw { get; set; }
        public LegFrontLowerL34 leg_front_lower_l { get; set; }
        public LegFrontUpperL24 leg_front_upper_l { get; set; }
        public LegFrontMiddleL24 leg_front_middle_l { get; set; }
        public LegFrontLowerR34 leg_front_lower_r { get; set; }
        public LegFrontUpperR24 leg_front_upper_r { get; set; }
        public LegFrontMiddleR24 leg_front_middle_r { get; set; }
        public Tail62 tail { get; set; }
        public Tail215 tail_2 { get; set; }
        public Tail314 tail_3 { get; set; }
        public Tail413 tail_4 { get; set; }
        public Ear24 ear { get; set; }
        public LegBackUpperL11 leg_back_upper_l { get; set; }
        public LegBackLowerL24 leg_back_lower_l { get; set; }
        public LegBackMiddle1L11 leg_back_middle_1_l { get; set; }
        public LegBackMiddle2L11 leg_back_middle_2_l { get; set; }
        public LegBackUpperR24 leg_back_upper_r { get; set; }
        public LegBackLowerR34 leg_back_lower_r { get; set; }
        public LegBackMiddle1R11 leg_back_middle_1_r { get; set; }
        public LegBackMiddle2R11 leg_back_middle_2_r { get; set; }
        public NeckFluff11 neck_fluff { get; set; }
        public Shadow11 shadow { get; set; }
    }

    public partial class FootBackLowerL11
    {
        public double time { get; set; }
        /// <summary>
        /// bendPositive defaults to false, so a key that never set it cannot be told apart from one
        /// explicitly set to false.
        /// </summary>
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public partial class LegBackLowerR35
    {
        public double time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public partial class LegFrontLowerL35
    {
        public double time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public partial class LegFrontLowerR35
    {
        public double time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public partial class Ik12
    {
        /// <summary>
        /// Each ik list is null until assigned, and nothing here sorts its keys by time.
        /// </summary>
        public List<FootBackLowerL11> foot_back_lower_l { get; set; }
        public List<LegBackLowerR35> leg_back_lower_r { get; set; }
        public List<LegFrontLowerL35> leg_front_lower_l { get; set; }
        public List<LegFrontLowerR35> leg_front_lower_r { get; set; }
    }

    public partial class Body35
    {
        public double time { get; set; }
        public string curve { get; set; }
    }

    public partial class Body34
    {
        public List<Body35> body { get; set; }
    }

    public partial class HeadArmor35
    {
        public double time { get; set; }
        public string curve { get; set; }
    }

    public partial class HeadArmor34
    {
        public List<HeadArmor35> head_armor { get; set; }
    }

    public partial class LegBackMiddleL35
    {
        public double time { get; set; }
        public string curve { get; set; }
    }

    public partial class LegBackMiddleL34
    {
        public List<LegBackMiddleL35> leg_back_middle_l { get; set; }
    }

    public partial class LegBackMiddleR35
    {
        public double time { get; set; }
        public string curve { get; set; }
    }

    public partial class LegBackMiddleR34
    {
        public List<LegBackMiddleR35> leg_back_middle_r { get; set; }
    }

    public partial class Tail64
    {
        public double time { get; set; }
        public string curve { get; set; }
        /// <summary>
        /// The offset is nullable, so null (never set) and 0 are separate states.
        /// </summary>
        public int? offset { get; set; }
        /// <summary>
        /// The list and each element may be null on their own, because the element type is double?.
        /// </summary>
        public List<double?> vertices { get; set; }
    }

    public partial class Tail63
    {
        public List<Tail64> tail { get; set; }
    }

    public partial class Default12
    {
        public Body34 body { get; set; }
        public HeadArmor34 head_armor { get; set; }
        public LegBackMiddleL34 leg_back_middle_l { get; set; }
        public LegBackMiddleR34 leg_back_middle_r { get; set; }
        public Tail63 tail { get; set; }
    }

    public partial class Deform11
    {
        /// <summary>
        /// The @ prefix lets the C# keyword default serve as the property name, so the property is
        /// named default.
        /// </summary>
        public Default12 @default { get; set; }
    }

    public partial class Event7
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class IdleVariation2
    {
        /// <summary>
        /// Each section of the record is null when unset. Nothing here ties the slots, bones, ik or
        /// deform keys to one another.
        /// </summary>
        public Slots11 slots { get; set; }
        public Bones11 bones { get; set; }
        public Ik12 ik { get; set; }
        public Deform11 deform { get; set; }
        /// <summary>
        /// Event keys pair a time with a name. The list keeps insertion order, and duplicates are
        /// allowed.
        /// </summary>
        public List<Event7> events { get; set; }
    }
}
