/*
 * Declares plain data classes that describe one animation as nested, time-stamped entries.
 * IdleCritical2 is the root and holds four sections: slots, bones, ik and deform. Bone parts hold
 * rotate, translate and scale lists. Slot parts, as in Slots10, hold color and attachment lists,
 * ik lists carry a bendPositive flag, and deform lists carry vertex values. No class has logic or
 * validation, so every value, null lists included, is whatever the caller or a name-matching
 * serializer assigns. Many classes share one shape under different numbered names, yet C# treats
 * each as a separate, non-interchangeable type.
 */
using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// One scale entry. Its x and y are int, so a fractional scale value cannot be held here and
    /// must be whole before it is assigned.
    /// </summary>
    public class Scale253
    {
        /// <summary>
        /// time is int here, as in most entry types in this file, so a fractional time cannot be
        /// stored; Translate263, Rotate263, Rotate264 and HeadArmor29 use double instead.
        /// </summary>
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Groups the three timelines of one bone part. Nothing initializes the lists, so any of them
    /// is null until assigned, and readers must check before iterating.
    /// </summary>
    public class LegBackMiddle1L9
    {
        public List<Rotate253> rotate { get; set; }
        public List<Translate254> translate { get; set; }
        public List<Scale253> scale { get; set; }
    }

    /// <summary>
    /// angle is double here, so fractional angles survive, whereas Rotate256, Rotate259 and the
    /// other int-angle types hold whole numbers only.
    /// </summary>
    public class Rotate254
    {
        public int time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate255
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale254
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Same shape as LegBackMiddle1L9 but built from Rotate254, Translate255 and Scale254. Because
    /// the element types differ, a Scale253 cannot be added to this scale list even though its
    /// fields match; entries must be copied field by field.
    /// </summary>
    public class LegBackMiddle2L9
    {
        public List<Rotate254> rotate { get; set; }
        public List<Translate255> translate { get; set; }
        public List<Scale254> scale { get; set; }
    }

    /// <summary>
    /// curve is a List&lt;double&gt; here rather than a string; among the rotate types in this
    /// file, only this one has a numeric curve list. A curve given as text does not fit this type,
    /// and a numeric one does not fit the string-curve types.
    /// </summary>
    public class Rotate255
    {
        public int time { get; set; }
        public double angle { get; set; }
        /// <summary>
        /// A null list and an empty list are distinct states here, and code reading curve must
        /// handle both.
        /// </summary>
        public List<double> curve { get; set; }
    }

    public class Translate256
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale255
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Its rotate entries are Rotate255, so this is the bone part whose rotation curve is a list of
    /// numbers rather than a string.
    /// </summary>
    public class LegBackUpperR20
    {
        public List<Rotate255> rotate { get; set; }
        public List<Translate256> translate { get; set; }
        public List<Scale255> scale { get; set; }
    }

    /// <summary>
    /// angle is int, so any angle stored in this type is a whole number; a value like 12.5 must be
    /// rounded before assignment.
    /// </summary>
    public class Rotate256
    {
        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate257
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale256
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Pairs int-angle Rotate256 entries with the standard int translate and scale entries.
    /// </summary>
    public class LegBackLowerR28
    {
        public List<Rotate256> rotate { get; set; }
        public List<Translate257> translate { get; set; }
        public List<Scale256> scale { get; set; }
    }

    public class Rotate257
    {
        public int time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate258
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale257
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Right-side counterpart in shape to LegBackMiddle1L9; its element types are Rotate257,
    /// Translate258 and Scale257, so neither side's lists can be swapped in directly.
    /// </summary>
    public class LegBackMiddle1R9
    {
        public List<Rotate257> rotate { get; set; }
        public List<Translate258> translate { get; set; }
        public List<Scale257> scale { get; set; }
    }

    public class Rotate258
    {
        public int time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate259
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale258
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Its rotate entries are Rotate258, which keep a double angle.
    /// </summary>
    public class LegBackMiddle2R9
    {
        public List<Rotate258> rotate { get; set; }
        public List<Translate259> translate { get; set; }
        public List<Scale258> scale { get; set; }
    }

    /// <summary>
    /// Like Rotate256, this stores only whole-number angles.
    /// </summary>
    public class Rotate259
    {
        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate260
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale259
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Uses int-angle Rotate259 entries, so rotations for this part are whole numbers.
    /// </summary>
    public class NeckFluff9
    {
        public List<Rotate259> rotate { get; set; }
        public List<Translate260> translate { get; set; }
        public List<Scale259> scale { get; set; }
    }

    public class Rotate260
    {
        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate261
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale260
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Uses int-angle Rotate260 entries together with the shared int translate and scale shape.
    /// </summary>
    public class Shadow9
    {
        public List<Rotate260> rotate { get; set; }
        public List<Translate261> translate { get; set; }
        public List<Scale260> scale { get; set; }
    }

    /// <summary>
    /// Names one property per bone part, and each property has its own type even where shapes
    /// match. Code that walks all bones must therefore handle each property separately or treat
    /// them through reflection, since they share no base type.
    /// </summary>
    public class Bones9
    {
        public Root9 root { get; set; }
        public Core9 core { get; set; }
        public Chest9 chest { get; set; }
        public Head9 head { get; set; }
        public Jaw20 jaw { get; set; }
        public LegFrontLowerL28 leg_front_lower_l { get; set; }
        public LegFrontUpperL20 leg_front_upper_l { get; set; }
        public LegFrontMiddleL20 leg_front_middle_l { get; set; }
        public LegFrontLowerR28 leg_front_lower_r { get; set; }
        public LegFrontUpperR20 leg_front_upper_r { get; set; }
        public LegFrontMiddleR20 leg_front_middle_r { get; set; }
        /// <summary>
        /// tail through tail_4 are four distinct types, so a loop over tail segments cannot use one
        /// element type.
        /// </summary>
        public Tail54 tail { get; set; }
        public Tail213 tail_2 { get; set; }
        public Tail312 tail_3 { get; set; }
        public Tail411 tail_4 { get; set; }
        public Ear20 ear { get; set; }
        public LegBackUpperL9 leg_back_upper_l { get; set; }
        public LegBackLowerL20 leg_back_lower_l { get; set; }
        /// <summary>
        /// The four leg_back_middle properties use the part types declared earlier in this file,
        /// with a double angle on every side except LegBackUpperR20's numeric-curve variant.
        /// </summary>
        public LegBackMiddle1L9 leg_back_middle_1_l { get; set; }
        public LegBackMiddle2L9 leg_back_middle_2_l { get; set; }
        public LegBackUpperR20 leg_back_upper_r { get; set; }
        public LegBackLowerR28 leg_back_lower_r { get; set; }
        public LegBackMiddle1R9 leg_back_middle_1_r { get; set; }
        public LegBackMiddle2R9 leg_back_middle_2_r { get; set; }
        public NeckFluff9 neck_fluff { get; set; }
        public Shadow9 shadow { get; set; }
    }

    /// <summary>
    /// An ik entry: time, a bendPositive flag and a curve string. bendPositive is a bool, not
    /// bool?, so an entry where it was never set reads as false.
    /// </summary>
    public class FootBackLowerL9
    {
        public int time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public class LegBackLowerR29
    {
        public int time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontLowerL29
    {
        public int time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontLowerR29
    {
        public int time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Holds one list of ik entries per target. The four element types share one shape but remain
    /// separate types.
    /// </summary>
    public class Ik10
    {
        /// <summary>
        /// The property name foot_back_lower_l differs in wording from its sibling leg_ names; any
        /// name-based filling uses this property name, not the type name.
        /// </summary>
        public List<FootBackLowerL9> foot_back_lower_l { get; set; }
        public List<LegBackLowerR29> leg_back_lower_r { get; set; }
        public List<LegFrontLowerL29> leg_front_lower_l { get; set; }
        public List<LegFrontLowerR29> leg_front_lower_r { get; set; }
    }

    /// <summary>
    /// A deform entry with only a time and a curve and no vertex data, unlike HeadArmor29.
    /// </summary>
    public class Body29
    {
        public int time { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Wraps the body deform list under a property named body, matching the nesting of the other
    /// deform parts.
    /// </summary>
    public class Body28
    {
        public List<Body29> body { get; set; }
    }

    /// <summary>
    /// The richest deform entry. Its time is double, offset is nullable and vertices may contain
    /// nulls, so it can represent entries where some fields are absent.
    /// </summary>
    public class HeadArmor29
    {
        public double time { get; set; }
        public string curve { get; set; }
        /// <summary>
        /// int? keeps "no offset" as null; reading .Value without checking HasValue throws when it
        /// was never set.
        /// </summary>
        public int? offset { get; set; }
        /// <summary>
        /// Each element is double?, so arithmetic over vertices must skip or replace null entries;
        /// the list itself may also be null.
        /// </summary>
        public List<double?> vertices { get; set; }
    }

    /// <summary>
    /// Wraps the head_armor deform list; distinct from HeadArmor30, which is a slot part with color
    /// and attachment lists.
    /// </summary>
    public class HeadArmor28
    {
        public List<HeadArmor29> head_armor { get; set; }
    }

    /// <summary>
    /// Time-and-curve deform entry, shaped like Body29 and Tail56 but a separate type.
    /// </summary>
    public class LegBackMiddleL29
    {
        public int time { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Wraps the deform list for leg_back_middle_l.
    /// </summary>
    public class LegBackMiddleL28
    {
        public List<LegBackMiddleL29> leg_back_middle_l { get; set; }
    }

    public class LegBackMiddleR29
    {
        public int time { get; set; }
        public string curve { get; set; }
    }

    public class LegBackMiddleR28
    {
        public List<LegBackMiddleR29> leg_back_middle_r { get; set; }
    }

    /// <summary>
    /// Time-and-curve deform entry for the tail.
    /// </summary>
    public class Tail56
    {
        public int time { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Wraps the tail deform list; distinct from Tail57, which holds slot color and attachment
    /// lists.
    /// </summary>
    public class Tail55
    {
        public List<Tail56> tail { get; set; }
    }

    /// <summary>
    /// Groups deform lists by part name for five parts: body, head_armor, the two back-middle legs
    /// and tail.
    /// </summary>
    public class Default10
    {
        public Body28 body { get; set; }
        public HeadArmor28 head_armor { get; set; }
        public LegBackMiddleL28 leg_back_middle_l { get; set; }
        public LegBackMiddleR28 leg_back_middle_r { get; set; }
        public Tail55 tail { get; set; }
    }

    public class Deform9
    {
        /// <summary>
        /// The @ prefix lets the C# keyword default serve as an identifier; the member's actual
        /// name is default without the @, which is what reflection and name matching see.
        /// </summary>
        public Default10 @default { get; set; }
    }

    /// <summary>
    /// Root of the tree. Its four sections are independent properties, and any of them may be null
    /// when that section was not supplied.
    /// </summary>
    public class IdleCritical2
    {
        public Slots9 slots { get; set; }
        public Bones9 bones { get; set; }
        public Ik10 ik { get; set; }
        public Deform9 deform { get; set; }
    }



    /// <summary>
    /// One color entry. color is kept as a raw string with no parsing or checking in this class, so
    /// its format is unverified here.
    /// </summary>
    public class Color182
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// One attachment entry: a time and a name string stored as given, with no curve property.
    /// </summary>
    public class Attachment181
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// A slot part with a color timeline and an attachment timeline; either list may be null.
    /// </summary>
    public class ArmorBackLegL12
    {
        public List<Color182> color { get; set; }
        public List<Attachment181> attachment { get; set; }
    }

    public class Color183
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment182
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot-side body part, separate from the deform-side Body28 and Body29.
    /// </summary>
    public class Body30
    {
        public List<Color183> color { get; set; }
        public List<Attachment182> attachment { get; set; }
    }

    public class Color184
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment183
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot part pairing Color184 and Attachment183 lists.
    /// </summary>
    public class Canine12
    {
        public List<Color184> color { get; set; }
        public List<Attachment183> attachment { get; set; }
    }

    public class Color185
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment184
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot-side ear part; Ear20 in Bones9 is a different type.
    /// </summary>
    public class Ear21
    {
        public List<Color185> color { get; set; }
        public List<Attachment184> attachment { get; set; }
    }

    public class Color186
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment185
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot-side head armor; its color and attachment lists have nothing in common with the
    /// head_armor deform vertices.
    /// </summary>
    public class HeadArmor30
    {
        public List<Color186> color { get; set; }
        public List<Attachment185> attachment { get; set; }
    }

    public class Color187
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment186
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot-side jaw, a different type from Jaw20 in Bones9 and Jaw22 below.
    /// </summary>
    public class Jaw21
    {
        public List<Color187> color { get; set; }
        public List<Attachment186> attachment { get; set; }
    }

    public class Color188
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment187
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot part pairing Color188 and Attachment187 lists.
    /// </summary>
    public class LegBackLowerL21
    {
        public List<Color188> color { get; set; }
        public List<Attachment187> attachment { get; set; }
    }

    public class Color189
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment188
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot-side counterpart of the back lower right leg; LegBackLowerR28 and LegBackLowerR29 are
    /// different types.
    /// </summary>
    public class LegBackLowerR30
    {
        public List<Color189> color { get; set; }
        public List<Attachment188> attachment { get; set; }
    }

    public class Color190
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment189
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot part whose name matches the deform part leg_back_middle_l, though the types differ.
    /// </summary>
    public class LegBackMiddleL30
    {
        public List<Color190> color { get; set; }
        public List<Attachment189> attachment { get; set; }
    }

    public class Color191
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment190
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot part whose name matches the deform part leg_back_middle_r.
    /// </summary>
    public class LegBackMiddleR30
    {
        public List<Color191> color { get; set; }
        public List<Attachment190> attachment { get; set; }
    }

    public class Color192
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment191
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot part pairing Color192 and Attachment191 lists.
    /// </summary>
    public class LegBackUpperR21
    {
        public List<Color192> color { get; set; }
        public List<Attachment191> attachment { get; set; }
    }

    public class Color193
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment192
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot part pairing Color193 and Attachment192 lists.
    /// </summary>
    public class LegFrontLowerL30
    {
        public List<Color193> color { get; set; }
        public List<Attachment192> attachment { get; set; }
    }

    public class Color194
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment193
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot part pairing Color194 and Attachment193 lists.
    /// </summary>
    public class LegFrontLowerR30
    {
        public List<Color194> color { get; set; }
        public List<Attachment193> attachment { get; set; }
    }

    public class Color195
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment194
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot part pairing Color195 and Attachment194 lists.
    /// </summary>
    public class LegFrontMiddleL21
    {
        public List<Color195> color { get; set; }
        public List<Attachment194> attachment { get; set; }
    }

    public class Color196
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment195
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot part pairing Color196 and Attachment195 lists.
    /// </summary>
    public class LegFrontMiddleR21
    {
        public List<Color196> color { get; set; }
        public List<Attachment195> attachment { get; set; }
    }

    public class Color197
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment196
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot part pairing Color197 and Attachment196 lists.
    /// </summary>
    public class LegFrontUpperL21
    {
        public List<Color197> color { get; set; }
        public List<Attachment196> attachment { get; set; }
    }

    public class Color198
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment197
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot part pairing Color198 and Attachment197 lists.
    /// </summary>
    public class LegFrontUpperR21
    {
        public List<Color198> color { get; set; }
        public List<Attachment197> attachment { get; set; }
    }

    public class Color199
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment198
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot part pairing Color199 and Attachment198 lists.
    /// </summary>
    public class Neck12
    {
        public List<Color199> color { get; set; }
        public List<Attachment198> attachment { get; set; }
    }

    public class Color200
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment199
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot part pairing Color200 and Attachment199 lists.
    /// </summary>
    public class RankCShadow12
    {
        public List<Color200> color { get; set; }
        public List<Attachment199> attachment { get; set; }
    }

    public class Color201
    {
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment200
    {
        public int time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Slot-side tail, holding color and attachment lists rather than deform entries.
    /// </summary>
    public class Tail57
    {
        public List<Color201> color { get; set; }
        public List<Attachment200> attachment { get; set; }
    }

    /// <summary>
    /// Names twenty slot parts, each with color and attachment lists. Every part has a distinct
    /// type, so a new slot needs a new class and a new property here.
    /// </summary>
    public class Slots10
    {
        public ArmorBackLegL12 armor_back_leg_l { get; set; }
        public Body30 body { get; set; }
        public Canine12 canine { get; set; }
        public Ear21 ear { get; set; }
        public HeadArmor30 head_armor { get; set; }
        public Jaw21 jaw { get; set; }
        public LegBackLowerL21 leg_back_lower_l { get; set; }
        public LegBackLowerR30 leg_back_lower_r { get; set; }
        public LegBackMiddleL30 leg_back_middle_l { get; set; }
        public LegBackMiddleR30 leg_back_middle_r { get; set; }
        public LegBackUpperR21 leg_back_upper_r { get; set; }
        public LegFrontLowerL30 leg_front_lower_l { get; set; }
        public LegFrontLowerR30 leg_front_lower_r { get; set; }
        public LegFrontMiddleL21 leg_front_middle_l { get; set; }
        public LegFrontMiddleR21 leg_front_middle_r { get; set; }
        public LegFrontUpperL21 leg_front_upper_l { get; set; }
        public LegFrontUpperR21 leg_front_upper_r { get; set; }
        public Neck12 neck { get; set; }
        public RankCShadow12 rank_c_shadow { get; set; }
        public Tail57 tail { get; set; }
    }
    /// <summary>
    /// An int-angle rotate entry with a curve string, used by Root10.
    /// </summary>
    public class Rotate261
    {
        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate262
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale261
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Bone timelines for the root part, all with int time and int values.
    /// </summary>
    public class Root10
    {
        public List<Rotate261> rotate { get; set; }
        public List<Translate262> translate { get; set; }
        public List<Scale261> scale { get; set; }
    }
    /// <summary>
    /// An int-angle rotate entry used by Core10.
    /// </summary>
    public class Rotate262
    {
        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// All three fields are double and there is no curve property, so positions and times may be
    /// fractional, and entries of this type carry no curve.
    /// </summary>
    public class Translate263
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }
    public class Scale262
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Mixes int-time rotate and scale entries with double-time translate entries. Comparing times
    /// across these lists promotes the int values to double.
    /// </summary>
    public class Core10
    {
        public List<Rotate262> rotate { get; set; }
        public List<Translate263> translate { get; set; }
        public List<Scale262> scale { get; set; }
    }
    /// <summary>
    /// double time and double angle with no curve; same shape as Rotate264 but a separate type.
    /// </summary>
    public class Rotate263
    {
        public double time { get; set; }
        public double angle { get; set; }
    }
    public class Translate264
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale263
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Uses curve-less, double-time Rotate263 entries for rotation, while its translate and scale
    /// entries keep int time and a curve.
    /// </summary>
    public class Chest10
    {
        public List<Rotate263> rotate { get; set; }
        public List<Translate264> translate { get; set; }
        public List<Scale263> scale { get; set; }
    }
    /// <summary>
    /// Identical in shape to Rotate263, yet a list of one cannot be assigned to a property typed
    /// for the other.
    /// </summary>
    public class Rotate264
    {
        public double time { get; set; }
        public double angle { get; set; }
    }
    public class Translate265
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale264
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Uses Rotate264 for rotation, so head rotations carry fractional times and angles but no
    /// curve.
    /// </summary>
    public class Head10
    {
        public List<Rotate264> rotate { get; set; }
        public List<Translate265> translate { get; set; }
        public List<Scale264> scale { get; set; }
    }
    /// <summary>
    /// int time with a double angle and no curve, a combination found only in this rotate type
    /// here.
    /// </summary>
    public class Rotate265
    {
        public int time { get; set; }
        public double angle { get; set; }
    }
    public class Translate266
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale265
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Slot-independent jaw bone timelines; its rotate entries are Rotate265.
    /// </summary>
    public class Jaw22
    {
        public List<Rotate265> rotate { get; set; }
        public List<Translate266> translate { get; set; }
        public List<Scale265> scale { get; set; }
    }
    /// <summary>
    /// An int-angle rotate entry with a curve string, used by LegFrontLowerL31.
    /// </summary>
    public class Rotate266
    {
        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate267
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale266
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Bone timelines for the front lower left leg, built from Rotate266, Translate267 and
    /// Scale266.
    /// </summary>
    public class LegFrontLowerL31
    {
        public List<Rotate266> rotate { get; set; }
        public List<Translate267> translate { get; set; }
        public List<Scale266> scale { get; set; }
    }
}
