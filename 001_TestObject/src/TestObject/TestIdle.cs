/*
 * Plain data classes hold one keyframed idle animation: per-part lists of rotate, translate and
 * scale keys, IK keys with a bend flag, mesh deform keys with vertex arrays, and per-part color
 * and attachment keys. IdleVariation is the root; its four properties lead to these groups, and
 * each group leads to per-part containers that hold lists of key objects. No type has logic: each
 * has a public empty parameterless constructor and public auto-properties, so an instance starts
 * with zeros, false and nulls and is filled one property at a time. Nothing checks, sorts or links
 * the keys, so list order and any missing list are exactly as the caller left them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TestObject
{
    /// <summary>
    /// A single rotation key: a whole-number time, a fractional angle and a curve string. Several
    /// later Rotate types hold the same three properties but are separate classes, so editing this
    /// one changes none of the others.
    /// </summary>
    public class Rotate267
    {
        /// <summary>
        /// The empty constructor leaves time and angle at 0 and curve at null, so a key that is
        /// never filled cannot be told apart from a key at time 0 with angle 0.
        /// </summary>
        public Rotate267()
        {
        }

        /// <summary>
        /// Declared as int, so this key type can only hold whole time values; some later key types
        /// declare time as double.
        /// </summary>
        public int time { get; set; }
        public double angle { get; set; }
        /// <summary>
        /// The curve text is stored as given; no code in this file reads or checks it, so any
        /// string, or null, is accepted.
        /// </summary>
        public string curve { get; set; }
    }

    /// <summary>
    /// A translation key with integer x and y offsets and a curve string; a fractional offset
    /// cannot be stored in this type.
    /// </summary>
    public class Translate268
    {
        public Translate268()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// A scale key. x and y are ints, so only whole scale factors fit, such as 1 or 2 but not 1.5.
    /// </summary>
    public class Scale267
    {
        public Scale267()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Groups the three timelines of one part. The lists are independent, so the rotate list can
    /// hold five keys while the scale list holds none.
    /// </summary>
    public class LegFrontUpperL22
    {
        public LegFrontUpperL22()
        {
        }

        /// <summary>
        /// The constructor assigns no list, so each list property stays null until it is set; code
        /// that iterates must check for null first.
        /// </summary>
        public List<Rotate267> rotate { get; set; }
        public List<Translate268> translate { get; set; }
        public List<Scale267> scale { get; set; }
    }

    /// <summary>
    /// Same shape as Rotate267 with its own type name; the two are not interchangeable, so a
    /// Rotate267 cannot be added to this part's rotate list.
    /// </summary>
    public class Rotate268
    {
        public Rotate268()
        {
        }

        public int time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Translation key of the same integer shape as Translate268, used only by LegFrontMiddleL22.
    /// </summary>
    public class Translate269
    {
        public Translate269()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale268
    {
        public Scale268()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holds timelines typed with the 268/269 key classes; the rotate list accepts only Rotate268
    /// objects.
    /// </summary>
    public class LegFrontMiddleL22
    {
        public LegFrontMiddleL22()
        {
        }

        public List<Rotate268> rotate { get; set; }
        public List<Translate269> translate { get; set; }
        public List<Scale268> scale { get; set; }
    }

    /// <summary>
    /// Unlike most Rotate types here, angle is an int, so a key on this part can only hold
    /// whole-degree values such as 15, not 15.5.
    /// </summary>
    public class Rotate269
    {
        public Rotate269()
        {
        }

        public int time { get; set; }
        /// <summary>
        /// int angle: a value of 0 also stands for a key whose angle was never set.
        /// </summary>
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate270
    {
        public Translate270()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale269
    {
        public Scale269()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Its rotate list uses Rotate269, the integer-angle key type, while its translate and scale
    /// lists keep the usual integer shape.
    /// </summary>
    public class LegFrontLowerR31
    {
        public LegFrontLowerR31()
        {
        }

        public List<Rotate269> rotate { get; set; }
        public List<Translate270> translate { get; set; }
        public List<Scale269> scale { get; set; }
    }

    public class Rotate270
    {
        public Rotate270()
        {
        }

        public int time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate271
    {
        public Translate271()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale270
    {
        public Scale270()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as LegFrontUpperL22 but typed with the 270/271 classes.
    /// </summary>
    public class LegFrontUpperR22
    {
        public LegFrontUpperR22()
        {
        }

        public List<Rotate270> rotate { get; set; }
        public List<Translate271> translate { get; set; }
        public List<Scale270> scale { get; set; }
    }

    public class Rotate271
    {
        public Rotate271()
        {
        }

        public int time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// This translation key has double time, x and y and no curve property, so it can hold
    /// fractional offsets but carries no curve text.
    /// </summary>
    public class Translate272
    {
        public Translate272()
        {
        }

        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }

    public class Scale271
    {
        public Scale271()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Mixes key shapes: rotate keys have an int time and a curve, while translate keys have a
    /// double time and no curve, so code that walks both lists cannot share one key type.
    /// </summary>
    public class LegFrontMiddleR22
    {
        public LegFrontMiddleR22()
        {
        }

        public List<Rotate271> rotate { get; set; }
        public List<Translate272> translate { get; set; }
        public List<Scale271> scale { get; set; }
    }

    /// <summary>
    /// Rotation key with double time and angle and no curve property; any curve information for
    /// such a key has nowhere to go in this type.
    /// </summary>
    public class Rotate272
    {
        public Rotate272()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate273
    {
        public Translate273()
        {
        }

        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }

    public class Scale272
    {
        public Scale272()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Its rotate and translate lists hold double-timed keys without curves, while scale keeps int
    /// time with a curve string.
    /// </summary>
    public class Tail58
    {
        public Tail58()
        {
        }

        public List<Rotate272> rotate { get; set; }
        public List<Translate273> translate { get; set; }
        public List<Scale272> scale { get; set; }
    }

    public class Rotate273
    {
        public Rotate273()
        {
        }

        /// <summary>
        /// Fractional time, so a key at 0.5 can be stored here but not in the int-timed Scale272 of
        /// the same part.
        /// </summary>
        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate274
    {
        public Translate274()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale273
    {
        public Scale273()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Pairs double-timed rotate keys with int-timed, curve-carrying translate and scale keys.
    /// </summary>
    public class Tail214
    {
        public Tail214()
        {
        }

        public List<Rotate273> rotate { get; set; }
        public List<Translate274> translate { get; set; }
        public List<Scale273> scale { get; set; }
    }

    public class Rotate274
    {
        public Rotate274()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
    }

    /// <summary>
    /// Fully fractional translation key: time, x and y are doubles and there is no curve.
    /// </summary>
    public class Translate275
    {
        public Translate275()
        {
        }

        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }

    public class Scale274
    {
        public Scale274()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Rotate and translate lists here both hold double-timed keys without curves; only scale keeps
    /// int time and a curve.
    /// </summary>
    public class Tail313
    {
        public Tail313()
        {
        }

        public List<Rotate274> rotate { get; set; }
        public List<Translate275> translate { get; set; }
        public List<Scale274> scale { get; set; }
    }

    public class Rotate275
    {
        public Rotate275()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
    }

    /// <summary>
    /// Integer time with fractional x and y and no curve; the only translation key in this file
    /// that combines these.
    /// </summary>
    public class Translate276
    {
        public Translate276()
        {
        }

        public int time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }

    public class Scale275
    {
        public Scale275()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Its translate keys use the int-time, double-offset Translate276 shape.
    /// </summary>
    public class Tail412
    {
        public Tail412()
        {
        }

        public List<Rotate275> rotate { get; set; }
        public List<Translate276> translate { get; set; }
        public List<Scale275> scale { get; set; }
    }

    public class Rotate276
    {
        public Rotate276()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
    }

    /// <summary>
    /// Fractional time with integer x and y and a curve string, the reverse of Translate276.
    /// </summary>
    public class Translate277
    {
        public Translate277()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// The only scale key here with a double time; x and y stay integers.
    /// </summary>
    public class Scale276
    {
        public Scale276()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Each of its three lists uses a double time, unlike most parts where translate and scale
    /// times are ints.
    /// </summary>
    public class Ear22
    {
        public Ear22()
        {
        }

        public List<Rotate276> rotate { get; set; }
        public List<Translate277> translate { get; set; }
        public List<Scale276> scale { get; set; }
    }

    public class Rotate277
    {
        public Rotate277()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate278
    {
        public Translate278()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale277
    {
        public Scale277()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Rotate keys are double-timed without curve; translate and scale keys are int-timed with
    /// curve.
    /// </summary>
    public class LegBackUpperL10
    {
        public LegBackUpperL10()
        {
        }

        public List<Rotate277> rotate { get; set; }
        public List<Translate278> translate { get; set; }
        public List<Scale277> scale { get; set; }
    }

    /// <summary>
    /// Another integer-angle rotation key, like Rotate269; fractional angles cannot be held.
    /// </summary>
    public class Rotate278
    {
        public Rotate278()
        {
        }

        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate279
    {
        public Translate279()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale278
    {
        public Scale278()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Its rotate list uses Rotate278, so this part's angles are whole numbers.
    /// </summary>
    public class LegBackLowerL22
    {
        public LegBackLowerL22()
        {
        }

        public List<Rotate278> rotate { get; set; }
        public List<Translate279> translate { get; set; }
        public List<Scale278> scale { get; set; }
    }

    public class Rotate279
    {
        public Rotate279()
        {
        }

        public int time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate280
    {
        public Translate280()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale279
    {
        public Scale279()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Usual mixed shape: int time everywhere, a double angle, and curve strings on every key type.
    /// </summary>
    public class LegBackMiddle1L10
    {
        public LegBackMiddle1L10()
        {
        }

        public List<Rotate279> rotate { get; set; }
        public List<Translate280> translate { get; set; }
        public List<Scale279> scale { get; set; }
    }

    public class Rotate280
    {
        public Rotate280()
        {
        }

        public int time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate281
    {
        public Translate281()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale280
    {
        public Scale280()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as LegBackMiddle1L10 but typed with the 280/281 classes, so keys cannot move
    /// between the two parts without copying.
    /// </summary>
    public class LegBackMiddle2L10
    {
        public LegBackMiddle2L10()
        {
        }

        public List<Rotate280> rotate { get; set; }
        public List<Translate281> translate { get; set; }
        public List<Scale280> scale { get; set; }
    }

    /// <summary>
    /// Rotation key with double time and angle and no curve.
    /// </summary>
    public class Rotate281
    {
        public Rotate281()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate282
    {
        public Translate282()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale281
    {
        public Scale281()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class LegBackUpperR22
    {
        public LegBackUpperR22()
        {
        }

        public List<Rotate281> rotate { get; set; }
        public List<Translate282> translate { get; set; }
        public List<Scale281> scale { get; set; }
    }

    /// <summary>
    /// Integer-angle rotation key, used by LegBackLowerR31.
    /// </summary>
    public class Rotate282
    {
        public Rotate282()
        {
        }

        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate283
    {
        public Translate283()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale282
    {
        public Scale282()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Its rotate list holds Rotate282 integer-angle keys.
    /// </summary>
    public class LegBackLowerR31
    {
        public LegBackLowerR31()
        {
        }

        public List<Rotate282> rotate { get; set; }
        public List<Translate283> translate { get; set; }
        public List<Scale282> scale { get; set; }
    }

    public class Rotate283
    {
        public Rotate283()
        {
        }

        public int time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate284
    {
        public Translate284()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale283
    {
        public Scale283()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// int-timed keys with a double angle and curve strings on all three timelines.
    /// </summary>
    public class LegBackMiddle1R10
    {
        public LegBackMiddle1R10()
        {
        }

        public List<Rotate283> rotate { get; set; }
        public List<Translate284> translate { get; set; }
        public List<Scale283> scale { get; set; }
    }

    public class Rotate284
    {
        public Rotate284()
        {
        }

        public int time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate285
    {
        public Translate285()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale284
    {
        public Scale284()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as LegBackMiddle1R10 but typed with the 284/285 classes.
    /// </summary>
    public class LegBackMiddle2R10
    {
        public LegBackMiddle2R10()
        {
        }

        public List<Rotate284> rotate { get; set; }
        public List<Translate285> translate { get; set; }
        public List<Scale284> scale { get; set; }
    }

    /// <summary>
    /// Double time and angle with no curve, the rotate key for NeckFluff10.
    /// </summary>
    public class Rotate285
    {
        public Rotate285()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate286
    {
        public Translate286()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale285
    {
        public Scale285()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Rotate keys are fractional and curve-less; translate and scale keys are whole-number with
    /// curves.
    /// </summary>
    public class NeckFluff10
    {
        public NeckFluff10()
        {
        }

        public List<Rotate285> rotate { get; set; }
        public List<Translate286> translate { get; set; }
        public List<Scale285> scale { get; set; }
    }

    /// <summary>
    /// Integer-angle rotation key used by Shadow10.
    /// </summary>
    public class Rotate286
    {
        public Rotate286()
        {
        }

        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate287
    {
        public Translate287()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale286
    {
        public Scale286()
        {
        }

        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Every key type in this part uses int fields, so every value must be a whole number.
    /// </summary>
    public class Shadow10
    {
        public Shadow10()
        {
        }

        public List<Rotate286> rotate { get; set; }
        public List<Translate287> translate { get; set; }
        public List<Scale286> scale { get; set; }
    }

    /// <summary>
    /// One property per animated part, each of its own class, so no part's timelines can be read
    /// through a shared type or a loop without reflection; any part left unassigned is null.
    /// </summary>
    public class Bones10
    {
        public Bones10()
        {
        }

        /// <summary>
        /// Like every reference property here, this starts as null; consumers must handle parts
        /// that are absent from the data.
        /// </summary>
        public Root10 root { get; set; }
        public Core10 core { get; set; }
        public Chest10 chest { get; set; }
        public Head10 head { get; set; }
        public Jaw22 jaw { get; set; }
        public LegFrontLowerL31 leg_front_lower_l { get; set; }
        public LegFrontUpperL22 leg_front_upper_l { get; set; }
        public LegFrontMiddleL22 leg_front_middle_l { get; set; }
        public LegFrontLowerR31 leg_front_lower_r { get; set; }
        public LegFrontUpperR22 leg_front_upper_r { get; set; }
        public LegFrontMiddleR22 leg_front_middle_r { get; set; }
        /// <summary>
        /// The four tail properties are separate types with different key shapes, such as int time
        /// on Tail58 scale keys and double time on Tail412 rotate keys.
        /// </summary>
        public Tail58 tail { get; set; }
        public Tail214 tail_2 { get; set; }
        public Tail313 tail_3 { get; set; }
        public Tail412 tail_4 { get; set; }
        public Ear22 ear { get; set; }
        public LegBackUpperL10 leg_back_upper_l { get; set; }
        public LegBackLowerL22 leg_back_lower_l { get; set; }
        public LegBackMiddle1L10 leg_back_middle_1_l { get; set; }
        public LegBackMiddle2L10 leg_back_middle_2_l { get; set; }
        public LegBackUpperR22 leg_back_upper_r { get; set; }
        public LegBackLowerR31 leg_back_lower_r { get; set; }
        public LegBackMiddle1R10 leg_back_middle_1_r { get; set; }
        public LegBackMiddle2R10 leg_back_middle_2_r { get; set; }
        public NeckFluff10 neck_fluff { get; set; }
        public Shadow10 shadow { get; set; }
    }

    /// <summary>
    /// An IK key: whole-number time, a bendPositive flag and a curve. bendPositive defaults to
    /// false, so an unset flag reads the same as an explicit false.
    /// </summary>
    public class FootBackLowerL10
    {
        public FootBackLowerL10()
        {
        }

        public int time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public class LegBackLowerR32
    {
        public LegBackLowerR32()
        {
        }

        public int time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontLowerL32
    {
        public LegFrontLowerL32()
        {
        }

        public int time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontLowerR32
    {
        public LegFrontLowerR32()
        {
        }

        public int time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Four IK timelines, each a list of a distinct but identically shaped key class; any of them
    /// may be null.
    /// </summary>
    public class Ik11
    {
        public Ik11()
        {
        }

        /// <summary>
        /// Property names use lowercase words joined by underscores, like the bone properties, and
        /// differ from the C# type names, so any code matching by name depends on these spellings.
        /// </summary>
        public List<FootBackLowerL10> foot_back_lower_l { get; set; }
        public List<LegBackLowerR32> leg_back_lower_r { get; set; }
        public List<LegFrontLowerL32> leg_front_lower_l { get; set; }
        public List<LegFrontLowerR32> leg_front_lower_r { get; set; }
    }

    /// <summary>
    /// Holds only a time and a curve; it has no offset or vertex data, unlike HeadArmor32 and
    /// Tail60.
    /// </summary>
    public class Body32
    {
        public Body32()
        {
        }

        public int time { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Wraps one list of Body32 keys under the property body.
    /// </summary>
    public class Body31
    {
        public Body31()
        {
        }

        public List<Body32> body { get; set; }
    }

    /// <summary>
    /// A deform key: fractional time, curve, an optional offset and an optional list of vertex
    /// values.
    /// </summary>
    public class HeadArmor32
    {
        public HeadArmor32()
        {
        }

        public double time { get; set; }
        public string curve { get; set; }
        /// <summary>
        /// Nullable, so a key with no offset (null) stays distinguishable from one with offset 0.
        /// </summary>
        public int? offset { get; set; }
        /// <summary>
        /// Elements are nullable doubles, so the list can contain null entries as well as numbers,
        /// and the list itself may be null.
        /// </summary>
        public List<double?> vertices { get; set; }
    }

    /// <summary>
    /// Wraps the list of HeadArmor32 deform keys.
    /// </summary>
    public class HeadArmor31
    {
        public HeadArmor31()
        {
        }

        public List<HeadArmor32> head_armor { get; set; }
    }

    /// <summary>
    /// Time-and-curve key with no vertex data, like Body32.
    /// </summary>
    public class LegBackMiddleL32
    {
        public LegBackMiddleL32()
        {
        }

        public int time { get; set; }
        public string curve { get; set; }
    }

    public class LegBackMiddleL31
    {
        public LegBackMiddleL31()
        {
        }

        public List<LegBackMiddleL32> leg_back_middle_l { get; set; }
    }

    /// <summary>
    /// Same shape as LegBackMiddleL32, kept as a separate type for the right-hand part.
    /// </summary>
    public class LegBackMiddleR32
    {
        public LegBackMiddleR32()
        {
        }

        public int time { get; set; }
        public string curve { get; set; }
    }

    public class LegBackMiddleR31
    {
        public LegBackMiddleR31()
        {
        }

        public List<LegBackMiddleR32> leg_back_middle_r { get; set; }
    }

    /// <summary>
    /// Deform key with offset and vertices but no curve property.
    /// </summary>
    public class Tail60
    {
        public Tail60()
        {
        }

        public double time { get; set; }
        public int? offset { get; set; }
        public List<double?> vertices { get; set; }
    }

    public class Tail59
    {
        public Tail59()
        {
        }

        /// <summary>
        /// Wraps the tail deform keys; this tail name is a different class from the tail bone
        /// types.
        /// </summary>
        public List<Tail60> tail { get; set; }
    }

    /// <summary>
    /// Groups the deform timelines of five parts; any of them can be null when not set.
    /// </summary>
    public class Default11
    {
        public Default11()
        {
        }

        public Body31 body { get; set; }
        public HeadArmor31 head_armor { get; set; }
        public LegBackMiddleL31 leg_back_middle_l { get; set; }
        public LegBackMiddleR31 leg_back_middle_r { get; set; }
        public Tail59 tail { get; set; }
    }

    /// <summary>
    /// Holds one deform group under the key default.
    /// </summary>
    public class Deform10
    {
        public Deform10()
        {
        }

        /// <summary>
        /// The @ prefix lets the C# keyword default serve as the property name; the name itself is
        /// default.
        /// </summary>
        public Default11 @default { get; set; }
    }

    /// <summary>
    /// Root of the model. Callers reach every timeline through these four properties, each null
    /// until assigned.
    /// </summary>
    public class IdleVariation
    {
        public IdleVariation()
        {
        }

        public Slots10 slots { get; set; }
        public Bones10 bones { get; set; }
        public Ik11 ik { get; set; }
        public Deform10 deform { get; set; }
    }

    /// <summary>
    /// A color key: fractional time, the color as raw text and a curve. The text is not parsed into
    /// a Unity color here, so its format is never checked.
    /// </summary>
    public class Color202
    {
        public Color202()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// An attachment key: a fractional time and a name; name is not checked and may be null.
    /// </summary>
    public class Attachment201
    {
        public Attachment201()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Holds a part's color and attachment timelines; either list may be null while the other is
    /// filled.
    /// </summary>
    public class ArmorBackLegL13
    {
        public ArmorBackLegL13()
        {
        }

        public List<Color202> color { get; set; }
        public List<Attachment201> attachment { get; set; }
    }

    public class Color203
    {
        public Color203()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment202
    {
        public Attachment202()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Same color-plus-attachment layout as ArmorBackLegL13, typed with the 203/202 classes.
    /// </summary>
    public class Body33
    {
        public Body33()
        {
        }

        public List<Color203> color { get; set; }
        public List<Attachment202> attachment { get; set; }
    }

    public class Color204
    {
        public Color204()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment203
    {
        public Attachment203()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Color and attachment timelines for another part; the list element types are unique to it.
    /// </summary>
    public class Canine13
    {
        public Canine13()
        {
        }

        public List<Color204> color { get; set; }
        public List<Attachment203> attachment { get; set; }
    }

    public class Color205
    {
        public Color205()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment204
    {
        public Attachment204()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// This class groups color and attachment lists and is unrelated to the bone-timeline class
    /// Ear22.
    /// </summary>
    public class Ear23
    {
        public Ear23()
        {
        }

        public List<Color205> color { get; set; }
        public List<Attachment204> attachment { get; set; }
    }

    public class Color206
    {
        public Color206()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment205
    {
        public Attachment205()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Color and attachment lists; a separate class from the deform containers HeadArmor31 and
    /// HeadArmor32.
    /// </summary>
    public class HeadArmor33
    {
        public HeadArmor33()
        {
        }

        public List<Color206> color { get; set; }
        public List<Attachment205> attachment { get; set; }
    }

    public class Color207
    {
        public Color207()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment206
    {
        public Attachment206()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Color and attachment timelines, distinct from the bone property of type Jaw22.
    /// </summary>
    public class Jaw23
    {
        public Jaw23()
        {
        }

        public List<Color207> color { get; set; }
        public List<Attachment206> attachment { get; set; }
    }

    public class Color208
    {
        public Color208()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment207
    {
        public Attachment207()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Color and attachment keys for this part, unrelated to the bone class LegBackLowerL22.
    /// </summary>
    public class LegBackLowerL23
    {
        public LegBackLowerL23()
        {
        }

        public List<Color208> color { get; set; }
        public List<Attachment207> attachment { get; set; }
    }

    public class Color209
    {
        public Color209()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment208
    {
        public Attachment208()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Color and attachment lists; separate from the IK key class LegBackLowerR32.
    /// </summary>
    public class LegBackLowerR33
    {
        public LegBackLowerR33()
        {
        }

        public List<Color209> color { get; set; }
        public List<Attachment208> attachment { get; set; }
    }

    public class Color210
    {
        public Color210()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment209
    {
        public Attachment209()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Color and attachment timelines, unlike LegBackMiddleL31, which holds deform keys.
    /// </summary>
    public class LegBackMiddleL33
    {
        public LegBackMiddleL33()
        {
        }

        public List<Color210> color { get; set; }
        public List<Attachment209> attachment { get; set; }
    }

    public class Color211
    {
        public Color211()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment210
    {
        public Attachment210()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Color and attachment lists; its key classes share the shape of every other color and
    /// attachment key here.
    /// </summary>
    public class LegBackMiddleR33
    {
        public LegBackMiddleR33()
        {
        }

        public List<Color211> color { get; set; }
        public List<Attachment210> attachment { get; set; }
    }

    public class Color212
    {
        public Color212()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment211
    {
        public Attachment211()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Color and attachment timelines typed with the 212/211 classes.
    /// </summary>
    public class LegBackUpperR23
    {
        public LegBackUpperR23()
        {
        }

        public List<Color212> color { get; set; }
        public List<Attachment211> attachment { get; set; }
    }

    public class Color213
    {
        public Color213()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment212
    {
        public Attachment212()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    public class LegFrontLowerL33
    {
        public LegFrontLowerL33()
        {
        }

        /// <summary>
        /// Like every list here, the color and attachment lists start null and carry keys in the
        /// order they were added, with nothing that sorts them by time.
        /// </summary>
        public List<Color213> color { get; set; }
        public List<Attachment212> attachment { get; set; }
    }
}
