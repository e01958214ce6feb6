/*
 * Further plain data holders in the same namespace: per-slot lists of timed color and attachment
 * entries collected under Slots3, and per-bone lists of rotate, translate and scale entries under
 * classes such as Root3, Core3 and Tail12. Each class has only an empty public constructor and
 * auto-properties, so lists and strings are null and numbers zero until assigned, and reading code
 * must null-check every level. Entry classes that share a property name do not always share its
 * numeric type. Some use int and others double, and a few have no curve property, which decides
 * what each entry can hold exactly.
 */
using System.Collections.Generic;

namespace TestObject
{

    /// <summary>
    /// Color42 and the other ColorNN classes pair a double time with two strings; nothing here
    /// parses or checks the color or curve text, so any string, including null or empty, is kept as
    /// is.
    /// </summary>
    public class Color42
    {
        public Color42()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// An attachment entry carries only a time and a name; an unassigned time reads as 0 and an
    /// unassigned name as null, and nothing here tells them apart from values that were set on
    /// purpose.
    /// </summary>
    public class Attachment41
    {
        public Attachment41()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Each slot class holds two independent lists; one can be null or empty while the other has
    /// entries, and nothing links their lengths or their times.
    /// </summary>
    public class ArmorBackLegL5
    {
        public ArmorBackLegL5()
        {
        }
        public List<Color42> color { get; set; }
        public List<Attachment41> attachment { get; set; }
    }

