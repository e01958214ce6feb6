/*
 * Per-part animation keyframe data: each part gets a holder class with rotate, translate and scale
 * lists, and each list element is one key. A key records a time plus either an angle or an x/y
 * pair, and most keys also carry a curve value. Bones2 gathers one holder per part under a
 * lowercase, underscore-separated property name. None of the types has logic, and every
 * constructor is empty, so lists, strings and objects start null and numbers start at zero until
 * something assigns them. The numbered key classes differ only in which members are int, double,
 * string, object or List<double>, or whether curve exists at all, and each one is used by exactly
 * one holder.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TestObject
{
    /// <summary>
    /// Translation key used by Head2. x and y are int, so only whole offsets such as 3 or -12 fit;
    /// a fractional value like 2.5 has no member that can hold it.
    /// </summary>
    public class Translate30
    {
        /// <summary>
        /// Empty parameterless constructor: after `new Translate30()`, time, x and y are 0 and
        /// curve is null, so a key built in code without assignments sits at time 0 with no offset.
        /// </summary>
        public Translate30()
        {
        }
        /// <summary>
        /// A double, so keys can sit at fractional positions such as 0.25 or 1.3333 rather than
        /// only at whole steps.
        /// </summary>
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        /// <summary>
        /// Stored as raw text. Nothing in these types reads, parses or checks it, so any
        /// interpretation happens wherever the value is consumed.
        /// </summary>
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for Head2. It has the same members as Translate30 but is a separate type, so
    /// changing one leaves the other untouched.
    /// </summary>
    public class Scale30
    {
        public Scale30()
        {
        }
        public double time { get; set; }
        /// <summary>
        /// x and y are int here as well: a scale of 1 or 2 fits, while 1.5 cannot be represented by
        /// this type.
        /// </summary>
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the head's three tracks. Each list is null until assigned, so code reading
    /// rotate, translate or scale must handle null as well as an empty list.
    /// </summary>
    public class Head2
    {
        public Head2()
        {
        }
        public List<Rotate30> rotate { get; set; }
        public List<Translate30> translate { get; set; }
        public List<Scale30> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for Jaw6. angle is a double, so a key of 12.5 is kept exactly rather than being
    /// limited to whole values.
    /// </summary>
    public class Rotate31
    {
        public Rotate31()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key for Jaw6, with whole-number x and y like Translate30.
    /// </summary>
    public class Translate31
    {
        public Translate31()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for Jaw6, with int x and y like every Scale type in this namespace.
    /// </summary>
    public class Scale31
    {
        public Scale31()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Jaw holder. Its three lists are independent, so a rotate list with 4 keys and a translate
    /// list with 2 keys are both valid; nothing aligns their times.
    /// </summary>
    public class Jaw6
    {
        public Jaw6()
        {
        }
        public List<Rotate31> rotate { get; set; }
        public List<Translate31> translate { get; set; }
        public List<Scale31> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for LegFrontLowerL7. Unlike Rotate31, angle is an int: 12 fits, but 12.5 does
    /// not.
    /// </summary>
    public class Rotate32
    {
        public Rotate32()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Mixed types: x is a double, so 0.75 fits, while y is an int and holds only whole values such
    /// as 0 or -4.
    /// </summary>
    public class Translate32
    {
        public Translate32()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for LegFrontLowerL7, with int x and y.
    /// </summary>
    public class Scale32
    {
        public Scale32()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the lower left front leg, pairing the int-angle Rotate32 with the mixed
    /// double/int Translate32.
    /// </summary>
    public class LegFrontLowerL7
    {
        public LegFrontLowerL7()
        {
        }
        public List<Rotate32> rotate { get; set; }
        public List<Translate32> translate { get; set; }
        public List<Scale32> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for LegFrontUpperL6 with a double angle.
    /// </summary>
    public class Rotate33
    {
        public Rotate33()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Both x and y are double, so a key such as (1.5, -2.25) is held exactly.
    /// </summary>
    public class Translate33
    {
        public Translate33()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for LegFrontUpperL6, with int x and y.
    /// </summary>
    public class Scale33
    {
        public Scale33()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the upper left front leg: double rotation, double translation and whole-number
    /// scale.
    /// </summary>
    public class LegFrontUpperL6
    {
        public LegFrontUpperL6()
        {
        }
        public List<Rotate33> rotate { get; set; }
        public List<Translate33> translate { get; set; }
        public List<Scale33> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for LegFrontMiddleL6, with the same members as Rotate33 but a distinct type.
    /// </summary>
    public class Rotate34
    {
        public Rotate34()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key with double x and y, the same shape as Translate33.
    /// </summary>
    public class Translate34
    {
        public Translate34()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for LegFrontMiddleL6, with int x and y.
    /// </summary>
    public class Scale34
    {
        public Scale34()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the middle left front leg. Its member types match LegFrontUpperL6's shapes, but
    /// the key classes themselves are not shared.
    /// </summary>
    public class LegFrontMiddleL6
    {
        public LegFrontMiddleL6()
        {
        }
        public List<Rotate34> rotate { get; set; }
        public List<Translate34> translate { get; set; }
        public List<Scale34> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for LegFrontLowerR7 with an int angle, matching Rotate32 on the left side.
    /// </summary>
    public class Rotate35
    {
        public Rotate35()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// x is a double and y is an int, the same split as Translate32.
    /// </summary>
    public class Translate35
    {
        public Translate35()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for LegFrontLowerR7, with int x and y.
    /// </summary>
    public class Scale35
    {
        public Scale35()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Right-side counterpart of LegFrontLowerL7, with member types that line up one for one, so a
    /// change to one side's key shape is not carried to the other.
    /// </summary>
    public class LegFrontLowerR7
    {
        public LegFrontLowerR7()
        {
        }
        public List<Rotate35> rotate { get; set; }
        public List<Translate35> translate { get; set; }
        public List<Scale35> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for LegFrontUpperR6 with a double angle.
    /// </summary>
    public class Rotate36
    {
        public Rotate36()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key with double x and y.
    /// </summary>
    public class Translate36
    {
        public Translate36()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for LegFrontUpperR6, with int x and y.
    /// </summary>
    public class Scale36
    {
        public Scale36()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the upper right front leg, shaped like LegFrontUpperL6.
    /// </summary>
    public class LegFrontUpperR6
    {
        public LegFrontUpperR6()
        {
        }
        public List<Rotate36> rotate { get; set; }
        public List<Translate36> translate { get; set; }
        public List<Scale36> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for LegFrontMiddleR6 with a double angle.
    /// </summary>
    public class Rotate37
    {
        public Rotate37()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key with double x and y.
    /// </summary>
    public class Translate37
    {
        public Translate37()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for LegFrontMiddleR6, with int x and y.
    /// </summary>
    public class Scale37
    {
        public Scale37()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the middle right front leg, shaped like LegFrontMiddleL6.
    /// </summary>
    public class LegFrontMiddleR6
    {
        public LegFrontMiddleR6()
        {
        }
        public List<Rotate37> rotate { get; set; }
        public List<Translate37> translate { get; set; }
        public List<Scale37> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for Tail8 with a double angle.
    /// </summary>
    public class Rotate38
    {
        public Rotate38()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key for Tail8 with double x and y, so fractional offsets fit.
    /// </summary>
    public class Translate38
    {
        public Translate38()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for Tail8, with int x and y.
    /// </summary>
    public class Scale38
    {
        public Scale38()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the first tail part.
    /// </summary>
    public class Tail8
    {
        public Tail8()
        {
        }
        public List<Rotate38> rotate { get; set; }
        public List<Translate38> translate { get; set; }
        public List<Scale38> scale { get; set; }
    }

    /// <summary>
    /// This rotation key has time and angle but no curve member, so a curve given for one of
    /// Tail23's rotation keys has nowhere to be stored in this type.
    /// </summary>
    public class Rotate39
    {
        public Rotate39()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
    }

    /// <summary>
    /// Translation key for Tail23. x and y are int, unlike Tail8's double translation.
    /// </summary>
    public class Translate39
    {
        public Translate39()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for Tail23, with int x and y.
    /// </summary>
    public class Scale39
    {
        public Scale39()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the second tail part. Of its three key types, only the rotation type lacks curve.
    /// </summary>
    public class Tail23
    {
        public Tail23()
        {
        }
        public List<Rotate39> rotate { get; set; }
        public List<Translate39> translate { get; set; }
        public List<Scale39> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for Tail33 with a double angle and a curve string.
    /// </summary>
    public class Rotate40
    {
        public Rotate40()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key for Tail33 with whole-number x and y.
    /// </summary>
    public class Translate40
    {
        public Translate40()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for Tail33, with int x and y.
    /// </summary>
    public class Scale40
    {
        public Scale40()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the third tail part.
    /// </summary>
    public class Tail33
    {
        public Tail33()
        {
        }
        public List<Rotate40> rotate { get; set; }
        public List<Translate40> translate { get; set; }
        public List<Scale40> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for Tail43 with a double angle.
    /// </summary>
    public class Rotate41
    {
        public Rotate41()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key for Tail43, with int x and y.
    /// </summary>
    public class Translate41
    {
        public Translate41()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for Tail43, with int x and y.
    /// </summary>
    public class Scale41
    {
        public Scale41()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the fourth tail part, shaped like Tail33.
    /// </summary>
    public class Tail43
    {
        public Tail43()
        {
        }
        public List<Rotate41> rotate { get; set; }
        public List<Translate41> translate { get; set; }
        public List<Scale41> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for Ear6 with an int angle, so only whole values such as -8 or 15 fit.
    /// </summary>
    public class Rotate42
    {
        public Rotate42()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key for Ear6, with int x and y.
    /// </summary>
    public class Translate42
    {
        public Translate42()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for Ear6, with int x and y.
    /// </summary>
    public class Scale42
    {
        public Scale42()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Ear holder. Every numeric value in its three key types except time is an int.
    /// </summary>
    public class Ear6
    {
        public Ear6()
        {
        }
        public List<Rotate42> rotate { get; set; }
        public List<Translate42> translate { get; set; }
        public List<Scale42> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for LegBackUpperL2 with an int angle.
    /// </summary>
    public class Rotate43
    {
        public Rotate43()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key for LegBackUpperL2, with int x and y.
    /// </summary>
    public class Translate43
    {
        public Translate43()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for LegBackUpperL2, with int x and y.
    /// </summary>
    public class Scale43
    {
        public Scale43()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the upper left back leg, with whole-number values in all three tracks.
    /// </summary>
    public class LegBackUpperL2
    {
        public LegBackUpperL2()
        {
        }
        public List<Rotate43> rotate { get; set; }
        public List<Translate43> translate { get; set; }
        public List<Scale43> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for LegBackLowerL6 with an int angle.
    /// </summary>
    public class Rotate44
    {
        public Rotate44()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// x is a double while y is an int: (0.5, 3) fits, but (0.5, 3.5) does not.
    /// </summary>
    public class Translate44
    {
        public Translate44()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for LegBackLowerL6, with int x and y.
    /// </summary>
    public class Scale44
    {
        public Scale44()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the lower left back leg.
    /// </summary>
    public class LegBackLowerL6
    {
        public LegBackLowerL6()
        {
        }
        public List<Rotate44> rotate { get; set; }
        public List<Translate44> translate { get; set; }
        public List<Scale44> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for LegBackMiddle1L2 with a double angle.
    /// </summary>
    public class Rotate45
    {
        public Rotate45()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key for LegBackMiddle1L2, with int x and y.
    /// </summary>
    public class Translate45
    {
        public Translate45()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for LegBackMiddle1L2, with int x and y.
    /// </summary>
    public class Scale45
    {
        public Scale45()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the first middle left back leg part.
    /// </summary>
    public class LegBackMiddle1L2
    {
        public LegBackMiddle1L2()
        {
        }
        public List<Rotate45> rotate { get; set; }
        public List<Translate45> translate { get; set; }
        public List<Scale45> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for LegBackMiddle2L2 with a double angle.
    /// </summary>
    public class Rotate46
    {
        public Rotate46()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key for LegBackMiddle2L2, with int x and y.
    /// </summary>
    public class Translate46
    {
        public Translate46()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for LegBackMiddle2L2, with int x and y.
    /// </summary>
    public class Scale46
    {
        public Scale46()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the second middle left back leg part, shaped like LegBackMiddle1L2.
    /// </summary>
    public class LegBackMiddle2L2
    {
        public LegBackMiddle2L2()
        {
        }
        public List<Rotate46> rotate { get; set; }
        public List<Translate46> translate { get; set; }
        public List<Scale46> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for LegBackUpperR6 with an int angle, matching Rotate43 on the left.
    /// </summary>
    public class Rotate47
    {
        public Rotate47()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key for LegBackUpperR6, with int x and y.
    /// </summary>
    public class Translate47
    {
        public Translate47()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for LegBackUpperR6, with int x and y.
    /// </summary>
    public class Scale47
    {
        public Scale47()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the upper right back leg, shaped like LegBackUpperL2.
    /// </summary>
    public class LegBackUpperR6
    {
        public LegBackUpperR6()
        {
        }
        public List<Rotate47> rotate { get; set; }
        public List<Translate47> translate { get; set; }
        public List<Scale47> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for LegBackLowerR7 with an int angle.
    /// </summary>
    public class Rotate48
    {
        public Rotate48()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// The same double-x, int-y split as Translate44.
    /// </summary>
    public class Translate48
    {
        public Translate48()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for LegBackLowerR7, with int x and y.
    /// </summary>
    public class Scale48
    {
        public Scale48()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the lower right back leg, shaped like LegBackLowerL6.
    /// </summary>
    public class LegBackLowerR7
    {
        public LegBackLowerR7()
        {
        }
        public List<Rotate48> rotate { get; set; }
        public List<Translate48> translate { get; set; }
        public List<Scale48> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for LegBackMiddle1R2 with a double angle.
    /// </summary>
    public class Rotate49
    {
        public Rotate49()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key for LegBackMiddle1R2, with int x and y.
    /// </summary>
    public class Translate49
    {
        public Translate49()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for LegBackMiddle1R2, with int x and y.
    /// </summary>
    public class Scale49
    {
        public Scale49()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the first middle right back leg part.
    /// </summary>
    public class LegBackMiddle1R2
    {
        public LegBackMiddle1R2()
        {
        }
        public List<Rotate49> rotate { get; set; }
        public List<Translate49> translate { get; set; }
        public List<Scale49> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for LegBackMiddle2R2 with a double angle.
    /// </summary>
    public class Rotate50
    {
        public Rotate50()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key for LegBackMiddle2R2, with int x and y.
    /// </summary>
    public class Translate50
    {
        public Translate50()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for LegBackMiddle2R2, with int x and y.
    /// </summary>
    public class Scale50
    {
        public Scale50()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the second middle right back leg part.
    /// </summary>
    public class LegBackMiddle2R2
    {
        public LegBackMiddle2R2()
        {
        }
        public List<Rotate50> rotate { get; set; }
        public List<Translate50> translate { get; set; }
        public List<Scale50> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for NeckFluff2 with an int angle.
    /// </summary>
    public class Rotate51
    {
        public Rotate51()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key for NeckFluff2, with int x and y.
    /// </summary>
    public class Translate51
    {
        public Translate51()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale key for NeckFluff2, with int x and y.
    /// </summary>
    public class Scale51
    {
        public Scale51()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the neck fluff part.
    /// </summary>
    public class NeckFluff2
    {
        public NeckFluff2()
        {
        }
        public List<Rotate51> rotate { get; set; }
        public List<Translate51> translate { get; set; }
        public List<Scale51> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for Shadow2 with an int angle.
    /// </summary>
    public class Rotate52
    {
        public Rotate52()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key for Shadow2 with a double x, an int y and no curve member.
    /// </summary>
    public class Translate52
    {
        public Translate52()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
    }

    /// <summary>
    /// Scale key for Shadow2, with int x and y and a curve string.
    /// </summary>
    public class Scale52
    {
        public Scale52()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the shadow. Its translation keys lack the curve that its rotation and scale keys
    /// have.
    /// </summary>
    public class Shadow2
    {
        public Shadow2()
        {
        }
        public List<Rotate52> rotate { get; set; }
        public List<Translate52> translate { get; set; }
        public List<Scale52> scale { get; set; }
    }

    /// <summary>
    /// Translation key for Fx with double x and y and a curve string.
    /// </summary>
    public class Translate53
    {
        public Translate53()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the fx part. Unlike every other holder here it has only a translate list, with no
    /// rotate or scale.
    /// </summary>
    public class Fx
    {
        public Fx()
        {
        }
        public List<Translate53> translate { get; set; }
    }

    /// <summary>
    /// curve is typed object, so it can hold text, a number sequence or null. Code reading it has
    /// to test the runtime type, for example with `is string`, before using it.
    /// </summary>
    public class Rotate53
    {
        public Rotate53()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public object curve { get; set; }
    }

    /// <summary>
    /// curve here is a list of doubles rather than text. A null list and an empty list are
    /// different states, and nothing limits the element count.
    /// </summary>
    public class Translate54
    {
        public Translate54()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public List<double> curve { get; set; }
    }

    /// <summary>
    /// Scale key for KagebunshinFx1 with int x and y and an object curve, which again needs a
    /// runtime type check before use.
    /// </summary>
    public class Scale53
    {
        public Scale53()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public object curve { get; set; }
    }

    /// <summary>
    /// Holder for the first kagebunshin fx part. Each of its three key types stores curve
    /// differently: object, List&lt;double&gt; and object.
    /// </summary>
    public class KagebunshinFx1
    {
        public KagebunshinFx1()
        {
        }
        public List<Rotate53> rotate { get; set; }
        public List<Translate54> translate { get; set; }
        public List<Scale53> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for KagebunshinFx2 with a double angle and a string curve.
    /// </summary>
    public class Rotate54
    {
        public Rotate54()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key for KagebunshinFx2 with double x and y and a curve held as a list of
    /// doubles.
    /// </summary>
    public class Translate55
    {
        public Translate55()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public List<double> curve { get; set; }
    }

    /// <summary>
    /// Scale key for KagebunshinFx2, with int x and y and a string curve.
    /// </summary>
    public class Scale54
    {
        public Scale54()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the second kagebunshin fx part: string curve on rotation and scale, a number list
    /// on translation.
    /// </summary>
    public class KagebunshinFx2
    {
        public KagebunshinFx2()
        {
        }
        public List<Rotate54> rotate { get; set; }
        public List<Translate55> translate { get; set; }
        public List<Scale54> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for KagebunshinFx3 with a double angle.
    /// </summary>
    public class Rotate55
    {
        public Rotate55()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key with a List&lt;double&gt; curve, the same shape as Translate55.
    /// </summary>
    public class Translate56
    {
        public Translate56()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public List<double> curve { get; set; }
    }

    /// <summary>
    /// Scale key for KagebunshinFx3, with int x and y.
    /// </summary>
    public class Scale55
    {
        public Scale55()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the third kagebunshin fx part, shaped like KagebunshinFx2.
    /// </summary>
    public class KagebunshinFx3
    {
        public KagebunshinFx3()
        {
        }
        public List<Rotate55> rotate { get; set; }
        public List<Translate56> translate { get; set; }
        public List<Scale55> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for KagebunshinFx4 with an int angle.
    /// </summary>
    public class Rotate56
    {
        public Rotate56()
        {
        }
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Double x, int y and no curve member, the same shape as Translate52.
    /// </summary>
    public class Translate57
    {
        public Translate57()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
    }

    /// <summary>
    /// Scale key for KagebunshinFx4, with int x and y.
    /// </summary>
    public class Scale56
    {
        public Scale56()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the fourth kagebunshin fx part.
    /// </summary>
    public class KagebunshinFx4
    {
        public KagebunshinFx4()
        {
        }
        public List<Rotate56> rotate { get; set; }
        public List<Translate57> translate { get; set; }
        public List<Scale56> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for KagebunshinFx5 with a double angle and no curve member.
    /// </summary>
    public class Rotate57
    {
        public Rotate57()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
    }

    /// <summary>
    /// Translation key for KagebunshinFx5 with double x and y and no curve member.
    /// </summary>
    public class Translate58
    {
        public Translate58()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }

    /// <summary>
    /// Scale key for KagebunshinFx5. It is the only one of the three key types in KagebunshinFx5
    /// that has a curve.
    /// </summary>
    public class Scale57
    {
        public Scale57()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder for the fifth kagebunshin fx part.
    /// </summary>
    public class KagebunshinFx5
    {
        public KagebunshinFx5()
        {
        }
        public List<Rotate57> rotate { get; set; }
        public List<Translate58> translate { get; set; }
        public List<Scale57> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for KagebunshinFx7 with a double angle and a string curve.
    /// </summary>
    public class Rotate58
    {
        public Rotate58()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key with double x and y and a curve held as a list of doubles.
    /// </summary>
    public class Translate59
    {
        public Translate59()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public List<double> curve { get; set; }
    }

    /// <summary>
    /// Scale key for KagebunshinFx7, with int x and y.
    /// </summary>
    public class Scale58
    {
        public Scale58()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder that Bones2 exposes as kagebunshin_fx_7. Its keys are the Rotate58, Translate59 and
    /// Scale58 types.
    /// </summary>
    public class KagebunshinFx7
    {
        public KagebunshinFx7()
        {
        }
        public List<Rotate58> rotate { get; set; }
        public List<Translate59> translate { get; set; }
        public List<Scale58> scale { get; set; }
    }

    /// <summary>
    /// Rotation key for KagebunshinFx6 with a double angle.
    /// </summary>
    public class Rotate59
    {
        public Rotate59()
        {
        }
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key with double x and y and a List&lt;double&gt; curve.
    /// </summary>
    public class Translate60
    {
        public Translate60()
        {
        }
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public List<double> curve { get; set; }
    }

    /// <summary>
    /// Scale key for KagebunshinFx6, with int x and y.
    /// </summary>
    public class Scale59
    {
        public Scale59()
        {
        }
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holder that Bones2 exposes as kagebunshin_fx_6, using the Rotate59, Translate60 and Scale59
    /// key types.
    /// </summary>
    public class KagebunshinFx6
    {
        public KagebunshinFx6()
        {
        }
        public List<Rotate59> rotate { get; set; }
        public List<Translate60> translate { get; set; }
        public List<Scale59> scale { get; set; }
    }

    /// <summary>
    /// Top-level container with one holder property per part. A part never assigned stays null,
    /// which is a different state from a holder whose lists are null or empty.
    /// </summary>
    public class Bones2
    {
        public Bones2()
        {
        }
        public Root2 root { get; set; }
        public Core2 core { get; set; }
        public Chest2 chest { get; set; }
        public Head2 head { get; set; }
        public Jaw6 jaw { get; set; }
        /// <summary>
        /// Type suffixes do not follow one pattern across parts: leg_front_lower_l uses
        /// LegFrontLowerL7 while leg_front_upper_l uses LegFrontUpperL6. Look up each part's type
        /// from its property rather than inferring it from the name.
        /// </summary>
        public LegFrontLowerL7 leg_front_lower_l { get; set; }
        public LegFrontUpperL6 leg_front_upper_l { get; set; }
        public LegFrontMiddleL6 leg_front_middle_l { get; set; }
        public LegFrontLowerR7 leg_front_lower_r { get; set; }
        public LegFrontUpperR6 leg_front_upper_r { get; set; }
        public LegFrontMiddleR6 leg_front_middle_r { get; set; }
        public Tail8 tail { get; set; }
        /// <summary>
        /// The tail segments map to Tail8, Tail23, Tail33 and Tail43 in turn, so the number in each
        /// type name is not the segment index.
        /// </summary>
        public Tail23 tail_2 { get; set; }
        public Tail33 tail_3 { get; set; }
        public Tail43 tail_4 { get; set; }
        public Ear6 ear { get; set; }
        public LegBackUpperL2 leg_back_upper_l { get; set; }
        public LegBackLowerL6 leg_back_lower_l { get; set; }
        public LegBackMiddle1L2 leg_back_middle_1_l { get; set; }
        public LegBackMiddle2L2 leg_back_middle_2_l { get; set; }
        public LegBackUpperR6 leg_back_upper_r { get; set; }
        public LegBackLowerR7 leg_back_lower_r { get; set; }
        public LegBackMiddle1R2 leg_back_middle_1_r { get; set; }
        public LegBackMiddle2R2 leg_back_middle_2_r { get; set; }
        public NeckFluff2 neck_fluff { get; set; }
        public Shadow2 shadow { get; set; }
        /// <summary>
        /// Since Fx has only a translate list, fx carries no rotation or scale data.
        /// </summary>
        public Fx fx { get; set; }
        /// <summary>
        /// The kagebunshin fx holders store curve in several forms (object, List&lt;double&gt;,
        /// string or not at all), so code walking all parts cannot treat curve uniformly.
        /// </summary>
        public KagebunshinFx1 kagebunshin_fx_1 { get; set; }
        public KagebunshinFx2 kagebunshin_fx_2 { get; set; }
        public KagebunshinFx3 kagebunshin_fx_3 { get; set; }
        public KagebunshinFx4 kagebunshin_fx_4 { get; set; }
        public KagebunshinFx5 kagebunshin_fx_5 { get; set; }
        /// <summary>
        /// kagebunshin_fx_7 is declared before kagebunshin_fx_6. Declaration order has no effect on
        /// access by name, so each holder is still reached through its own property.
        /// </summary>
        public KagebunshinFx7 kagebunshin_fx_7 { get; set; }
        public KagebunshinFx6 kagebunshin_fx_6 { get; set; }
    }
}
