/*
 * Holds time-stamped rotation, translation and scale entries, grouped by named part: chest, head,
 * jaw, legs, tails, ear, neck fluff, shadow and effect parts. Each part class owns three lists,
 * one for each kind of entry. Each entry class carries a time, its values and, in most cases, a
 * curve string. No type has behaviour: every constructor is empty, so numbers start at 0 and
 * strings and lists at null until set through the public setters. Entry classes differ by suffix
 * and by whether values are int or double, which fixes what a part can store. Nothing sorts
 * entries, checks times or links the lists.
 */
using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// One rotation entry for the chest part. Time and angle are both double, so a fractional angle
    /// such as 12.5 is kept as set rather than cut to 12.
    /// </summary>
    public class Rotate89
    {
        /// <summary>
        /// The empty body leaves time and angle at 0 and curve at null. A public parameterless
        /// constructor is what both `new Rotate89()` and serializers that create objects before
        /// setting properties rely on.
        /// </summary>
        public Rotate89()
        {
        }
        /// <summary>
        /// Any double is accepted, negatives and NaN included. Nothing compares it with other
        /// entries' times, so order and spacing rest with whoever fills the list.
        /// </summary>
        public double time { get; set; }
        public double angle { get; set; }
        /// <summary>
        /// Free text that nothing here reads or checks. An entry built without setting it carries
        /// null, so code that branches on curve must handle that case.
        /// </summary>
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation entry for the chest part with double x and y, so offsets like 3.5 and -0.25 are
    /// stored as given. It shares Rotate89's rules for time and curve.
    /// </summary>
    public class Translate90
    {
        public Translate90()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale entry for the chest whose x and y are int. Only whole factors such as 1 or 2 fit; a
    /// factor of 0.5 cannot be held, and neither can values past the int range of about plus or
    /// minus 2.1 billion.
    /// </summary>
    public class Scale89
    {
        public Scale89()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Gathers the chest's three entry lists. The constructor creates none of them, so each reads
    /// null until assigned, and a reader must test for null before iterating or reading Count. A
    /// null list and an empty list are distinct states here.
    /// </summary>
    public class Chest4
    {
        public Chest4()
        {
        }
        /// <summary>
        /// Entries stay in the order they are added. The list accepts several entries with the same
        /// time, and nothing keeps it sorted.
        /// </summary>
        public List<Rotate89> rotate { get; set; }
        public List<Translate90> translate { get; set; }
        /// <summary>
        /// Holds Scale89 entries, so each scale factor stored for this part is a whole number.
        /// </summary>
        public List<Scale89> scale { get; set; }
    }

    /// <summary>
    /// Head rotation entry, with double time and angle plus curve, the same shape as Rotate89 but a
    /// separate type.
    /// </summary>
    public class Rotate90
    {
        public Rotate90()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Head translation entry whose x and y are int, unlike the chest's Translate90. A head offset
    /// of 2.5 would not fit, while the chest could hold it.
    /// </summary>
    public class Translate91
    {
        public Translate91()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale90
    {
        public Scale90()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Head part container. Like Chest4, its lists start null, and its translate list only takes
    /// whole-number offsets through Translate91.
    /// </summary>
    public class Head4
    {
        public Head4()
        {
        }
        public List<Rotate90> rotate { get; set; }
        public List<Translate91> translate { get; set; }
        public List<Scale90> scale { get; set; }
    }

    /// <summary>
    /// Jaw rotation entry with a double angle, so 30.75 is kept exactly.
    /// </summary>
    public class Rotate91
    {
        public Rotate91()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate92
    {
        public Translate92()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale91
    {
        public Scale91()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Jaw part container pairing double-angle Rotate91 entries with int-offset Translate92 and
    /// int-factor Scale91 entries; its lists start null.
    /// </summary>
    public class Jaw10
    {
        public Jaw10()
        {
        }
        public List<Rotate91> rotate { get; set; }
        public List<Translate92> translate { get; set; }
        public List<Scale91> scale { get; set; }
    }

    /// <summary>
    /// Stores angle as int, so this part's rotations are whole values such as 90 or -15. A value
    /// like 7.5 has no exact place here.
    /// </summary>
    public class Rotate92
    {
        public Rotate92()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Has no curve property, and its x is double while y is int. An entry of x 3.25, y 4 fits, but
    /// y 4.5 does not.
    /// </summary>
    public class Translate93
    {
        public Translate93()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
    }

    public class Scale92
    {
        public Scale92()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Lower left front leg container. Through Rotate92 and Translate93, its rotations are whole,
    /// its translations carry no curve, and only their x offsets may be fractional.
    /// </summary>
    public class LegFrontLowerL13
    {
        public LegFrontLowerL13()
        {
        }
        public List<Rotate92> rotate { get; set; }
        public List<Translate93> translate { get; set; }
        public List<Scale92> scale { get; set; }
    }

    public class Rotate93
    {
        public Rotate93()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation entry with both offsets double, so fractional movement on either axis is kept.
    /// </summary>
    public class Translate94
    {
        public Translate94()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale93
    {
        public Scale93()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Upper left front leg container using double angles and double offsets, with int scale
    /// factors through Scale93.
    /// </summary>
    public class LegFrontUpperL10
    {
        public LegFrontUpperL10()
        {
        }
        public List<Rotate93> rotate { get; set; }
        public List<Translate94> translate { get; set; }
        public List<Scale93> scale { get; set; }
    }

    public class Rotate94
    {
        public Rotate94()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Reverses Translate93's types: x is int and y is double. So x 2, y 0.75 fits, while x 0.75
    /// does not.
    /// </summary>
    public class Translate95
    {
        public Translate95()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale94
    {
        public Scale94()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Middle left front leg container. Its lists start null, and its translations take whole x
    /// with fractional y through Translate95.
    /// </summary>
    public class LegFrontMiddleL10
    {
        public LegFrontMiddleL10()
        {
        }
        public List<Rotate94> rotate { get; set; }
        public List<Translate95> translate { get; set; }
        public List<Scale94> scale { get; set; }
    }

    /// <summary>
    /// Whole-number rotation entry used by the lower right front leg.
    /// </summary>
    public class Rotate95
    {
        public Rotate95()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Keeps x and y as double but has no curve. An entry can hold x 1.5, y -2.25 but carries no
    /// curve text at all.
    /// </summary>
    public class Translate96
    {
        public Translate96()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }

    public class Scale95
    {
        public Scale95()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Lower right front leg container. It mirrors LegFrontLowerL13 except that its translations,
    /// via Translate96, allow a fractional y as well as a fractional x.
    /// </summary>
    public class LegFrontLowerR13
    {
        public LegFrontLowerR13()
        {
        }
        public List<Rotate95> rotate { get; set; }
        public List<Translate96> translate { get; set; }
        public List<Scale95> scale { get; set; }
    }

    public class Rotate96
    {
        public Rotate96()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate97
    {
        public Translate97()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale96
    {
        public Scale96()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Upper right front leg container. Unlike LegFrontUpperL10, its translations through
    /// Translate97 are whole numbers only.
    /// </summary>
    public class LegFrontUpperR10
    {
        public LegFrontUpperR10()
        {
        }
        public List<Rotate96> rotate { get; set; }
        public List<Translate97> translate { get; set; }
        public List<Scale96> scale { get; set; }
    }

    public class Rotate97
    {
        public Rotate97()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate98
    {
        public Translate98()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale97
    {
        public Scale97()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Middle right front leg container with double-angle rotations and whole-number offsets and
    /// factors.
    /// </summary>
    public class LegFrontMiddleR10
    {
        public LegFrontMiddleR10()
        {
        }
        public List<Rotate97> rotate { get; set; }
        public List<Translate98> translate { get; set; }
        public List<Scale97> scale { get; set; }
    }

    /// <summary>
    /// Has only time and angle, no curve. The angle is double, so 45.5 fits.
    /// </summary>
    public class Rotate98
    {
        public Rotate98()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate99
    {
        public Translate99()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale98
    {
        public Scale98()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// First tail container. Its rotations come without curve through Rotate98, while its
    /// translations through Translate99 take double offsets and do carry curve.
    /// </summary>
    public class Tail16
    {
        public Tail16()
        {
        }
        public List<Rotate98> rotate { get; set; }
        public List<Translate99> translate { get; set; }
        public List<Scale98> scale { get; set; }
    }

    public class Rotate99
    {
        public Rotate99()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate100
    {
        public Translate100()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale99
    {
        public Scale99()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Second tail container with double angles and int offsets and factors; all three lists start
    /// null.
    /// </summary>
    public class Tail25
    {
        public Tail25()
        {
        }
        public List<Rotate99> rotate { get; set; }
        public List<Translate100> translate { get; set; }
        public List<Scale99> scale { get; set; }
    }

    public class Rotate100
    {
        public Rotate100()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate101
    {
        public Translate101()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale100
    {
        public Scale100()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Third tail container with the same value types as Tail25 but its own entry classes. A
    /// Rotate99 therefore cannot be added to its rotate list without building a Rotate100 from it.
    /// </summary>
    public class Tail35
    {
        public Tail35()
        {
        }
        public List<Rotate100> rotate { get; set; }
        public List<Translate101> translate { get; set; }
        public List<Scale100> scale { get; set; }
    }

    public class Rotate101
    {
        public Rotate101()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate102
    {
        public Translate102()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale101
    {
        public Scale101()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Fourth tail container, whose lists accept only Rotate101, Translate102 and Scale101 entries.
    /// </summary>
    public class Tail45
    {
        public Tail45()
        {
        }
        public List<Rotate101> rotate { get; set; }
        public List<Translate102> translate { get; set; }
        public List<Scale101> scale { get; set; }
    }

    /// <summary>
    /// Ear rotation entry with an int angle, so only whole angle values can be stored.
    /// </summary>
    public class Rotate102
    {
        public Rotate102()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate103
    {
        public Translate103()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale102
    {
        public Scale102()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Ear container. Apart from time, every value its entries can hold is an int.
    /// </summary>
    public class Ear10
    {
        public Ear10()
        {
        }
        public List<Rotate102> rotate { get; set; }
        public List<Translate103> translate { get; set; }
        public List<Scale102> scale { get; set; }
    }

    public class Rotate103
    {
        public Rotate103()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate104
    {
        public Translate104()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale103
    {
        public Scale103()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Upper left back leg container using double angles with whole-number offsets and factors.
    /// </summary>
    public class LegBackUpperL4
    {
        public LegBackUpperL4()
        {
        }
        public List<Rotate103> rotate { get; set; }
        public List<Translate104> translate { get; set; }
        public List<Scale103> scale { get; set; }
    }

    /// <summary>
    /// Whole-number rotation entry for the lower left back leg.
    /// </summary>
    public class Rotate104
    {
        public Rotate104()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Same value types as Translate93, double x and int y, but this entry does carry a curve
    /// string.
    /// </summary>
    public class Translate105
    {
        public Translate105()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale104
    {
        public Scale104()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Lower left back leg container. Its rotations are whole, and its translations allow a
    /// fractional x such as 1.25 but only a whole y.
    /// </summary>
    public class LegBackLowerL10
    {
        public LegBackLowerL10()
        {
        }
        public List<Rotate104> rotate { get; set; }
        public List<Translate105> translate { get; set; }
        public List<Scale104> scale { get; set; }
    }

    public class Rotate105
    {
        public Rotate105()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate106
    {
        public Translate106()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale105
    {
        public Scale105()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// First middle left back leg container, with double angles and int offsets and factors; lists
    /// start null.
    /// </summary>
    public class LegBackMiddle1L4
    {
        public LegBackMiddle1L4()
        {
        }
        public List<Rotate105> rotate { get; set; }
        public List<Translate106> translate { get; set; }
        public List<Scale105> scale { get; set; }
    }

    public class Rotate106
    {
        public Rotate106()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate107
    {
        public Translate107()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale106
    {
        public Scale106()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Second middle left back leg container, with the same value types as LegBackMiddle1L4 but
    /// separate entry classes.
    /// </summary>
    public class LegBackMiddle2L4
    {
        public LegBackMiddle2L4()
        {
        }
        public List<Rotate106> rotate { get; set; }
        public List<Translate107> translate { get; set; }
        public List<Scale106> scale { get; set; }
    }

    public class Rotate107
    {
        public Rotate107()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate108
    {
        public Translate108()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale107
    {
        public Scale107()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Upper right back leg container, with double angles and whole-number offsets and factors.
    /// </summary>
    public class LegBackUpperR10
    {
        public LegBackUpperR10()
        {
        }
        public List<Rotate107> rotate { get; set; }
        public List<Translate108> translate { get; set; }
        public List<Scale107> scale { get; set; }
    }

    /// <summary>
    /// Whole-number rotation entry for the lower right back leg.
    /// </summary>
    public class Rotate108
    {
        public Rotate108()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Double x, int y and a curve, the same shape as Translate105.
    /// </summary>
    public class Translate109
    {
        public Translate109()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale108
    {
        public Scale108()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Lower right back leg container, matching LegBackLowerL10's value types through its own entry
    /// classes.
    /// </summary>
    public class LegBackLowerR13
    {
        public LegBackLowerR13()
        {
        }
        public List<Rotate108> rotate { get; set; }
        public List<Translate109> translate { get; set; }
        public List<Scale108> scale { get; set; }
    }

    public class Rotate109
    {
        public Rotate109()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate110
    {
        public Translate110()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale109
    {
        public Scale109()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// First middle right back leg container with double angles and int offsets and factors.
    /// </summary>
    public class LegBackMiddle1R4
    {
        public LegBackMiddle1R4()
        {
        }
        public List<Rotate109> rotate { get; set; }
        public List<Translate110> translate { get; set; }
        public List<Scale109> scale { get; set; }
    }

    public class Rotate110
    {
        public Rotate110()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate111
    {
        public Translate111()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale110
    {
        public Scale110()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Second middle right back leg container, typed like LegBackMiddle1R4.
    /// </summary>
    public class LegBackMiddle2R4
    {
        public LegBackMiddle2R4()
        {
        }
        public List<Rotate110> rotate { get; set; }
        public List<Translate111> translate { get; set; }
        public List<Scale110> scale { get; set; }
    }

    /// <summary>
    /// Neck fluff rotation entry with an int angle.
    /// </summary>
    public class Rotate111
    {
        public Rotate111()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate112
    {
        public Translate112()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale111
    {
        public Scale111()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Neck fluff container. Apart from time, each value its entries hold is an int.
    /// </summary>
    public class NeckFluff4
    {
        public NeckFluff4()
        {
        }
        public List<Rotate111> rotate { get; set; }
        public List<Translate112> translate { get; set; }
        public List<Scale111> scale { get; set; }
    }

    /// <summary>
    /// Shadow rotation entry with an int angle.
    /// </summary>
    public class Rotate112
    {
        public Rotate112()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Shadow translation entry with double x, int y and curve.
    /// </summary>
    public class Translate113
    {
        public Translate113()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Unlike every other scale entry class here, x is double. So x 0.5, y 1 fits, while y must
    /// stay whole.
    /// </summary>
    public class Scale112
    {
        public Scale112()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Shadow container. Its translations and its scale entries both allow a fractional x, but only
    /// a whole y.
    /// </summary>
    public class Shadow4
    {
        public Shadow4()
        {
        }
        public List<Rotate112> rotate { get; set; }
        public List<Translate113> translate { get; set; }
        public List<Scale112> scale { get; set; }
    }

    /// <summary>
    /// Whole-number rotation entry for Fx3.
    /// </summary>
    public class Rotate113
    {
        public Rotate113()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate114
    {
        public Translate114()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale113
    {
        public Scale113()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Effect part container. Apart from time, each value is an int, and its lists start null like
    /// every other container here.
    /// </summary>
    public class Fx3
    {
        public Fx3()
        {
        }
        public List<Rotate113> rotate { get; set; }
        public List<Translate114> translate { get; set; }
        public List<Scale113> scale { get; set; }
    }

    /// <summary>
    /// Whole-number rotation entry for KagebunshinFx.
    /// </summary>
    public class Rotate114
    {
        public Rotate114()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate115
    {
        public Translate115()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale114
    {
        public Scale114()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Effect container whose rotation, translation and scale entries all use int values.
    /// </summary>
    public class KagebunshinFx
    {
        public KagebunshinFx()
        {
        }
        public List<Rotate114> rotate { get; set; }
        public List<Translate115> translate { get; set; }
        public List<Scale114> scale { get; set; }
    }

    public class Rotate115
    {
        public Rotate115()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate116
    {
        public Translate116()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale115
    {
        public Scale115()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Second effect container of this name family, typed all int through Rotate115, Translate116
    /// and Scale115.
    /// </summary>
    public class KagebunshinFx12
    {
        public KagebunshinFx12()
        {
        }
        public List<Rotate115> rotate { get; set; }
        public List<Translate116> translate { get; set; }
        public List<Scale115> scale { get; set; }
    }

    public class Rotate116
    {
        public Rotate116()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate117
    {
        public Translate117()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale116
    {
        public Scale116()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Effect container with the same int value types as KagebunshinFx12 but its own entry classes.
    /// </summary>
    public class KagebunshinFx22
    {
        public KagebunshinFx22()
        {
        }
        public List<Rotate116> rotate { get; set; }
        public List<Translate117> translate { get; set; }
        public List<Scale116> scale { get; set; }
    }

    public class Rotate117
    {
        public Rotate117()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate118
    {
        public Translate118()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale117
    {
        public Scale117()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Effect container, all int values; its lists accept only Rotate117, Translate118 and
    /// Scale117.
    /// </summary>
    public class KagebunshinFx32
    {
        public KagebunshinFx32()
        {
        }
        public List<Rotate117> rotate { get; set; }
        public List<Translate118> translate { get; set; }
        public List<Scale117> scale { get; set; }
    }

    public class Rotate118
    {
        public Rotate118()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate119
    {
        public Translate119()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale118
    {
        public Scale118()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Effect container, all int values; its lists start null until assigned.
    /// </summary>
    public class KagebunshinFx42
    {
        public KagebunshinFx42()
        {
        }
        public List<Rotate118> rotate { get; set; }
        public List<Translate119> translate { get; set; }
        public List<Scale118> scale { get; set; }
    }

    public class Rotate119
    {
        public Rotate119()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate120
    {
        public Translate120()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale119
    {
        public Scale119()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Effect container typed all int through Rotate119, Translate120 and Scale119.
    /// </summary>
    public class KagebunshinFx52
    {
        public KagebunshinFx52()
        {
        }
        public List<Rotate119> rotate { get; set; }
        public List<Translate120> translate { get; set; }
        public List<Scale119> scale { get; set; }
    }

    public class Rotate120
    {
        public Rotate120()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate121
    {
        public Translate121()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale120
    {
        public Scale120()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Effect container typed all int through Rotate120, Translate121 and Scale120.
    /// </summary>
    public class KagebunshinFx62
    {
        public KagebunshinFx62()
        {
        }
        public List<Rotate120> rotate { get; set; }
        public List<Translate121> translate { get; set; }
        public List<Scale120> scale { get; set; }
    }

    /// <summary>
    /// Rotation entry with an int angle, so only whole values fit.
    /// </summary>
    public class Rotate121
    {
        public Rotate121()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation entry with int x and y plus curve. An offset of 3, -2 fits; 3.5 does not.
    /// </summary>
    public class Translate122
    {
        public Translate122()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale entry with int factors and curve. As with the other int scale entries, a factor of 0.5
    /// cannot be stored.
    /// </summary>
    public class Scale121
    {
        public Scale121()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }
}