    /// <summary>
    /// Color43 has the same members as Color42 but is a separate type, so a List&lt;Color42&gt;
    /// cannot be assigned to Body9.color; values have to be copied entry by entry.
    /// </summary>
    public class Color43
    {
        public Color43()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment42
    {
        public Attachment42()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Body9 shares its name stem with Body7 and Body8 in the other file, but those hold only time
    /// and curve entries, so none of the three can stand in for another.
    /// </summary>
    public class Body9
    {
        public Body9()
        {
        }
        public List<Color43> color { get; set; }
        public List<Attachment42> attachment { get; set; }
    }

    public class Color44
    {
        public Color44()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment43
    {
        public Attachment43()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Canine5 follows the same two-list shape; its color entries are Color44 and its attachment
    /// entries Attachment43, which belong to no other slot.
    /// </summary>
    public class Canine5
    {
        public Canine5()
        {
        }
        public List<Color44> color { get; set; }
        public List<Attachment43> attachment { get; set; }
    }

    public class Color45
    {
        public Color45()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment44
    {
        public Attachment44()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    public class Ear7
    {
        public Ear7()
        {
        }
        public List<Color45> color { get; set; }
        public List<Attachment44> attachment { get; set; }
    }

    public class Color46
    {
        public Color46()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment45
    {
        public Attachment45()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// HeadArmor9 is unrelated by type to HeadArmor7 and HeadArmor8, which hold time and curve
    /// entries with no color or attachment data.
    /// </summary>
    public class HeadArmor9
    {
        public HeadArmor9()
        {
        }
        public List<Color46> color { get; set; }
        public List<Attachment45> attachment { get; set; }
    }

    public class Color47
    {
        public Color47()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment46
    {
        public Attachment46()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Jaw7 is the slot-side class for the name jaw; the bone-side class Jaw8 below holds rotate,
    /// translate and scale lists instead, and the two share no members.
    /// </summary>
    public class Jaw7
    {
        public Jaw7()
        {
        }
        public List<Color47> color { get; set; }
        public List<Attachment46> attachment { get; set; }
    }

    public class Color48
    {
        public Color48()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment47
    {
        public Attachment47()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegBackLowerL7
    {
        public LegBackLowerL7()
        {
        }
        public List<Color48> color { get; set; }
        public List<Attachment47> attachment { get; set; }
    }

    public class Color49
    {
        public Color49()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment48
    {
        public Attachment48()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// The property name leg_back_lower_r is also used by Ik3 in the other file for a list of
    /// LegBackLowerR8 entries; those entries carry time, bendPositive and curve, while this class
    /// holds color and attachment lists.
    /// </summary>
    public class LegBackLowerR9
    {
        public LegBackLowerR9()
        {
        }
        public List<Color49> color { get; set; }
        public List<Attachment48> attachment { get; set; }
    }

    public class Color50
    {
        public Color50()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment49
    {
        public Attachment49()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// LegBackMiddleL9 shares only the name stem with LegBackMiddleL7 and LegBackMiddleL8, whose
    /// entries hold time and curve; code moving data between them must map each field by hand.
    /// </summary>
    public class LegBackMiddleL9
    {
        public LegBackMiddleL9()
        {
        }
        public List<Color50> color { get; set; }
        public List<Attachment49> attachment { get; set; }
    }

    public class Color51
    {
        public Color51()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment50
    {
        public Attachment50()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegBackMiddleR9
    {
        public LegBackMiddleR9()
        {
        }
        public List<Color51> color { get; set; }
        public List<Attachment50> attachment { get; set; }
    }

    public class Color52
    {
        public Color52()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment51
    {
        public Attachment51()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// LegBackUpperR7 repeats the slot shape with its own entry types Color52 and Attachment51.
    /// </summary>
    public class LegBackUpperR7
    {
        public LegBackUpperR7()
        {
        }
        public List<Color52> color { get; set; }
        public List<Attachment51> attachment { get; set; }
    }

    public class Color53
    {
        public Color53()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment52
    {
        public Attachment52()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontLowerL9
    {
        public LegFrontLowerL9()
        {
        }
        public List<Color53> color { get; set; }
        public List<Attachment52> attachment { get; set; }
    }

    public class Color54
    {
        public Color54()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment53
    {
        public Attachment53()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontLowerR9
    {
        public LegFrontLowerR9()
        {
        }
        public List<Color54> color { get; set; }
        public List<Attachment53> attachment { get; set; }
    }

    public class Color55
    {
        public Color55()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment54
    {
        public Attachment54()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Middle and upper front-leg slots each have a separate entry-type pair, for example Color55
    /// and Attachment54 here, so each list keeps its own element type even where the members match.
    /// </summary>
    public class LegFrontMiddleL7
    {
        public LegFrontMiddleL7()
        {
        }
        public List<Color55> color { get; set; }
        public List<Attachment54> attachment { get; set; }
    }

    public class Color56
    {
        public Color56()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment55
    {
        public Attachment55()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontMiddleR7
    {
        public LegFrontMiddleR7()
        {
        }
        public List<Color56> color { get; set; }
        public List<Attachment55> attachment { get; set; }
    }

    public class Color57
    {
        public Color57()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment56
    {
        public Attachment56()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontUpperL7
    {
        public LegFrontUpperL7()
        {
        }
        public List<Color57> color { get; set; }
        public List<Attachment56> attachment { get; set; }
    }

    public class Color58
    {
        public Color58()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment57
    {
        public Attachment57()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontUpperR7
    {
        public LegFrontUpperR7()
        {
        }
        public List<Color58> color { get; set; }
        public List<Attachment57> attachment { get; set; }
    }

    public class Color59
    {
        public Color59()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment58
    {
        public Attachment58()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    public class Neck5
    {
        public Neck5()
        {
        }
        public List<Color59> color { get; set; }
        public List<Attachment58> attachment { get; set; }
    }

    public class Color60
    {
        public Color60()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment59
    {
        public Attachment59()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// RankCShadow5 is a slot class like the others; its name and that of its property
    /// rank_c_shadow are used as they stand.
    /// </summary>
    public class RankCShadow5
    {
        public RankCShadow5()
        {
        }
        public List<Color60> color { get; set; }
        public List<Attachment59> attachment { get; set; }
    }

    public class Color61
    {
        public Color61()
        {
        }
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment60
    {
        public Attachment60()
        {
        }
        public double time { get; set; }
        public string name { get; set; }
    }

    public class Tail11
    {
        public Tail11()
        {
        }
        public List<Color61> color { get; set; }
        public List<Attachment60> attachment { get; set; }
    }

    /// <summary>
    /// Slots3 gathers twenty slot properties, each of a different class with the same two lists.
    /// Because they share no base type or collection, code that visits every slot must name each
    /// property and skip the ones still null.
    /// </summary>
    public class Slots3
    {
        public Slots3()
        {
        }
        /// <summary>
        /// Property names here are lowercase with underscores and differ from their class names;
        /// renaming one breaks any code that refers to it by that name.
        /// </summary>
        public ArmorBackLegL5 armor_back_leg_l { get; set; }
        public Body9 body { get; set; }
        public Canine5 canine { get; set; }
        public Ear7 ear { get; set; }
        public HeadArmor9 head_armor { get; set; }
        public Jaw7 jaw { get; set; }
        public LegBackLowerL7 leg_back_lower_l { get; set; }
        public LegBackLowerR9 leg_back_lower_r { get; set; }
        public LegBackMiddleL9 leg_back_middle_l { get; set; }
        public LegBackMiddleR9 leg_back_middle_r { get; set; }
        public LegBackUpperR7 leg_back_upper_r { get; set; }
        public LegFrontLowerL9 leg_front_lower_l { get; set; }
        public LegFrontLowerR9 leg_front_lower_r { get; set; }
        public LegFrontMiddleL7 leg_front_middle_l { get; set; }
        public LegFrontMiddleR7 leg_front_middle_r { get; set; }
        public LegFrontUpperL7 leg_front_upper_l { get; set; }
        public LegFrontUpperR7 leg_front_upper_r { get; set; }
        public Neck5 neck { get; set; }
        public RankCShadow5 rank_c_shadow { get; set; }
        public Tail11 tail { get; set; }
    }

    /// <summary>
    /// Rotate60 stores angle as an int, unlike Rotate61 and most later rotate entries, so only
    /// whole numbers fit. An explicit cast from double truncates toward zero, so 12.5 becomes 12
    /// and -1.7 becomes -1.
    /// </summary>
    public class Rotate60
    {
        public Rotate60()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translate61 uses int for x and y, so an offset such as 3.25 cannot be held here without
    /// dropping its fraction.
    /// </summary>
    public class Translate61
    {
        public Translate61()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale60 uses int x and y, so it can hold a factor of 1 or 2 but not 1.5.
    /// </summary>
    public class Scale60
    {
        public Scale60()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Root3 groups three independent lists of its own entry types; they may differ in length and
    /// times, and nothing here merges or orders them.
    /// </summary>
    public class Root3
    {
        public Root3()
        {
        }
        public List<Rotate60> rotate { get; set; }
        public List<Translate61> translate { get; set; }
        public List<Scale60> scale { get; set; }
    }

    public class Rotate61
    {
        public Rotate61()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translate62 has no curve property, unlike Translate61 and Translate63, so an entry of this
    /// type cannot carry curve text at all.
    /// </summary>
    public class Translate62
    {
        public Translate62()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }

    public class Scale61
    {
        public Scale61()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Core3 has Root3's shape but uses double angles and double offsets, so entries from the two
    /// classes cannot be swapped even though the list names match.
    /// </summary>
    public class Core3
    {
        public Core3()
        {
        }
        public List<Rotate61> rotate { get; set; }
        public List<Translate62> translate { get; set; }
        public List<Scale61> scale { get; set; }
    }

    public class Rotate62
    {
        public Rotate62()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate63
    {
        public Translate63()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale62
    {
        public Scale62()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Chest3, Head3 and Jaw8 have entry classes with matching member types, double angle and
    /// offsets with int scale, yet each remains a distinct type.
    /// </summary>
    public class Chest3
    {
        public Chest3()
        {
        }
        public List<Rotate62> rotate { get; set; }
        public List<Translate63> translate { get; set; }
        public List<Scale62> scale { get; set; }
    }

    public class Rotate63
    {
        public Rotate63()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate64
    {
        public Translate64()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale63
    {
        public Scale63()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Head3
    {
        public Head3()
        {
        }
        public List<Rotate63> rotate { get; set; }
        public List<Translate64> translate { get; set; }
        public List<Scale63> scale { get; set; }
    }

    public class Rotate64
    {
        public Rotate64()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate65
    {
        public Translate65()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale64
    {
        public Scale64()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Jaw8
    {
        public Jaw8()
        {
        }
        public List<Rotate64> rotate { get; set; }
        public List<Translate65> translate { get; set; }
        public List<Scale64> scale { get; set; }
    }

    /// <summary>
    /// Rotate65 goes back to an int angle, so LegFrontLowerL10 stores only whole-number rotations,
    /// while LegFrontUpperL8 uses double.
    /// </summary>
    public class Rotate65
    {
        public Rotate65()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translate66 also uses int offsets, making LegFrontLowerL10 the front-leg bone whose rotate
    /// and translate entries both hold whole numbers only.
    /// </summary>
    public class Translate66
    {
        public Translate66()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale65
    {
        public Scale65()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontLowerL10
    {
        public LegFrontLowerL10()
        {
        }
        public List<Rotate65> rotate { get; set; }
        public List<Translate66> translate { get; set; }
        public List<Scale65> scale { get; set; }
    }

    public class Rotate66
    {
        public Rotate66()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate67
    {
        public Translate67()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale66
    {
        public Scale66()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontUpperL8
    {
        public LegFrontUpperL8()
        {
        }
        public List<Rotate66> rotate { get; set; }
        public List<Translate67> translate { get; set; }
        public List<Scale66> scale { get; set; }
    }

    public class Rotate67
    {
        public Rotate67()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate68
    {
        public Translate68()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale67 mixes a double x with an int y, so x can hold 0.8 while y cannot; casting 0.8 to int
    /// for y gives 0.
    /// </summary>
    public class Scale67
    {
        public Scale67()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// LegFrontMiddleL8 and LegFrontMiddleR8 are the two bone classes whose scale entries mix a
    /// double x with an int y.
    /// </summary>
    public class LegFrontMiddleL8
    {
        public LegFrontMiddleL8()
        {
        }
        public List<Rotate67> rotate { get; set; }
        public List<Translate68> translate { get; set; }
        public List<Scale67> scale { get; set; }
    }

    /// <summary>
    /// Rotate68 keeps an int angle while Translate69 beside it uses double offsets, so this bone
    /// holds fractional offsets but only whole rotations.
    /// </summary>
    public class Rotate68
    {
        public Rotate68()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate69
    {
        public Translate69()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale68
    {
        public Scale68()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// LegFrontLowerR10 matches LegFrontLowerL10 in its rotate type but not its translate type, so
    /// copying between the two sides can carry fractional offsets only in this direction without a
    /// cast.
    /// </summary>
    public class LegFrontLowerR10
    {
        public LegFrontLowerR10()
        {
        }
        public List<Rotate68> rotate { get; set; }
        public List<Translate69> translate { get; set; }
        public List<Scale68> scale { get; set; }
    }

    public class Rotate69
    {
        public Rotate69()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate70
    {
        public Translate70()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale69
    {
        public Scale69()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontUpperR8
    {
        public LegFrontUpperR8()
        {
        }
        public List<Rotate69> rotate { get; set; }
        public List<Translate70> translate { get; set; }
        public List<Scale69> scale { get; set; }
    }

    public class Rotate70
    {
        public Rotate70()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate71
    {
        public Translate71()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale70 has the same mixed x and y types as Scale67, with the same truncation if a
    /// fractional y is cast in.
    /// </summary>
    public class Scale70
    {
        public Scale70()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontMiddleR8
    {
        public LegFrontMiddleR8()
        {
        }
        public List<Rotate70> rotate { get; set; }
        public List<Translate71> translate { get; set; }
        public List<Scale70> scale { get; set; }
    }

    public class Rotate71
    {
        public Rotate71()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate72
    {
        public Translate72()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale71
    {
        public Scale71()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Tail12, Tail24, Tail34 and Tail44 are four separate tail bone classes, each with its own
    /// entry types and numeric precision.
    /// </summary>
    public class Tail12
    {
        public Tail12()
        {
        }
        public List<Rotate71> rotate { get; set; }
        public List<Translate72> translate { get; set; }
        public List<Scale71> scale { get; set; }
    }

    /// <summary>
    /// Rotate72 and Rotate73 are the only rotate entry classes here without a curve property.
    /// </summary>
    public class Rotate72
    {
        public Rotate72()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
    }

    /// <summary>
    /// Translate73 holds whole-number offsets, though the Rotate72 and Scale72 entries of the same
    /// bone use double.
    /// </summary>
    public class Translate73
    {
        public Translate73()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale72 is the only scale entry with double for both x and y, so Tail24 alone can hold
    /// fractional factors on both axes, such as 0.5 and 1.25.
    /// </summary>
    public class Scale72
    {
        public Scale72()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Tail24
    {
        public Tail24()
        {
        }
        public List<Rotate72> rotate { get; set; }
        public List<Translate73> translate { get; set; }
        public List<Scale72> scale { get; set; }
    }

    /// <summary>
    /// Like Rotate72, Rotate73 has just time and a double angle; a curve value for it has nowhere
    /// to be stored.
    /// </summary>
    public class Rotate73
    {
        public Rotate73()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate74
    {
        public Translate74()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale73
    {
        public Scale73()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Tail34 pairs double angles with int offsets and int scale factors.
    /// </summary>
    public class Tail34
    {
        public Tail34()
        {
        }
        public List<Rotate73> rotate { get; set; }
        public List<Translate74> translate { get; set; }
        public List<Scale73> scale { get; set; }
    }

    public class Rotate74
    {
        public Rotate74()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate75
    {
        public Translate75()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale74
    {
        public Scale74()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Tail44 uses the same numeric types as Tail34 but adds a curve property to its rotate entries
    /// through Rotate74.
    /// </summary>
    public class Tail44
    {
        public Tail44()
        {
        }
        public List<Rotate74> rotate { get; set; }
        public List<Translate75> translate { get; set; }
        public List<Scale74> scale { get; set; }
    }

    /// <summary>
    /// Rotate75, Translate76 and Scale75 follow the rotate, translate and scale entry shape with
    /// int in every numeric property except time.
    /// </summary>
    public class Rotate75
    {
        public Rotate75()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate76
    {
        public Translate76()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale75
    {
        public Scale75()
        {
        }
        /// <summary>
        /// time stays a double even where every other number is an int, so an entry can sit at a
        /// fractional time such as 0.25 while its values are whole.
        /// </summary>
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

}
