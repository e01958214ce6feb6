/*
 * Describes, as plain property bags, the nested JSON shape of a skeletal animation export.
 * RootObject at the top holds the skeleton, bone, slot, ik, skin and event tables plus an
 * Animations set. Each animation, such as Leap, splits into per-bone timelines, ik keys, deform
 * keys and named events, and each bone timeline holds rotate, translate and scale keyframe lists.
 * Classes with numbered names repeat near-identical shapes, one per place in the nesting, but
 * sometimes differ in a field's numeric type or in a missing field, so they are not
 * interchangeable. No type has a constructor or logic, so every list and nested object stays null
 * until a deserializer or caller assigns it.
 */
using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// One rotate keyframe: time is when the key applies and angle is the rotation value, both
    /// double so fractional values are kept. curve is held as raw text and not interpreted by these
    /// types.
    /// </summary>
    public class Rotate326
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translate keyframe with integer x and y offsets. A fractional offset does not fit these
    /// properties, unlike Translate331, whose x is double.
    /// </summary>
    public class Translate327
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale keyframe whose x and y are ints, so this shape holds only whole-number scale values.
    /// </summary>
    public class Scale326
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Timeline set for the tail_3 key in Bones12, gathering its three keyframe lists. Any list
    /// absent from the input stays null, so readers should check before iterating.
    /// </summary>
    public class Tail315
    {
        public List<Rotate326> rotate { get; set; }
        public List<Translate327> translate { get; set; }
        public List<Scale326> scale { get; set; }
    }

    /// <summary>
    /// Has the same fields as Rotate326 but is a distinct type used only by Tail414, so a list of
    /// Rotate326 cannot be assigned to Tail414.rotate.
    /// </summary>
    public class Rotate327
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate328
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale327
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Backs the tail_4 key. It is structurally equal to Tail315 but built from its own numbered
    /// keyframe types.
    /// </summary>
    public class Tail414
    {
        public List<Rotate327> rotate { get; set; }
        public List<Translate328> translate { get; set; }
        public List<Scale327> scale { get; set; }
    }

    /// <summary>
    /// angle is an int here, unlike Rotate326 and Rotate327, so these rotate keys hold whole values
    /// only and a value like 12.5 cannot be stored.
    /// </summary>
    public class Rotate328
    {
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate329
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale328
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Timelines for the ear key, using the integer-angle Rotate328 for rotation.
    /// </summary>
    public class Ear26
    {
        public List<Rotate328> rotate { get; set; }
        public List<Translate329> translate { get; set; }
        public List<Scale328> scale { get; set; }
    }

    public class Rotate329
    {
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate330
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale329
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegBackUpperL12
    {
        public List<Rotate329> rotate { get; set; }
        public List<Translate330> translate { get; set; }
        public List<Scale329> scale { get; set; }
    }

    public class Rotate330
    {
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Mixed types: x is double while y stays int, so an x of 1.75 is kept exactly but y holds
    /// whole numbers only.
    /// </summary>
    public class Translate331
    {
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale330
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Pairs integer-angle rotate keys with the double-x translate keys of Translate331 for the
    /// leg_back_lower_l key.
    /// </summary>
    public class LegBackLowerL26
    {
        public List<Rotate330> rotate { get; set; }
        public List<Translate331> translate { get; set; }
        public List<Scale330> scale { get; set; }
    }

    public class Rotate331
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate332
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale331
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegBackMiddle1L12
    {
        public List<Rotate331> rotate { get; set; }
        public List<Translate332> translate { get; set; }
        public List<Scale331> scale { get; set; }
    }

    public class Rotate332
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate333
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale332
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegBackMiddle2L12
    {
        public List<Rotate332> rotate { get; set; }
        public List<Translate333> translate { get; set; }
        public List<Scale332> scale { get; set; }
    }

    public class Rotate333
    {
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate334
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale333
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegBackUpperR26
    {
        public List<Rotate333> rotate { get; set; }
        public List<Translate334> translate { get; set; }
        public List<Scale333> scale { get; set; }
    }

    public class Rotate334
    {
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Uses the same layout as Translate331, with x double and y int, for LegBackLowerR37.
    /// </summary>
    public class Translate335
    {
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale334
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegBackLowerR37
    {
        public List<Rotate334> rotate { get; set; }
        public List<Translate335> translate { get; set; }
        public List<Scale334> scale { get; set; }
    }

    public class Rotate335
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate336
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale335
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegBackMiddle1R12
    {
        public List<Rotate335> rotate { get; set; }
        public List<Translate336> translate { get; set; }
        public List<Scale335> scale { get; set; }
    }

    public class Rotate336
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate337
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale336
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegBackMiddle2R12
    {
        public List<Rotate336> rotate { get; set; }
        public List<Translate337> translate { get; set; }
        public List<Scale336> scale { get; set; }
    }

    public class Rotate337
    {
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate338
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale337
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class NeckFluff12
    {
        public List<Rotate337> rotate { get; set; }
        public List<Translate338> translate { get; set; }
        public List<Scale337> scale { get; set; }
    }

    public class Rotate338
    {
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Unlike the other translate keyframes, this one has no curve property, so a curve value in
    /// the input has no member to go into on this type.
    /// </summary>
    public class Translate339
    {
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
    }

    public class Scale338
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Timelines for the shadow key. Its translate list uses Translate339, the form without a
    /// curve.
    /// </summary>
    public class Shadow12
    {
        public List<Rotate338> rotate { get; set; }
        public List<Translate339> translate { get; set; }
        public List<Scale338> scale { get; set; }
    }

    /// <summary>
    /// Both x and y are double here, making this the only translate keyframe in this file whose y
    /// can be fractional.
    /// </summary>
    public class Translate340
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// The fx key carries only translate keys; it has no rotate or scale list.
    /// </summary>
    public class Fx5
    {
        public List<Translate340> translate { get; set; }
    }

    /// <summary>
    /// Holds the per-bone timelines for one animation, one property per bone key. Property names
    /// keep the source's lowercase underscore spelling, so for a deserializer that matches members
    /// by name, renaming one stops that key from being read. Bones with no keys in the input leave
    /// their property null.
    /// </summary>
    public class Bones12
    {
        public Root12 root { get; set; }
        public Core12 core { get; set; }
        public Chest12 chest { get; set; }
        public Head12 head { get; set; }
        public Jaw26 jaw { get; set; }
        public LegFrontLowerL37 leg_front_lower_l { get; set; }
        public LegFrontUpperL26 leg_front_upper_l { get; set; }
        public LegFrontMiddleL26 leg_front_middle_l { get; set; }
        public LegFrontLowerR37 leg_front_lower_r { get; set; }
        public LegFrontUpperR26 leg_front_upper_r { get; set; }
        public LegFrontMiddleR26 leg_front_middle_r { get; set; }
        public Tail66 tail { get; set; }
        public Tail216 tail_2 { get; set; }
        public Tail315 tail_3 { get; set; }
        public Tail414 tail_4 { get; set; }
        public Ear26 ear { get; set; }
        public LegBackUpperL12 leg_back_upper_l { get; set; }
        public LegBackLowerL26 leg_back_lower_l { get; set; }
        public LegBackMiddle1L12 leg_back_middle_1_l { get; set; }
        public LegBackMiddle2L12 leg_back_middle_2_l { get; set; }
        public LegBackUpperR26 leg_back_upper_r { get; set; }
        public LegBackLowerR37 leg_back_lower_r { get; set; }
        public LegBackMiddle1R12 leg_back_middle_1_r { get; set; }
        public LegBackMiddle2R12 leg_back_middle_2_r { get; set; }
        public NeckFluff12 neck_fluff { get; set; }
        public Shadow12 shadow { get; set; }
        public Fx5 fx { get; set; }
    }

    /// <summary>
    /// One ik keyframe with a double time, the bendPositive flag and a curve string.
    /// </summary>
    public class FootBackLowerL12
    {
        public double time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public class LegBackLowerR38
    {
        public double time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// time is an int here, unlike FootBackLowerL12 and LegBackLowerR38, so these ik keys can only
    /// sit at whole time values.
    /// </summary>
    public class LegFrontLowerL38
    {
        public int time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontLowerR38
    {
        public int time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holds the ik keys for one animation, one list per key name. The back-left list is keyed
    /// foot_back_lower_l while the back-right one is leg_back_lower_r, and those exact spellings
    /// are what the members match.
    /// </summary>
    public class Ik13
    {
        public List<FootBackLowerL12> foot_back_lower_l { get; set; }
        public List<LegBackLowerR38> leg_back_lower_r { get; set; }
        public List<LegFrontLowerL38> leg_front_lower_l { get; set; }
        public List<LegFrontLowerR38> leg_front_lower_r { get; set; }
    }

    /// <summary>
    /// Deform keyframe carrying only an integer time and a curve; this type holds no other deform
    /// data.
    /// </summary>
    public class Body38
    {
        public int time { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Wraps the body deform list under a property also named body, mirroring an extra level of
    /// nesting in the input.
    /// </summary>
    public class Body37
    {
        public List<Body38> body { get; set; }
    }

    public class HeadArmor38
    {
        public int time { get; set; }
        public string curve { get; set; }
    }

    public class HeadArmor37
    {
        public List<HeadArmor38> head_armor { get; set; }
    }

    public class LegBackMiddleL38
    {
        public int time { get; set; }
        public string curve { get; set; }
    }

    public class LegBackMiddleL37
    {
        public List<LegBackMiddleL38> leg_back_middle_l { get; set; }
    }

    public class LegBackMiddleR38
    {
        public int time { get; set; }
        public string curve { get; set; }
    }

    public class LegBackMiddleR37
    {
        public List<LegBackMiddleR38> leg_back_middle_r { get; set; }
    }

    /// <summary>
    /// Deform keyframe for the tail entry, separate from the bone timeline types such as Tail315
    /// and Tail414.
    /// </summary>
    public class Tail68
    {
        public int time { get; set; }
        public string curve { get; set; }
    }

    public class Tail67
    {
        public List<Tail68> tail { get; set; }
    }

    /// <summary>
    /// Groups the deform entries found under the default key of Deform12, one wrapper per named
    /// entry.
    /// </summary>
    public class Default13
    {
        public Body37 body { get; set; }
        public HeadArmor37 head_armor { get; set; }
        public LegBackMiddleL37 leg_back_middle_l { get; set; }
        public LegBackMiddleR37 leg_back_middle_r { get; set; }
        public Tail67 tail { get; set; }
    }

    /// <summary>
    /// The @ prefix lets the C# keyword default be used as the property name, so the member is
    /// still called default and can line up with a default key.
    /// </summary>
    public class Deform12
    {
        public Default13 @default { get; set; }
    }

    /// <summary>
    /// A named event placed at a point in the animation; time is double, so it can fall between
    /// whole values.
    /// </summary>
    public class Event8
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Full data for the leap animation, combining slot, bone, ik and deform timelines with its
    /// event list.
    /// </summary>
    public class Leap
    {
        public Slots12 slots { get; set; }
        public Bones12 bones { get; set; }
        public Ik13 ik { get; set; }
        public Deform12 deform { get; set; }
        public List<Event8> events { get; set; }
    }

    /// <summary>
    /// One property per animation in the export, keyed by names such as attack_normal and
    /// idle_variation_2. An animation absent from the input leaves its property null.
    /// </summary>
    public class Animations
    {
        public AttackNormal attack_normal { get; set; }
        public AttackSkill attack_skill { get; set; }
        public Buff buff { get; set; }
        public Die die { get; set; }
        public Hurt hurt { get; set; }
        public HurtCritical hurt_critical { get; set; }
        public Idle idle { get; set; }
        public IdleCritical idle_critical { get; set; }
        public IdleCritical2 idle_critical_2 { get; set; }
        public IdleVariation idle_variation { get; set; }
        public IdleVariation2 idle_variation_2 { get; set; }
        public Leap leap { get; set; }
    }

    /// <summary>
    /// Top of the shape, the type the whole document is read into. Here bones, slots and ik are
    /// lists, while inside an animation such as Leap the same keys map to single objects with one
    /// member per name.
    /// </summary>
    public class RootObject
    {
        public Skeleton skeleton { get; set; }
        public List<Bone> bones { get; set; }
        public List<Slot> slots { get; set; }
        public List<Ik> ik { get; set; }
        public Skins skins { get; set; }
        public Events events { get; set; }
        public Animations animations { get; set; }
    }
}
