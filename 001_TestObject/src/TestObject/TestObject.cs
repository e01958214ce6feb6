/*
 * Describes a nested tree of time-stamped entries as plain classes that have only public get/set
 * auto-properties and no behavior. Events holds one object per event name, and Slots holds one
 * object per slot name. Each slot object carries a list of color entries and a list of attachment
 * entries. Root and the classes after it each carry lists of rotate, translate and scale entries.
 * Nothing here computes or validates anything: a new instance starts with every list and object
 * property null and every number at 0, so the code that fills or reads the tree owns all checks.
 */
using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Property names are lower-case with underscores, while their types use Pascal-case names
    /// without underscores. Every property is null on a new instance, so a caller must test each
    /// one before reading any member of it.
    /// </summary>
    public class Events
    {
        public AttackHit attack_hit { get; set; }
        public BuffOn buff_on { get; set; }
        public End end { get; set; }
        public HurtBlink hurt_blink { get; set; }
        public LeapEnd leap_end { get; set; }
        public LeapStart leap_start { get; set; }
        public Sfx sfx { get; set; }
        public SkillHit skill_hit { get; set; }
        /// <summary>
        /// skill_hit_claw_45 and skill_hit_claw_45_2 have the distinct types SkillHitClaw45 and
        /// SkillHitClaw452, so an object of one cannot be assigned to the other, even if the two
        /// classes hold the same members.
        /// </summary>
        public SkillHitClaw45 skill_hit_claw_45 { get; set; }
        public SkillHitClaw452 skill_hit_claw_45_2 { get; set; }
        public SkillHitClawHorizontal skill_hit_claw_horizontal { get; set; }
        public SkillHitClawHorizontal2 skill_hit_claw_horizontal_2 { get; set; }
        public SkillHitClawHorizontal3 skill_hit_claw_horizontal_3 { get; set; }
        public Start start { get; set; }
    }

    /// <summary>
    /// One time-stamped color entry. time is a double, so fractional values such as 0.25 are kept.
    /// color and curve are free strings with no format enforced, so any text, an empty string or
    /// null is accepted.
    /// </summary>
    public class Color
    {
        /// <summary>
        /// Nothing in this class or its list sorts entries by time or rejects two entries with the
        /// same time; order and uniqueness rest entirely with whoever builds the list.
        /// </summary>
        public double time { get; set; }
        /// <summary>
        /// Held as text rather than as numbers; nothing here parses it or checks its length, so a
        /// malformed value only shows up where it is read.
        /// </summary>
        public string color { get; set; }
        /// <summary>
        /// Null when not set; every curve property in this file is an optional string of this kind.
        /// </summary>
        public string curve { get; set; }
    }

    /// <summary>
    /// One time-stamped attachment entry; name may be null or empty, and nothing here ties it to
    /// any other object in the tree.
    /// </summary>
    public class Attachment
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot-style container with two independent lists whose lengths need not match, since nothing
    /// pairs a color entry with an attachment entry. Both lists start null, so calling color.Add on
    /// a fresh instance throws NullReferenceException until a list is assigned.
    /// </summary>
    public class ArmorBackLegL3
    {
        /// <summary>
        /// Accepts Color only; Color2 through Color20 have the same three properties but are
        /// distinct types and cannot be added here.
        /// </summary>
        public List<Color> color { get; set; }
        public List<Attachment> attachment { get; set; }
    }

    /// <summary>
    /// Same shape as Color but a separate type, used only by Body3. Turning one into the other
    /// means copying time, color and curve by hand.
    /// </summary>
    public class Color2
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Each numbered Attachment type pairs with the Color type of the same number inside one slot
    /// class, as Attachment2 does with Color2 in Body3.
    /// </summary>
    public class Attachment2
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Same two-list layout as ArmorBackLegL3; the suffix belongs to the name and changes nothing
    /// in the contents.
    /// </summary>
    public class Body3
    {
        public List<Color2> color { get; set; }
        public List<Attachment2> attachment { get; set; }
    }

    public class Color3
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment3
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class Canine3
    {
        public List<Color3> color { get; set; }
        public List<Attachment3> attachment { get; set; }
    }

    public class Color4
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment4
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Ear3 is slot-style, with color and attachment lists. It is a different class from Ear4
    /// further down, which holds rotate, translate and scale lists.
    /// </summary>
    public class Ear3
    {
        public List<Color4> color { get; set; }
        public List<Attachment4> attachment { get; set; }
    }

    public class Color5
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment5
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class HeadArmor3
    {
        public List<Color5> color { get; set; }
        public List<Attachment5> attachment { get; set; }
    }

    public class Color6
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment6
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot-style Jaw3 and the bone-style Jaw4 below are unrelated types despite the shared stem.
    /// </summary>
    public class Jaw3
    {
        public List<Color6> color { get; set; }
        public List<Attachment6> attachment { get; set; }
    }

    public class Color7
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment7
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// The left and right variants are separate classes of identical shape. Code that handles both
    /// sides must treat each type on its own or copy entries field by field.
    /// </summary>
    public class LegBackLowerL3
    {
        public List<Color7> color { get; set; }
        public List<Attachment7> attachment { get; set; }
    }

    public class Color8
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment8
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegBackLowerR3
    {
        public List<Color8> color { get; set; }
        public List<Attachment8> attachment { get; set; }
    }

    public class Color9
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment9
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegBackMiddleL3
    {
        public List<Color9> color { get; set; }
        public List<Attachment9> attachment { get; set; }
    }

    public class Color10
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment10
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegBackMiddleR3
    {
        public List<Color10> color { get; set; }
        public List<Attachment10> attachment { get; set; }
    }

    public class Color11
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment11
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Same two-list shape as the other slot classes, with its own Color11 and Attachment11 item
    /// types.
    /// </summary>
    public class LegBackUpperR3
    {
        public List<Color11> color { get; set; }
        public List<Attachment11> attachment { get; set; }
    }

    public class Color12
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment12
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontLowerL3
    {
        public List<Color12> color { get; set; }
        public List<Attachment12> attachment { get; set; }
    }

    public class Color13
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment13
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontLowerR3
    {
        public List<Color13> color { get; set; }
        public List<Attachment13> attachment { get; set; }
    }

    public class Color14
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment14
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontMiddleL3
    {
        public List<Color14> color { get; set; }
        public List<Attachment14> attachment { get; set; }
    }

    public class Color15
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment15
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontMiddleR3
    {
        public List<Color15> color { get; set; }
        public List<Attachment15> attachment { get; set; }
    }

    public class Color16
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment16
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontUpperL3
    {
        public List<Color16> color { get; set; }
        public List<Attachment16> attachment { get; set; }
    }

    public class Color17
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment17
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontUpperR3
    {
        public List<Color17> color { get; set; }
        public List<Attachment17> attachment { get; set; }
    }

    public class Color18
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment18
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Neck3 follows the same slot layout; an empty neck is either a null Neck3 in Slots or a Neck3
    /// with null or empty lists, and readers have to handle both.
    /// </summary>
    public class Neck3
    {
        public List<Color18> color { get; set; }
        public List<Attachment18> attachment { get; set; }
    }

    public class Color19
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment19
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Identical in layout to every other slot class; only its Color19 and Attachment19 item types
    /// differ.
    /// </summary>
    public class RankCShadow3
    {
        public List<Color19> color { get; set; }
        public List<Attachment19> attachment { get; set; }
    }

    public class Color20
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment20
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot-style Tail3 is distinct from the bone-style Tail4 below.
    /// </summary>
    public class Tail3
    {
        public List<Color20> color { get; set; }
        public List<Attachment20> attachment { get; set; }
    }

    /// <summary>
    /// Holds one slot object per slot name, twenty properties in all, each of a different class. A
    /// slot with no data stays null, so code walking the slots must test each one for null before
    /// touching its color or attachment list.
    /// </summary>
    public class Slots
    {
        public ArmorBackLegL3 armor_back_leg_l { get; set; }
        public Body3 body { get; set; }
        public Canine3 canine { get; set; }
        public Ear3 ear { get; set; }
        public HeadArmor3 head_armor { get; set; }
        public Jaw3 jaw { get; set; }
        public LegBackLowerL3 leg_back_lower_l { get; set; }
        public LegBackLowerR3 leg_back_lower_r { get; set; }
        public LegBackMiddleL3 leg_back_middle_l { get; set; }
        public LegBackMiddleR3 leg_back_middle_r { get; set; }
        /// <summary>
        /// This holder has no left-hand twin among these properties. The LegBackUpperL class
        /// further down holds rotate, translate and scale lists and is not the type of any property
        /// here.
        /// </summary>
        public LegBackUpperR3 leg_back_upper_r { get; set; }
        public LegFrontLowerL3 leg_front_lower_l { get; set; }
        public LegFrontLowerR3 leg_front_lower_r { get; set; }
        public LegFrontMiddleL3 leg_front_middle_l { get; set; }
        public LegFrontMiddleR3 leg_front_middle_r { get; set; }
        public LegFrontUpperL3 leg_front_upper_l { get; set; }
        public LegFrontUpperR3 leg_front_upper_r { get; set; }
        public Neck3 neck { get; set; }
        public RankCShadow3 rank_c_shadow { get; set; }
        public Tail3 tail { get; set; }
    }

    /// <summary>
    /// Rotation entry used by Root. angle is an int, so it holds whole numbers only, while Rotate2
    /// and most later rotate types use double. Storing 12.5 here needs an explicit cast, and
    /// (int)12.5 truncates to 12.
    /// </summary>
    public class Rotate
    {
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Integer x and y offsets with an optional curve. Translate2, Translate4 and several other
    /// translate types use double coordinates instead, so an entry cannot be copied between them
    /// without converting.
    /// </summary>
    public class Translate
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Every Scale type in this file has int x and y plus a curve, so scale factors can only be
    /// whole numbers. For example, 1 and 2 fit, but 1.5 needs an explicit cast that truncates it to
    /// 1.
    /// </summary>
    public class Scale
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Bone-style container with three independent lists, each null until assigned. Nothing
    /// requires the rotate, translate and scale lists to share times or lengths. Every number here
    /// other than time is an int.
    /// </summary>
    public class Root
    {
        public List<Rotate> rotate { get; set; }
        public List<Translate> translate { get; set; }
        public List<Scale> scale { get; set; }
    }

    /// <summary>
    /// Differs from Rotate only in using a double angle, so 12.5 is stored as given.
    /// </summary>
    public class Rotate2
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Has no curve property, unlike Translate, so an entry of this type cannot carry a curve
    /// string.
    /// </summary>
    public class Translate2
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }

    public class Scale2
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Combines a double-angle rotate, a double-coordinate translate without a curve, and an
    /// integer scale, so its lists cannot reuse Root's item types.
    /// </summary>
    public class Core
    {
        public List<Rotate2> rotate { get; set; }
        public List<Translate2> translate { get; set; }
        public List<Scale2> scale { get; set; }
    }

    public class Rotate3
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate3
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale3
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Rotate3 has a double angle while Translate3 has integer coordinates, so Chest mixes both
    /// numeric kinds within one container.
    /// </summary>
    public class Chest
    {
        public List<Rotate3> rotate { get; set; }
        public List<Translate3> translate { get; set; }
        public List<Scale3> scale { get; set; }
    }

    /// <summary>
    /// No curve property: an entry of this type holds only time and angle.
    /// </summary>
    public class Rotate4
    {
        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate4
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale4
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Pairs the curve-less Rotate4 with a Translate4 whose coordinates are double and which does
    /// carry a curve.
    /// </summary>
    public class Head
    {
        public List<Rotate4> rotate { get; set; }
        public List<Translate4> translate { get; set; }
        public List<Scale4> scale { get; set; }
    }

    /// <summary>
    /// Rotate5 and Translate5 below both lack a curve.
    /// </summary>
    public class Rotate5
    {
        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate5
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }

    public class Scale5
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Jaw4 is the only container in this file whose rotate and translate entries both carry no
    /// curve. Only its scale entries hold one.
    /// </summary>
    public class Jaw4
    {
        public List<Rotate5> rotate { get; set; }
        public List<Translate5> translate { get; set; }
        public List<Scale5> scale { get; set; }
    }

    public class Rotate6
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate6
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }

    public class Scale6
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Rotate and translate values are both double here. Rotate6 keeps a curve while Translate6
    /// drops it.
    /// </summary>
    public class LegFrontLowerL4
    {
        public List<Rotate6> rotate { get; set; }
        public List<Translate6> translate { get; set; }
        public List<Scale6> scale { get; set; }
    }

    public class Rotate7
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate7
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale7
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Unlike LegFrontLowerL4, its translate entries hold integer coordinates and a curve.
    /// </summary>
    public class LegFrontUpperL4
    {
        public List<Rotate7> rotate { get; set; }
        public List<Translate7> translate { get; set; }
        public List<Scale7> scale { get; set; }
    }

    public class Rotate8
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate8
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }

    public class Scale8
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Same numeric layout as LegFrontLowerL4: a double angle with a curve, and a double translate
    /// without one.
    /// </summary>
    public class LegFrontMiddleL4
    {
        public List<Rotate8> rotate { get; set; }
        public List<Translate8> translate { get; set; }
        public List<Scale8> scale { get; set; }
    }

    public class Rotate9
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate9
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }

    public class Scale9
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Matches LegFrontLowerL4 in numeric kinds and curve placement, yet it is a separate type.
    /// Copying entries between the two means rebuilding each one.
    /// </summary>
    public class LegFrontLowerR4
    {
        public List<Rotate9> rotate { get; set; }
        public List<Translate9> translate { get; set; }
        public List<Scale9> scale { get; set; }
    }

    public class Rotate10
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate10
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale10
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Its translate entries hold double coordinates and a curve, whereas LegFrontUpperL4 stores
    /// integer translates, so the two differ in precision.
    /// </summary>
    public class LegFrontUpperR4
    {
        public List<Rotate10> rotate { get; set; }
        public List<Translate10> translate { get; set; }
        public List<Scale10> scale { get; set; }
    }

    public class Rotate11
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate11
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale11
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Double translate with a curve here, while the Translate8 entries of LegFrontMiddleL4 have no
    /// curve.
    /// </summary>
    public class LegFrontMiddleR4
    {
        public List<Rotate11> rotate { get; set; }
        public List<Translate11> translate { get; set; }
        public List<Scale11> scale { get; set; }
    }

    /// <summary>
    /// Curve-less rotation entry, holding only time and a double angle.
    /// </summary>
    public class Rotate12
    {
        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate12
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale12
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Tail4, Tail22, Tail32 and Tail42 each pair a curve-less double rotate with a translate that
    /// has a curve. Tail4 alone uses double translate coordinates, and the other three use
    /// integers.
    /// </summary>
    public class Tail4
    {
        public List<Rotate12> rotate { get; set; }
        public List<Translate12> translate { get; set; }
        public List<Scale12> scale { get; set; }
    }

    public class Rotate13
    {
        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate13
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale13
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as Tail32 and Tail42, but each of the three has its own item types, so their
    /// lists cannot be swapped.
    /// </summary>
    public class Tail22
    {
        public List<Rotate13> rotate { get; set; }
        public List<Translate13> translate { get; set; }
        public List<Scale13> scale { get; set; }
    }

    public class Rotate14
    {
        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate14
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale14
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Tail32
    {
        public List<Rotate14> rotate { get; set; }
        public List<Translate14> translate { get; set; }
        public List<Scale14> scale { get; set; }
    }

    public class Rotate15
    {
        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate15
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale15
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Tail42
    {
        public List<Rotate15> rotate { get; set; }
        public List<Translate15> translate { get; set; }
        public List<Scale15> scale { get; set; }
    }

    /// <summary>
    /// Like Rotate, this type stores angle as an int. A fractional angle needs an explicit cast,
    /// which truncates, so 7.9 becomes 7.
    /// </summary>
    public class Rotate16
    {
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate16
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale16
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Every value besides time is whole here, as in Root: the rotate angle, the translate
    /// coordinates and the scale factors are all ints.
    /// </summary>
    public class Ear4
    {
        public List<Rotate16> rotate { get; set; }
        public List<Translate16> translate { get; set; }
        public List<Scale16> scale { get; set; }
    }

    public class Rotate17
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate17
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale17
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Bone-style holder with a double-angle rotate and an integer translate, both carrying a
    /// curve.
    /// </summary>
    public class LegBackUpperL
    {
        public List<Rotate17> rotate { get; set; }
        public List<Translate17> translate { get; set; }
        public List<Scale17> scale { get; set; }
    }

    public class Rotate18
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate18
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }

    public class Scale18
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Double rotate with a curve and a curve-less double translate, the same numeric layout as
    /// Core and LegFrontLowerL4.
    /// </summary>
    public class LegBackLowerL4
    {
        public List<Rotate18> rotate { get; set; }
        public List<Translate18> translate { get; set; }
        public List<Scale18> scale { get; set; }
    }

    public class Rotate19
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate19
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale19
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as LegBackUpperL: a double rotate with a curve and an integer translate with a
    /// curve, each in its own item type.
    /// </summary>
    public class LegBackMiddle1L
    {
        public List<Rotate19> rotate { get; set; }
        public List<Translate19> translate { get; set; }
        public List<Scale19> scale { get; set; }
    }

    /// <summary>
    /// Has the same three properties as Rotate19, but as a separate type it cannot be added to a
    /// List&lt;Rotate19&gt;.
    /// </summary>
    public class Rotate20
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }
}
