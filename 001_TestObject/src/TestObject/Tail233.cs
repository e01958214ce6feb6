/*
 * Declares plain data-holder classes that nest into a tree and have only public auto-properties,
 * with no constructors or logic. At the top, Hurt holds groups for slots, bones, ik, deform and
 * events. Each group has one property per named part, and each part holds lists of small entries
 * that carry a double time plus values such as an angle, x/y, a color string, an attachment name
 * or a curve string. Nothing here validates, sorts, copies or fills values, so every list and
 * nested object stays null until a caller sets it, numbers start at zero and bools at false.
 * Classes with the same shape are repeated under different numbered names, so a change meant for
 * every copy of a shape must be made in each class by hand.
 */
using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Groups three parallel lists for one part; a null list and an empty list are different states
    /// here, and nothing in these types turns one into the other.
    /// </summary>
    public class Tail26
    {
        public List<Rotate134> rotate { set; get; }
        public List<Translate135> translate { set; get; }
        public List<Scale134> scale { set; get; }
    }

    /// <summary>
    /// Rotation entry whose angle is a double, so fractional values fit; the same shape with an int
    /// angle appears as Rotate137, Rotate139, Rotate143, Rotate146 and Rotate147.
    /// </summary>
    public class Rotate135
    {
        /// <summary>
        /// Time is a double on every entry class in this file; nothing checks that entries in a
        /// list are in increasing time order or that times are non-negative.
        /// </summary>
        public double time { set; get; }
        public double angle { set; get; }
        /// <summary>
        /// Curve is held as a raw string and never parsed here, so an unknown or misspelled value
        /// passes through unchanged to whatever reads it.
        /// </summary>
        public string curve { set; get; }
    }

    /// <summary>
    /// Translation entry whose x and y are ints, so only whole-number offsets can be held;
    /// Translate140, Translate144 and Translate148 use a double x instead.
    /// </summary>
    public class Translate136
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Scale entry with int x and y; because they are ints, a value such as 1.5 cannot be
    /// represented, and only Scale147 widens x to double.
    /// </summary>
    public class Scale135
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Same three-list layout as Tail26 but bound to the 135/136 entry types, so changes to one
    /// tail class do not carry over to the others.
    /// </summary>
    public class Tail36
    {
        public List<Rotate135> rotate { set; get; }
        public List<Translate136> translate { set; get; }
        public List<Scale135> scale { set; get; }
    }

    /// <summary>
    /// Identical in shape to Rotate135; the two are separate types and cannot be assigned to each
    /// other's lists.
    /// </summary>
    public class Rotate136
    {
        public double time { set; get; }
        public double angle { set; get; }
        public string curve { set; get; }
    }

    public class Translate137
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    public class Scale136
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Third tail part; its lists are typed to the 136/137 entry classes declared just above it.
    /// </summary>
    public class Tail46
    {
        public List<Rotate136> rotate { set; get; }
        public List<Translate137> translate { set; get; }
        public List<Scale136> scale { set; get; }
    }

    /// <summary>
    /// Rotation entry with an int angle, so an angle of 12.5 cannot be stored; switching it to
    /// double would change the shape every user of Ear12 sees.
    /// </summary>
    public class Rotate137
    {
        public double time { set; get; }
        public int angle { set; get; }
        public string curve { set; get; }
    }

    public class Translate138
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    public class Scale137
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Part holder whose rotate list uses the int-angle Rotate137, while its translate and scale
    /// lists use the usual int x/y shapes.
    /// </summary>
    public class Ear12
    {
        public List<Rotate137> rotate { set; get; }
        public List<Translate138> translate { set; get; }
        public List<Scale137> scale { set; get; }
    }

    /// <summary>
    /// Double-angle rotation entry used by LegBackUpperL5.
    /// </summary>
    public class Rotate138
    {
        public double time { set; get; }
        public double angle { set; get; }
        public string curve { set; get; }
    }

    public class Translate139
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    public class Scale138
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Three lists for one leg part; any of them may be null when never assigned, so readers must
    /// check each before iterating.
    /// </summary>
    public class LegBackUpperL5
    {
        public List<Rotate138> rotate { set; get; }
        public List<Translate139> translate { set; get; }
        public List<Scale138> scale { set; get; }
    }

    /// <summary>
    /// Int-angle rotation entry paired with the double-x translation in LegBackLowerL12.
    /// </summary>
    public class Rotate139
    {
        public double time { set; get; }
        public int angle { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Translation entry with a double x but an int y, and with no curve property, so there is
    /// nowhere in this class to record a curve for these entries.
    /// </summary>
    public class Translate140
    {
        public double time { set; get; }
        /// <summary>
        /// Only x is double here; y stays int, so a fractional y still cannot be held.
        /// </summary>
        public double x { set; get; }
        public int y { set; get; }
    }

    public class Scale139
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Part holder mixing the int-angle Rotate139, the curve-less Translate140 and an int Scale139.
    /// </summary>
    public class LegBackLowerL12
    {
        public List<Rotate139> rotate { set; get; }
        public List<Translate140> translate { set; get; }
        public List<Scale139> scale { set; get; }
    }

    public class Rotate140
    {
        public double time { set; get; }
        public double angle { set; get; }
        public string curve { set; get; }
    }

    public class Translate141
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    public class Scale140
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// First of the two middle segments on this side; Middle1 and Middle2 use separate but
    /// identically shaped entry types.
    /// </summary>
    public class LegBackMiddle1L5
    {
        public List<Rotate140> rotate { set; get; }
        public List<Translate141> translate { set; get; }
        public List<Scale140> scale { set; get; }
    }

    public class Rotate141
    {
        public double time { set; get; }
        public double angle { set; get; }
        public string curve { set; get; }
    }

    public class Translate142
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    public class Scale141
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Second middle segment; its lists are typed to the 141/142 entry classes, not to those of
    /// LegBackMiddle1L5.
    /// </summary>
    public class LegBackMiddle2L5
    {
        public List<Rotate141> rotate { set; get; }
        public List<Translate142> translate { set; get; }
        public List<Scale141> scale { set; get; }
    }

    public class Rotate142
    {
        public double time { set; get; }
        public double angle { set; get; }
        public string curve { set; get; }
    }

    public class Translate143
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    public class Scale142
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Upper right leg holder using the double-angle Rotate142.
    /// </summary>
    public class LegBackUpperR12
    {
        public List<Rotate142> rotate { set; get; }
        public List<Translate143> translate { set; get; }
        public List<Scale142> scale { set; get; }
    }

    /// <summary>
    /// Int-angle rotation entry; it has the same shape as Rotate139 on the left side but is a
    /// distinct type.
    /// </summary>
    public class Rotate143
    {
        public double time { set; get; }
        public int angle { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Mirrors Translate140: double x, int y and no curve property.
    /// </summary>
    public class Translate144
    {
        public double time { set; get; }
        public double x { set; get; }
        public int y { set; get; }
    }

    public class Scale143
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Lower right leg holder combining an int-angle rotation, a curve-less translation with double
    /// x, and an int scale.
    /// </summary>
    public class LegBackLowerR16
    {
        public List<Rotate143> rotate { set; get; }
        public List<Translate144> translate { set; get; }
        public List<Scale143> scale { set; get; }
    }

    public class Rotate144
    {
        public double time { set; get; }
        public double angle { set; get; }
        public string curve { set; get; }
    }

    public class Translate145
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    public class Scale144
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Right-side first middle segment; same layout as LegBackMiddle1L5 under different entry
    /// types.
    /// </summary>
    public class LegBackMiddle1R5
    {
        public List<Rotate144> rotate { set; get; }
        public List<Translate145> translate { set; get; }
        public List<Scale144> scale { set; get; }
    }

    public class Rotate145
    {
        public double time { set; get; }
        public double angle { set; get; }
        public string curve { set; get; }
    }

    public class Translate146
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    public class Scale145
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Right-side second middle segment, typed to the 145/146 entry classes.
    /// </summary>
    public class LegBackMiddle2R5
    {
        public List<Rotate145> rotate { set; get; }
        public List<Translate146> translate { set; get; }
        public List<Scale145> scale { set; get; }
    }

    /// <summary>
    /// Int-angle rotation entry used only by NeckFluff5.
    /// </summary>
    public class Rotate146
    {
        public double time { set; get; }
        public int angle { set; get; }
        public string curve { set; get; }
    }

    public class Translate147
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    public class Scale146
    {
        public double time { set; get; }
        public int x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Part holder whose rotate list holds whole-number angles only.
    /// </summary>
    public class NeckFluff5
    {
        public List<Rotate146> rotate { set; get; }
        public List<Translate147> translate { set; get; }
        public List<Scale146> scale { set; get; }
    }

    /// <summary>
    /// Int-angle rotation entry for Shadow5.
    /// </summary>
    public class Rotate147
    {
        public double time { set; get; }
        public int angle { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Third curve-less translation with double x and int y; entries in it have no curve at all.
    /// </summary>
    public class Translate148
    {
        public double time { set; get; }
        public double x { set; get; }
        public int y { set; get; }
    }

    /// <summary>
    /// The only scale entry here with a double x; y remains int.
    /// </summary>
    public class Scale147
    {
        public double time { set; get; }
        public double x { set; get; }
        public int y { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Holder whose translate and scale lists both allow a fractional x, unlike most other parts.
    /// </summary>
    public class Shadow5
    {
        public List<Rotate147> rotate { set; get; }
        public List<Translate148> translate { set; get; }
        public List<Scale147> scale { set; get; }
    }

    /// <summary>
    /// Bone group with twenty-six properties, one per part, each holding its own
    /// rotate/translate/scale lists; any part left unset is null, so readers must check each before
    /// use.
    /// </summary>
    public class Bones5
    {
        /// <summary>
        /// Property names are lower-case with underscores and differ from the class names; anything
        /// that matches members by name depends on these property names, not on the class names.
        /// </summary>
        public Root5 root { set; get; }
        public Core5 core { set; get; }
        public Chest5 chest { set; get; }
        public Head5 head { set; get; }
        public Jaw12 jaw { set; get; }
        public LegFrontLowerL16 leg_front_lower_l { set; get; }
        public LegFrontUpperL12 leg_front_upper_l { set; get; }
        public LegFrontMiddleL12 leg_front_middle_l { set; get; }
        public LegFrontLowerR16 leg_front_lower_r { set; get; }
        public LegFrontUpperR12 leg_front_upper_r { set; get; }
        public LegFrontMiddleR12 leg_front_middle_r { set; get; }
        /// <summary>
        /// The four tail properties each use a different class, so a change meant for every tail
        /// segment has to be repeated in Tail20, Tail26, Tail36 and Tail46.
        /// </summary>
        public Tail20 tail { set; get; }
        public Tail26 tail_2 { set; get; }
        public Tail36 tail_3 { set; get; }
        public Tail46 tail_4 { set; get; }
        public Ear12 ear { set; get; }
        public LegBackUpperL5 leg_back_upper_l { set; get; }
        public LegBackLowerL12 leg_back_lower_l { set; get; }
        public LegBackMiddle1L5 leg_back_middle_1_l { set; get; }
        public LegBackMiddle2L5 leg_back_middle_2_l { set; get; }
        public LegBackUpperR12 leg_back_upper_r { set; get; }
        public LegBackLowerR16 leg_back_lower_r { set; get; }
        public LegBackMiddle1R5 leg_back_middle_1_r { set; get; }
        public LegBackMiddle2R5 leg_back_middle_2_r { set; get; }
        public NeckFluff5 neck_fluff { set; get; }
        public Shadow5 shadow { set; get; }
    }

    /// <summary>
    /// Entry with a time, a bendPositive flag and a curve; it has no numeric value of its own.
    /// </summary>
    public class FootBackLowerL5
    {
        public double time { set; get; }
        /// <summary>
        /// A bool property starts as false, so an entry that never sets it cannot be told apart
        /// from one set to false.
        /// </summary>
        public bool bendPositive { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Same shape as FootBackLowerL5, under a distinct type.
    /// </summary>
    public class LegBackLowerR17
    {
        public double time { set; get; }
        public bool bendPositive { set; get; }
        public string curve { set; get; }
    }

    public class LegFrontLowerL17
    {
        public double time { set; get; }
        public bool bendPositive { set; get; }
        public string curve { set; get; }
    }

    public class LegFrontLowerR17
    {
        public double time { set; get; }
        public bool bendPositive { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Four lists of bend entries; the first is named and typed with a foot prefix, while the other
    /// three use a leg prefix.
    /// </summary>
    public class Ik6
    {
        public List<FootBackLowerL5> foot_back_lower_l { set; get; }
        public List<LegBackLowerR17> leg_back_lower_r { set; get; }
        public List<LegFrontLowerL17> leg_front_lower_l { set; get; }
        public List<LegFrontLowerR17> leg_front_lower_r { set; get; }
    }

    /// <summary>
    /// Entry with only a time and a curve, carrying no value; Body16 wraps a list of them.
    /// </summary>
    public class Body17
    {
        public double time { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Wrapper whose single property repeats the part name, giving a nesting of Default6.body.body.
    /// </summary>
    public class Body16
    {
        public List<Body17> body { set; get; }
    }

    /// <summary>
    /// Entry carrying an optional offset and a vertex list next to the usual time and curve.
    /// </summary>
    public class HeadArmor17
    {
        public double time { set; get; }
        /// <summary>
        /// Nullable int, so an absent offset stays null and stays distinct from an offset of 0;
        /// readers should test HasValue rather than assume zero.
        /// </summary>
        public int? offset { set; get; }
        /// <summary>
        /// Both the list and each element may be null, so code summing or copying vertices must
        /// handle a null list and null items separately.
        /// </summary>
        public List<double?> vertices { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Wrapper holding the head_armor list of HeadArmor17 entries.
    /// </summary>
    public class HeadArmor16
    {
        public List<HeadArmor17> head_armor { set; get; }
    }

    /// <summary>
    /// Time-and-curve-only entry for the left middle back leg.
    /// </summary>
    public class LegBackMiddleL17
    {
        public double time { set; get; }
        public string curve { set; get; }
    }

    public class LegBackMiddleL16
    {
        public List<LegBackMiddleL17> leg_back_middle_l { set; get; }
    }

    /// <summary>
    /// Same shape as LegBackMiddleL17, used for the right side.
    /// </summary>
    public class LegBackMiddleR17
    {
        public double time { set; get; }
        public string curve { set; get; }
    }

    public class LegBackMiddleR16
    {
        public List<LegBackMiddleR17> leg_back_middle_r { set; get; }
    }

    /// <summary>
    /// Time-and-curve-only entry for the tail, wrapped by Tail21.
    /// </summary>
    public class Tail27
    {
        public double time { set; get; }
        public string curve { set; get; }
    }

    public class Tail21
    {
        public List<Tail27> tail { set; get; }
    }

    /// <summary>
    /// Groups five wrappers, each holding one list of entries for a single part.
    /// </summary>
    public class Default6
    {
        public Body16 body { set; get; }
        public HeadArmor16 head_armor { set; get; }
        public LegBackMiddleL16 leg_back_middle_l { set; get; }
        public LegBackMiddleR16 leg_back_middle_r { set; get; }
        public Tail21 tail { set; get; }
    }

    /// <summary>
    /// Holder with a single property.
    /// </summary>
    public class Deform5
    {
        /// <summary>
        /// The @ prefix is needed because default is a C# keyword; it lets the property be named
        /// exactly default, which is the name any name-based matching will use.
        /// </summary>
        public Default6 @default { set; get; }
    }

    /// <summary>
    /// Entry naming something at a given time; name may be null, and nothing checks it against a
    /// known set.
    /// </summary>
    public class Event5
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    /// <summary>
    /// Root of the tree for this group, combining slots, bones, ik, deform and a flat event list;
    /// every member starts null until assigned.
    /// </summary>
    public class Hurt
    {
        /// <summary>
        /// Typed Slots5, not the Slots6 declared below; they are separate classes, so changing the
        /// part list of one does not change the other.
        /// </summary>
        public Slots5 slots { set; get; }
        public Bones5 bones { set; get; }
        public Ik6 ik { set; get; }
        public Deform5 deform { set; get; }
        /// <summary>
        /// A plain list of Event5 entries, with no grouping by part, unlike the other members.
        /// </summary>
        public List<Event5> events { set; get; }
    }

    /// <summary>
    /// Color entry whose color is a raw string; its format is not checked or converted here.
    /// </summary>
    public class Color102
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    /// <summary>
    /// Attachment entry pairing a time with a name; a null name is simply stored.
    /// </summary>
    public class Attachment101
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    /// <summary>
    /// Each slot part holds a color list and an attachment list, and either may be null.
    /// </summary>
    public class ArmorBackLegL8
    {
        public List<Color102> color { set; get; }
        public List<Attachment101> attachment { set; get; }
    }

    public class Color103
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment102
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    /// <summary>
    /// Same color/attachment layout, typed to Color103 and Attachment102.
    /// </summary>
    public class Body18
    {
        public List<Color103> color { set; get; }
        public List<Attachment102> attachment { set; get; }
    }

    public class Color104
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment103
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    /// <summary>
    /// Slot part using its own numbered color and attachment types, following the same pattern.
    /// </summary>
    public class Canine8
    {
        public List<Color104> color { set; get; }
        public List<Attachment103> attachment { set; get; }
    }

    public class Color105
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment104
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    public class Ear13
    {
        public List<Color105> color { set; get; }
        public List<Attachment104> attachment { set; get; }
    }

    public class Color106
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment105
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    /// <summary>
    /// Slot holder for head armor; it is separate from HeadArmor16 and HeadArmor17, which belong to
    /// the deform group.
    /// </summary>
    public class HeadArmor18
    {
        public List<Color106> color { set; get; }
        public List<Attachment105> attachment { set; get; }
    }

    public class Color107
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment106
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    public class Jaw13
    {
        public List<Color107> color { set; get; }
        public List<Attachment106> attachment { set; get; }
    }

    public class Color108
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment107
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    /// <summary>
    /// Left lower back leg slot; the right side uses LegBackLowerR18 with distinct entry types.
    /// </summary>
    public class LegBackLowerL13
    {
        public List<Color108> color { set; get; }
        public List<Attachment107> attachment { set; get; }
    }

    public class Color109
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment108
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    public class LegBackLowerR18
    {
        public List<Color109> color { set; get; }
        public List<Attachment108> attachment { set; get; }
    }

    public class Color110
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment109
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    public class LegBackMiddleL18
    {
        public List<Color110> color { set; get; }
        public List<Attachment109> attachment { set; get; }
    }

    public class Color111
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment110
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    public class LegBackMiddleR18
    {
        public List<Color111> color { set; get; }
        public List<Attachment110> attachment { set; get; }
    }

    public class Color112
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment111
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    /// <summary>
    /// Only the right upper back leg has a slot class in Slots6; there is no left counterpart in
    /// that group.
    /// </summary>
    public class LegBackUpperR13
    {
        public List<Color112> color { set; get; }
        public List<Attachment111> attachment { set; get; }
    }

    public class Color113
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment112
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    /// <summary>
    /// Front-leg slot classes from here to LegFrontUpperR13 repeat the same two-list shape under a
    /// new number each time.
    /// </summary>
    public class LegFrontLowerL18
    {
        public List<Color113> color { set; get; }
        public List<Attachment112> attachment { set; get; }
    }

    public class Color114
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment113
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    public class LegFrontLowerR18
    {
        public List<Color114> color { set; get; }
        public List<Attachment113> attachment { set; get; }
    }

    public class Color115
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment114
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    public class LegFrontMiddleL13
    {
        public List<Color115> color { set; get; }
        public List<Attachment114> attachment { set; get; }
    }

    public class Color116
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment115
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    public class LegFrontMiddleR13
    {
        public List<Color116> color { set; get; }
        public List<Attachment115> attachment { set; get; }
    }

    public class Color117
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment116
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    public class LegFrontUpperL13
    {
        public List<Color117> color { set; get; }
        public List<Attachment116> attachment { set; get; }
    }

    public class Color118
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment117
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    public class LegFrontUpperR13
    {
        public List<Color118> color { set; get; }
        public List<Attachment117> attachment { set; get; }
    }

    public class Color119
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment118
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    /// <summary>
    /// Neck slot holder; it has no matching bone property in Bones5, which has neck_fluff instead.
    /// </summary>
    public class Neck8
    {
        public List<Color119> color { set; get; }
        public List<Attachment118> attachment { set; get; }
    }

    public class Color120
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment119
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    /// <summary>
    /// Slot holder whose name differs from the bone-side Shadow5; the two are unrelated types.
    /// </summary>
    public class RankCShadow8
    {
        public List<Color120> color { set; get; }
        public List<Attachment119> attachment { set; get; }
    }

    public class Color121
    {
        public double time { set; get; }
        public string color { set; get; }
        public string curve { set; get; }
    }

    public class Attachment120
    {
        public double time { set; get; }
        public string name { set; get; }
    }

    /// <summary>
    /// Tail slot holder with color and attachment lists, unrelated to the bone-side tail classes.
    /// </summary>
    public class Tail28
    {
        public List<Color121> color { set; get; }
        public List<Attachment120> attachment { set; get; }
    }

    /// <summary>
    /// Slot group with twenty properties, one per part, each holding its color and attachment
    /// lists; any property left unset is null.
    /// </summary>
    public class Slots6
    {
        public ArmorBackLegL8 armor_back_leg_l { set; get; }
        public Body18 body { set; get; }
        public Canine8 canine { set; get; }
        public Ear13 ear { set; get; }
        public HeadArmor18 head_armor { set; get; }
        public Jaw13 jaw { set; get; }
        public LegBackLowerL13 leg_back_lower_l { set; get; }
        public LegBackLowerR18 leg_back_lower_r { set; get; }
        public LegBackMiddleL18 leg_back_middle_l { set; get; }
        public LegBackMiddleR18 leg_back_middle_r { set; get; }
        public LegBackUpperR13 leg_back_upper_r { set; get; }
        public LegFrontLowerL18 leg_front_lower_l { set; get; }
        public LegFrontLowerR18 leg_front_lower_r { set; get; }
        public LegFrontMiddleL13 leg_front_middle_l { set; get; }
        public LegFrontMiddleR13 leg_front_middle_r { set; get; }
        public LegFrontUpperL13 leg_front_upper_l { set; get; }
        public LegFrontUpperR13 leg_front_upper_r { set; get; }
        public Neck8 neck { set; get; }
        public RankCShadow8 rank_c_shadow { set; get; }
        public Tail28 tail { set; get; }
    }
}
