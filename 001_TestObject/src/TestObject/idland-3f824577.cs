/*
 * Holds keyframe data for a set of named containers, one class per container (Root12, Core12,
 * Chest12, Head12, Jaw26, the front legs, Tail66, Tail216). Each container has three lists: rotate
 * keys, translate keys and scale keys. Each key has a time, its values and, in most key classes, a
 * curve string. The classes have no logic: callers fill and read the properties directly, and
 * every list and string stays null until it is assigned. Key classes in the same role differ in
 * numeric types and in whether a curve member exists, so code reading them must use the exact
 * class each container declares.
 */
namespace TestObject
{
    using System.Collections.Generic;

    public partial class Rotate313
    {
        /// <summary>
        /// Time is a double, so fractional positions such as 0.3333 are stored as given. Nothing
        /// here checks that it is non-negative or that keys in a list increase in time.
        /// </summary>
        public double time { get; set; }
        /// <summary>
        /// Angle is an int here, so only whole values fit. Rotate315, Rotate317 and several other
        /// rotate keys use double for the same role, so copying a value from those into this one
        /// needs an explicit cast.
        /// </summary>
        public int angle { get; set; }
        /// <summary>
        /// Curve stays null when unset. No class in this file gives it a default or checks its
        /// content.
        /// </summary>
        public string curve { get; set; }
    }

    public partial class Translate314
    {
        public double time { get; set; }
        /// <summary>
        /// X and y are ints in this key. Translate315, Translate320 and others declare doubles, so
        /// code moving values between translate key types must convert explicitly.
        /// </summary>
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class Scale313
    {
        public double time { get; set; }
        /// <summary>
        /// Every scale key class in this file declares x and y as int, so a factor such as 1.5
        /// cannot be stored. A key whose x or y was never set reads as 0.
        /// </summary>
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class Root12
    {
        /// <summary>
        /// The list is null until assigned, so readers must null-check before enumerating. A null
        /// list and an empty list are separate states that nothing here merges.
        /// </summary>
        public List<Rotate313> rotate { get; set; }
        /// <summary>
        /// Keys keep whatever order the list was filled in, since nothing in these classes sorts by
        /// time.
        /// </summary>
        public List<Translate314> translate { get; set; }
        public List<Scale313> scale { get; set; }
    }

    public partial class Rotate314
    {
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public partial class Translate315
    {
        public double time { get; set; }
        /// <summary>
        /// Translate315 is the only translate key in this file without a curve member. Its x and y
        /// are doubles, so a value like 2.75 keeps its fraction.
        /// </summary>
        public double x { get; set; }
        public double y { get; set; }
    }

    public partial class Scale314
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class Core12
    {
        /// <summary>
        /// Core12 has the same three-list shape as Root12, but its lists use different key classes.
        /// A List&lt;Rotate313&gt; from Root12 therefore cannot be assigned to Core12.rotate
        /// without building a new list.
        /// </summary>
        public List<Rotate314> rotate { get; set; }
        public List<Translate315> translate { get; set; }
        public List<Scale314> scale { get; set; }
    }

    public partial class Rotate315
    {
        public double time { get; set; }
        /// <summary>
        /// This angle is a double, unlike Rotate313 and Rotate314, so a value such as -12.5 is kept
        /// exactly.
        /// </summary>
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public partial class Translate316
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class Scale315
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class Chest12
    {
        public List<Rotate315> rotate { get; set; }
        public List<Translate316> translate { get; set; }
        public List<Scale315> scale { get; set; }
    }

    public partial class Rotate316
    {
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public partial class Translate317
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class Scale316
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class Head12
    {
        /// <summary>
        /// Head12 uses Rotate316, whose angle is an int, while Chest12 and Jaw26 use double-angle
        /// rotate keys.
        /// </summary>
        public List<Rotate316> rotate { get; set; }
        public List<Translate317> translate { get; set; }
        public List<Scale316> scale { get; set; }
    }

    public partial class Rotate317
    {
        public double time { get; set; }
        /// <summary>
        /// Double angle, like Rotate315; fractional rotations are kept.
        /// </summary>
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public partial class Translate318
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class Scale317
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class Jaw26
    {
        public List<Rotate317> rotate { get; set; }
        public List<Translate318> translate { get; set; }
        public List<Scale317> scale { get; set; }
    }

    public partial class Rotate318
    {
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public partial class Translate319
    {
        public double time { get; set; }
        /// <summary>
        /// Translate319 mixes types: x is a double but y is an int. A key with x = 3.5 fits, but y
        /// = 3.5 does not; y can hold only whole numbers.
        /// </summary>
        public double x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class Scale318
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class LegFrontLowerL37
    {
        public List<Rotate318> rotate { get; set; }
        public List<Translate319> translate { get; set; }
        public List<Scale318> scale { get; set; }
    }

    public partial class Rotate319
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public partial class Translate320
    {
        public double time { get; set; }
        /// <summary>
        /// Both coordinates are doubles here, so fractional offsets on either axis are kept.
        /// </summary>
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public partial class Scale319
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class LegFrontUpperL26
    {
        public List<Rotate319> rotate { get; set; }
        public List<Translate320> translate { get; set; }
        public List<Scale319> scale { get; set; }
    }

    public partial class Rotate320
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public partial class Translate321
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public partial class Scale320
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class LegFrontMiddleL26
    {
        public List<Rotate320> rotate { get; set; }
        public List<Translate321> translate { get; set; }
        public List<Scale320> scale { get; set; }
    }

    public partial class Rotate321
    {
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public partial class Translate322
    {
        public double time { get; set; }
        /// <summary>
        /// Like Translate319, x is a double and y is an int, so only the x offset can carry a
        /// fraction.
        /// </summary>
        public double x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class Scale321
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class LegFrontLowerR37
    {
        public List<Rotate321> rotate { get; set; }
        public List<Translate322> translate { get; set; }
        public List<Scale321> scale { get; set; }
    }

    public partial class Rotate322
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public partial class Translate323
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public partial class Scale322
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class LegFrontUpperR26
    {
        public List<Rotate322> rotate { get; set; }
        public List<Translate323> translate { get; set; }
        public List<Scale322> scale { get; set; }
    }

    public partial class Rotate323
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public partial class Translate324
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public partial class Scale323
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class LegFrontMiddleR26
    {
        public List<Rotate323> rotate { get; set; }
        public List<Translate324> translate { get; set; }
        public List<Scale323> scale { get; set; }
    }

    public partial class Rotate324
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public partial class Translate325
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public partial class Scale324
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class Tail66
    {
        /// <summary>
        /// Tail66 holds double-angle rotate keys and double translate keys, but its scale keys are
        /// int-based like every other scale key here.
        /// </summary>
        public List<Rotate324> rotate { get; set; }
        public List<Translate325> translate { get; set; }
        public List<Scale324> scale { get; set; }
    }

    public partial class Rotate325
    {
        public double time { get; set; }
        /// <summary>
        /// Rotate325 has only time and angle; it is the one rotate key in this file with no curve
        /// member.
        /// </summary>
        public double angle { get; set; }
    }

    public partial class Translate326
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class Scale325
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public partial class Tail216
    {
        /// <summary>
        /// Tail216 uses Rotate325, so its rotation keys carry no curve, while its translate and
        /// scale keys do.
        /// </summary>
        public List<Rotate325> rotate { get; set; }
        /// <summary>
        /// Translate326 goes back to int x and y, unlike the double-based Translate325 used by
        /// Tail66.
        /// </summary>
        public List<Translate326> translate { get; set; }
        public List<Scale325> scale { get; set; }
    }
}
