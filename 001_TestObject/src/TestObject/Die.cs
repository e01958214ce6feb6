/*
 * Plain data classes that describe a timed set of changes, with Die at the root of the tree. Die
 * holds bone, slot, IK, deform and event groups, and Bones4 leads to per-part holders such as
 * KagebunshinFx72 that keep rotate, translate and scale lists of timed entries. None of the types
 * has behavior. Every member is a public auto-property with no initializer, so each list and
 * nested object stays null until something assigns it, and code that walks the tree must check for
 * null at each level. Classes with identical members are still distinct types, so an entry of one
 * cannot be assigned where the other is expected without copying its fields.
 */
using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Holds three independent lists for one part, reached from Bones4.kagebunshin_fx_7. Nothing
    /// here sorts or checks the entries, so the order of each list is whatever its filler produced,
    /// and a reader that needs time order must keep or restore it.
    /// </summary>
    public class KagebunshinFx72
    {
        public List<Rotate121> rotate { get; set; }
        public List<Translate122> translate { get; set; }
        public List<Scale121> scale { get; set; }
    }

    /// <summary>
    /// The angle is an int, so this entry holds only whole-number angles such as 90. A value like
    /// 12.5 fits only the double-typed variants, such as Rotate123 further down. Root5 uses this
    /// type for its rotate list.
    /// </summary>
    public class Rotate122
    {
        /// <summary>
        /// A double time keeps fractional values such as 0.1667 exactly as assigned. The IK and
        /// deform entry types further down use int time instead and hold whole values only.
        /// </summary>
        public double time { get; set; }
        public int angle { get; set; }
        /// <summary>
        /// The curve is free text that no code here checks, so any string, including null or empty,
        /// is stored as given.
        /// </summary>
        public string curve { get; set; }
    }

    /// <summary>
    /// Both coordinates are int, so a position of (3, -4) fits but (3.5, -4) does not. Root5 uses
    /// this type for its translate list.
    /// </summary>
    public class Translate123
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// The scale values x and y are int, which limits them to whole numbers such as 1 or 2. Every
    /// scale variant in this file has the same int shape.
    /// </summary>
    public class Scale122
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Maps each named part to its own holder type, one property per part. Adding a part means
    /// adding both a property here and a holder type. Property names are lowercase with
    /// underscores, so any name-matching mapper would pair them only with keys spelled the same
    /// way.
    /// </summary>
    public class Bones4
    {
        public Root4 root { get; set; }
        public Core4 core { get; set; }
        public Chest4 chest { get; set; }
        public Head4 head { get; set; }
        public Jaw10 jaw { get; set; }
        public LegFrontLowerL13 leg_front_lower_l { get; set; }
        public LegFrontUpperL10 leg_front_upper_l { get; set; }
        public LegFrontMiddleL10 leg_front_middle_l { get; set; }
        public LegFrontLowerR13 leg_front_lower_r { get; set; }
        public LegFrontUpperR10 leg_front_upper_r { get; set; }
        public LegFrontMiddleR10 leg_front_middle_r { get; set; }
        public Tail16 tail { get; set; }
        public Tail25 tail_2 { get; set; }
        public Tail35 tail_3 { get; set; }
        public Tail45 tail_4 { get; set; }
        public Ear10 ear { get; set; }
        public LegBackUpperL4 leg_back_upper_l { get; set; }
        public LegBackLowerL10 leg_back_lower_l { get; set; }
        public LegBackMiddle1L4 leg_back_middle_1_l { get; set; }
        public LegBackMiddle2L4 leg_back_middle_2_l { get; set; }
        public LegBackUpperR10 leg_back_upper_r { get; set; }
        public LegBackLowerR13 leg_back_lower_r { get; set; }
        public LegBackMiddle1R4 leg_back_middle_1_r { get; set; }
        public LegBackMiddle2R4 leg_back_middle_2_r { get; set; }
        public NeckFluff4 neck_fluff { get; set; }
        public Shadow4 shadow { get; set; }
        public Fx3 fx { get; set; }
        /// <summary>
        /// The eight kagebunshin_fx properties each have their own type. Code that has to touch all
        /// of them cannot loop over them through a common type and must name each one.
        /// </summary>
        public KagebunshinFx kagebunshin_fx { get; set; }
        public KagebunshinFx12 kagebunshin_fx_1 { get; set; }
        public KagebunshinFx22 kagebunshin_fx_2 { get; set; }
        public KagebunshinFx32 kagebunshin_fx_3 { get; set; }
        public KagebunshinFx42 kagebunshin_fx_4 { get; set; }
        public KagebunshinFx52 kagebunshin_fx_5 { get; set; }
        public KagebunshinFx62 kagebunshin_fx_6 { get; set; }
        public KagebunshinFx72 kagebunshin_fx_7 { get; set; }
    }

    /// <summary>
    /// Unlike Rotate122, this rotation has a double angle, so 12.5 is kept without rounding.
    /// </summary>
    public class Rotate123
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// This translate entry has double coordinates and no curve member, so it carries only a time
    /// and a position.
    /// </summary>
    public class Translate124
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }

    /// <summary>
    /// The scale entry paired with the Core5 group, with the same whole-number shape as Scale122.
    /// </summary>
    public class Scale123
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Pairs the double-angle Rotate123 and curve-less Translate124 with an int-based scale list.
    /// Because these mixes of int and double differ from KagebunshinFx72's, entries cannot be moved
    /// between the two holders without copying field by field.
    /// </summary>
    public class Core5
    {
        public List<Rotate123> rotate { get; set; }
        public List<Translate124> translate { get; set; }
        public List<Scale123> scale { get; set; }
    }

    public class Rotate124
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Double coordinates with a curve, so (0.25, -1.5) fits together with a curve string.
    /// </summary>
    public class Translate125
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale124
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// All three lists of this group accept fractional times, and its rotations and positions
    /// accept fractional values too.
    /// </summary>
    public class Chest5
    {
        public List<Rotate124> rotate { get; set; }
        public List<Translate125> translate { get; set; }
        public List<Scale124> scale { get; set; }
    }

    /// <summary>
    /// A rotation entry with no curve member: it records only when and by how much.
    /// </summary>
    public class Rotate125
    {
        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate126
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale125
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Combines curve-less double rotations with whole-number positions and scales.
    /// </summary>
    public class Head5
    {
        public List<Rotate125> rotate { get; set; }
        public List<Translate126> translate { get; set; }
        public List<Scale125> scale { get; set; }
    }

    /// <summary>
    /// Same members as Rotate125 but a separate type, so a list of one cannot be assigned to a
    /// property typed for the other.
    /// </summary>
    public class Rotate126
    {
        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate127
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale126
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// The jaw part's bone-side group. Jaw11 on the slot side and Jaw10 in Bones4 are distinct
    /// types despite the similar names.
    /// </summary>
    public class Jaw12
    {
        public List<Rotate126> rotate { get; set; }
        public List<Translate127> translate { get; set; }
        public List<Scale126> scale { get; set; }
    }

    public class Rotate127
    {
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// The coordinate types differ here. x is a double and y is an int, so (2.5, 4) fits while (2,
    /// 4.5) does not, and no curve is stored.
    /// </summary>
    public class Translate128
    {
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
    }

    public class Scale127
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Groups int-angle rotations with mixed-precision, curve-less positions.
    /// </summary>
    public class LegFrontLowerL16
    {
        public List<Rotate127> rotate { get; set; }
        public List<Translate128> translate { get; set; }
        public List<Scale127> scale { get; set; }
    }

    public class Rotate128
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate129
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale128
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontUpperL12
    {
        public List<Rotate128> rotate { get; set; }
        public List<Translate129> translate { get; set; }
        public List<Scale128> scale { get; set; }
    }

    public class Rotate129
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// This is the mirror of Translate128. x is an int and y is a double, so (2, 4.5) fits and
    /// (2.5, 4) does not.
    /// </summary>
    public class Translate130
    {
        public double time { get; set; }
        public int x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale129
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontMiddleL12
    {
        public List<Rotate129> rotate { get; set; }
        public List<Translate130> translate { get; set; }
        public List<Scale129> scale { get; set; }
    }

    /// <summary>
    /// Whole-number angle with a curve. Its partner Translate131 has double coordinates but no
    /// curve.
    /// </summary>
    public class Rotate130
    {
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate131
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }

    public class Scale130
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Groups whole-number rotations with fractional, curve-less positions for the right-hand
    /// counterpart of LegFrontLowerL16.
    /// </summary>
    public class LegFrontLowerR16
    {
        public List<Rotate130> rotate { get; set; }
        public List<Translate131> translate { get; set; }
        public List<Scale130> scale { get; set; }
    }

    public class Rotate131
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate132
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale131
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Unlike the left-side group, both position coordinates here are whole numbers while rotations
    /// are fractional.
    /// </summary>
    public class LegFrontUpperR12
    {
        public List<Rotate131> rotate { get; set; }
        public List<Translate132> translate { get; set; }
        public List<Scale131> scale { get; set; }
    }

    public class Rotate132
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate133
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale132
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Same member types as LegFrontUpperR12, but its lists are typed to separate classes.
    /// </summary>
    public class LegFrontMiddleR12
    {
        public List<Rotate132> rotate { get; set; }
        public List<Translate133> translate { get; set; }
        public List<Scale132> scale { get; set; }
    }

    /// <summary>
    /// A curve-less rotation, used by the Tail20 group.
    /// </summary>
    public class Rotate133
    {
        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate134
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale133
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Only the rotation list of this group lacks a curve; its positions and scales carry one.
    /// </summary>
    public class Tail20
    {
        public List<Rotate133> rotate { get; set; }
        public List<Translate134> translate { get; set; }
        public List<Scale133> scale { get; set; }
    }

    /// <summary>
    /// Another rotation with a double angle and a curve, with whole-number position and scale
    /// entries following.
    /// </summary>
    public class Rotate134
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate135
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale134
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// An IK entry with an int time and a flag. An unassigned bool reads as false and an unassigned
    /// int as 0, so an entry whose values were never set looks the same as one explicitly set to
    /// time 0 and false.
    /// </summary>
    public class FootBackLowerL4
    {
        public int time { get; set; }
        public bool bendPositive { get; set; }
    }

    public class LegBackLowerR14
    {
        public int time { get; set; }
        public bool bendPositive { get; set; }
    }

    public class LegFrontLowerL14
    {
        public int time { get; set; }
        public bool bendPositive { get; set; }
    }

    public class LegFrontLowerR14
    {
        public int time { get; set; }
        public bool bendPositive { get; set; }
    }

    /// <summary>
    /// Keeps four lists of flag entries, one per named part. The first property name begins with
    /// foot while the others begin with leg, and each uses its own entry type.
    /// </summary>
    public class Ik5
    {
        public List<FootBackLowerL4> foot_back_lower_l { get; set; }
        public List<LegBackLowerR14> leg_back_lower_r { get; set; }
        public List<LegFrontLowerL14> leg_front_lower_l { get; set; }
        public List<LegFrontLowerR14> leg_front_lower_r { get; set; }
    }

    /// <summary>
    /// An entry that carries only an int time and no other data, so whole-number times are all it
    /// can record.
    /// </summary>
    public class Body14
    {
        public int time { get; set; }
    }

    public class Body13
    {
        public List<Body14> body { get; set; }
    }

    /// <summary>
    /// The nullable members let a missing value stay distinct from zero: an offset of null differs
    /// from an offset of 0. The vertices list may also hold null elements between numbers, so a
    /// reader has to test each element before using it as a double.
    /// </summary>
    public class HeadArmor14
    {
        public double time { get; set; }
        public int? offset { get; set; }
        public List<double?> vertices { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Wraps the list of head_armor entries for the deform group under Default5.
    /// </summary>
    public class HeadArmor13
    {
        public List<HeadArmor14> head_armor { get; set; }
    }

    /// <summary>
    /// An entry with an int time only, like Body14, for the left middle back leg.
    /// </summary>
    public class LegBackMiddleL14
    {
        public int time { get; set; }
    }

    public class LegBackMiddleL13
    {
        public List<LegBackMiddleL14> leg_back_middle_l { get; set; }
    }

    public class LegBackMiddleR14
    {
        public int time { get; set; }
    }

    public class LegBackMiddleR13
    {
        public List<LegBackMiddleR14> leg_back_middle_r { get; set; }
    }

    /// <summary>
    /// An entry with an int time only, used by the tail list in Tail17.
    /// </summary>
    public class Tail18
    {
        public int time { get; set; }
    }

    public class Tail17
    {
        public List<Tail18> tail { get; set; }
    }

    /// <summary>
    /// Gathers five per-part deform groups. Each is a wrapper object whose single property holds
    /// the list, so reaching an entry takes two null checks, for example default, then body, then
    /// body again.
    /// </summary>
    public class Default5
    {
        public Body13 body { get; set; }
        public HeadArmor13 head_armor { get; set; }
        public LegBackMiddleL13 leg_back_middle_l { get; set; }
        public LegBackMiddleR13 leg_back_middle_r { get; set; }
        public Tail17 tail { get; set; }
    }

    /// <summary>
    /// The @ prefix lets the reserved word default serve as the property name. The member is named
    /// default for reflection and any name-based mapping, and C# code reads it as deform.@default.
    /// </summary>
    public class Deform4
    {
        public Default5 @default { get; set; }
    }

    /// <summary>
    /// A named event at a fractional time. Neither member is checked, so duplicates, nulls and
    /// unsorted times are all kept as given.
    /// </summary>
    public class Event4
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Root of the tree, reached by nothing else here. Events are a single flat list, while slots,
    /// bones, IK and deform each go through their own nested group object.
    /// </summary>
    public class Die
    {
        public Slots4 slots { get; set; }
        public Bones4 bones { get; set; }
        public Ik5 ik { get; set; }
        public Deform4 deform { get; set; }
        public List<Event4> events { get; set; }
    }

    /// <summary>
    /// A color entry at a given time. The color is kept as an unparsed string, so its format is
    /// left to whatever reads it.
    /// </summary>
    public class Color82
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// An attachment entry pairs a time with a name string. A null name is stored as null, and
    /// nothing here distinguishes it from an empty name.
    /// </summary>
    public class Attachment81
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Each slot-side holder, this one included, has two parallel lists, color and attachment, that
    /// are filled and read independently. Their lengths and times need not match.
    /// </summary>
    public class ArmorBackLegL7
    {
        public List<Color82> color { get; set; }
        public List<Attachment81> attachment { get; set; }
    }

    public class Color83
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment82
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// The slot-side body holder. Body13, Body14 and Body15 are separate types, so the body
    /// property of Slots5 and the body property of Default5 are not interchangeable.
    /// </summary>
    public class Body15
    {
        public List<Color83> color { get; set; }
        public List<Attachment82> attachment { get; set; }
    }

    public class Color84
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment83
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class Canine7
    {
        public List<Color84> color { get; set; }
        public List<Attachment83> attachment { get; set; }
    }

    public class Color85
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment84
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// The slot-side ear group, a distinct type from the Ear10 type used by Bones4.ear.
    /// </summary>
    public class Ear11
    {
        public List<Color85> color { get; set; }
        public List<Attachment84> attachment { get; set; }
    }

    public class Color86
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment85
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Head armor appears both here, with color and attachment lists, and under deform, with vertex
    /// lists. The two groups share a name and nothing else.
    /// </summary>
    public class HeadArmor15
    {
        public List<Color86> color { get; set; }
        public List<Attachment85> attachment { get; set; }
    }

    public class Color87
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment86
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class Jaw11
    {
        public List<Color87> color { get; set; }
        public List<Attachment86> attachment { get; set; }
    }

    public class Color88
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment87
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// The lower-left back leg slot group. Its entries follow the same time, color and curve layout
    /// as the others.
    /// </summary>
    public class LegBackLowerL11
    {
        public List<Color88> color { get; set; }
        public List<Attachment87> attachment { get; set; }
    }

    public class Color89
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment88
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegBackLowerR15
    {
        public List<Color89> color { get; set; }
        public List<Attachment88> attachment { get; set; }
    }

    public class Color90
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment89
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegBackMiddleL15
    {
        public List<Color90> color { get; set; }
        public List<Attachment89> attachment { get; set; }
    }

    public class Color91
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment90
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegBackMiddleR15
    {
        public List<Color91> color { get; set; }
        public List<Attachment90> attachment { get; set; }
    }

    public class Color92
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment91
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// The slot group for the upper right back leg.
    /// </summary>
    public class LegBackUpperR11
    {
        public List<Color92> color { get; set; }
        public List<Attachment91> attachment { get; set; }
    }

    public class Color93
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment92
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontLowerL15
    {
        public List<Color93> color { get; set; }
        public List<Attachment92> attachment { get; set; }
    }

    public class Color94
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment93
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontLowerR15
    {
        public List<Color94> color { get; set; }
        public List<Attachment93> attachment { get; set; }
    }

    public class Color95
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment94
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontMiddleL11
    {
        public List<Color95> color { get; set; }
        public List<Attachment94> attachment { get; set; }
    }

    public class Color96
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment95
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontMiddleR11
    {
        public List<Color96> color { get; set; }
        public List<Attachment95> attachment { get; set; }
    }

    public class Color97
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment96
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontUpperL11
    {
        public List<Color97> color { get; set; }
        public List<Attachment96> attachment { get; set; }
    }

    public class Color98
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment97
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontUpperR11
    {
        public List<Color98> color { get; set; }
        public List<Attachment97> attachment { get; set; }
    }

    public class Color99
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment98
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// The neck slot group. Bones4 holds neck_fluff instead, under a different name and type.
    /// </summary>
    public class Neck7
    {
        public List<Color99> color { get; set; }
        public List<Attachment98> attachment { get; set; }
    }

    public class Color100
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment99
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Shaped like every other slot group. The part name here matches the property name in Slots5.
    /// </summary>
    public class RankCShadow7
    {
        public List<Color100> color { get; set; }
        public List<Attachment99> attachment { get; set; }
    }

    public class Color101
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment100
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// The last slot group. Tail17 and Tail20 elsewhere hold deform and bone data for the same part
    /// name.
    /// </summary>
    public class Tail19
    {
        public List<Color101> color { get; set; }
        public List<Attachment100> attachment { get; set; }
    }

    /// <summary>
    /// Maps each of its twenty named parts to a color-and-attachment holder. A part left unset
    /// stays null rather than holding empty lists.
    /// </summary>
    public class Slots5
    {
        public ArmorBackLegL7 armor_back_leg_l { get; set; }
        public Body15 body { get; set; }
        public Canine7 canine { get; set; }
        public Ear11 ear { get; set; }
        public HeadArmor15 head_armor { get; set; }
        public Jaw11 jaw { get; set; }
        public LegBackLowerL11 leg_back_lower_l { get; set; }
        public LegBackLowerR15 leg_back_lower_r { get; set; }
        public LegBackMiddleL15 leg_back_middle_l { get; set; }
        public LegBackMiddleR15 leg_back_middle_r { get; set; }
        public LegBackUpperR11 leg_back_upper_r { get; set; }
        public LegFrontLowerL15 leg_front_lower_l { get; set; }
        public LegFrontLowerR15 leg_front_lower_r { get; set; }
        public LegFrontMiddleL11 leg_front_middle_l { get; set; }
        public LegFrontMiddleR11 leg_front_middle_r { get; set; }
        public LegFrontUpperL11 leg_front_upper_l { get; set; }
        public LegFrontUpperR11 leg_front_upper_r { get; set; }
        public Neck7 neck { get; set; }
        public RankCShadow7 rank_c_shadow { get; set; }
        public Tail19 tail { get; set; }
    }

    /// <summary>
    /// A rotate, translate and scale group whose rotations and positions are all whole numbers,
    /// built from Rotate122, Translate123 and Scale122.
    /// </summary>
    public class Root5
    {
        public List<Rotate122> rotate { get; set; }
        public List<Translate123> translate { get; set; }
        public List<Scale122> scale { get; set; }
    }
}
