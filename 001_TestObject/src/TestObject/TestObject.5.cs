/*
 * Plain data types for timelines keyed by time. Every class has only public auto-properties and an
 * empty public constructor, so the file holds no logic and needs no order of calls. The first
 * group pairs a list of timed color entries with a list of timed name entries for each named part,
 * and Slots11 gathers those part containers under snake_case properties. The second group gives
 * each named part three lists of timed entries: rotate, translate and scale. Nothing is filled in
 * when an object is built, so lists, strings and nested references start as null and numbers start
 * at 0 until something assigns them.
 */
using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// One timed color entry: a double time and two strings. Both strings are stored exactly as
    /// assigned, with no parsing or checking. A malformed color text is kept as it came and can
    /// only fail later, wherever it is read. An unset curve stays null.
    /// </summary>
    public class Color214
    {
        /// <summary>
        /// The empty body leaves time at 0 and both strings null. Because the constructor is public
        /// and takes no parameters, code can create the type with new Color214() or
        /// Activator.CreateInstance(typeof(Color214)) and then set its properties.
        /// </summary>
        public Color214()
        {
        }

        /// <summary>
        /// An unset time reads as 0. An entry that is created but never given a time therefore sits
        /// at the very start of its timeline, and nothing marks it as missing.
        /// </summary>
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// A timed name entry with only a double time and a string name, and no curve. A null name
    /// looks the same as a name that was never set, so this type alone can't tell "cleared" apart
    /// from "not given".
    /// </summary>
    public class Attachment213
    {
        public Attachment213()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Container for one part that holds two independent lists. Nothing ties the count or order of
    /// color entries to the attachment entries, so one list can hold three items while the other is
    /// null. Both lists start null, so check for null before iterating.
    /// </summary>
    public class LegFrontLowerR33
    {
        public LegFrontLowerR33()
        {
        }

        /// <summary>
        /// The list keeps entries in the order they were added. Nothing here sorts them by time, so
        /// an entry at 0.5 added before one at 0.25 stays first.
        /// </summary>
        public List<Color214> color { get; set; }
        public List<Attachment213> attachment { get; set; }
    }

    /// <summary>
    /// Same shape as Color214 but a separate type, so a Color214 can't be added to a
    /// List&lt;Color215&gt;. Moving an entry from one part to another means copying time, color and
    /// curve into a new instance.
    /// </summary>
    public class Color215
    {
        public Color215()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Lives in LegFrontMiddleL23 beside Color215. Like every attachment entry in this file, it
    /// carries only time and name.
    /// </summary>
    public class Attachment214
    {
        public Attachment214()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Same container shape as LegFrontLowerR33, typed to Color215 and Attachment214. Its lists are
    /// objects of their own, separate from any other part's.
    /// </summary>
    public class LegFrontMiddleL23
    {
        public LegFrontMiddleL23()
        {
        }

        public List<Color215> color { get; set; }
        public List<Attachment214> attachment { get; set; }
    }

    public class Color216
    {
        public Color216()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment215
    {
        public Attachment215()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Mirrors LegFrontMiddleL23 field for field, using Color216 and Attachment215. The two sides
    /// share no instances unless a caller assigns the same list to both.
    /// </summary>
    public class LegFrontMiddleR23
    {
        public LegFrontMiddleR23()
        {
        }

        public List<Color216> color { get; set; }
        public List<Attachment215> attachment { get; set; }
    }

    /// <summary>
    /// time is a double, so sums built in code may differ slightly from literals. For example, 0.1
    /// + 0.2 is not exactly equal to 0.3, which matters if entries are matched by exact time.
    /// </summary>
    public class Color217
    {
        public Color217()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment216
    {
        public Attachment216()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Holds Color217 and Attachment216 lists. An empty list and a null list both mean "no
    /// entries", but only the null one throws when enumerated.
    /// </summary>
    public class LegFrontUpperL23
    {
        public LegFrontUpperL23()
        {
        }

        public List<Color217> color { get; set; }
        public List<Attachment216> attachment { get; set; }
    }

    public class Color218
    {
        public Color218()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment217
    {
        public Attachment217()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Right-hand counterpart of LegFrontUpperL23, built from Color218 and Attachment217. It has
    /// the same null-by-default lists.
    /// </summary>
    public class LegFrontUpperR23
    {
        public LegFrontUpperR23()
        {
        }

        public List<Color218> color { get; set; }
        public List<Attachment217> attachment { get; set; }
    }

    public class Color219
    {
        public Color219()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment218
    {
        public Attachment218()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Color and attachment timelines for the neck entry, stored in the neck property of Slots11.
    /// It is a different type from the bone-style classes that have rotate, translate and scale.
    /// </summary>
    public class Neck13
    {
        public Neck13()
        {
        }

        public List<Color219> color { get; set; }
        public List<Attachment218> attachment { get; set; }
    }

    public class Color220
    {
        public Color220()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment219
    {
        public Attachment219()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Container named as it stands. It has the usual pair of lists, of Color220 and Attachment219,
    /// both null until assigned.
    /// </summary>
    public class RankCShadow13
    {
        public RankCShadow13()
        {
        }

        public List<Color220> color { get; set; }
        public List<Attachment219> attachment { get; set; }
    }

    public class Color221
    {
        public Color221()
        {
        }

        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public class Attachment220
    {
        public Attachment220()
        {
        }

        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Color and attachment lists for the tail entry in Slots11. Tail62, Tail215, Tail314 and
    /// Tail413 further down are unrelated types with rotate, translate and scale lists.
    /// </summary>
    public class Tail61
    {
        public Tail61()
        {
        }

        public List<Color221> color { get; set; }
        public List<Attachment220> attachment { get; set; }
    }

    /// <summary>
    /// Collects one container per named part under fixed property names. Each property has its own
    /// type, so adding a part needs a new class and a new property here. A part that is never
    /// assigned stays null, so readers must check each property before using its lists. The
    /// lowercase snake_case names, such as leg_front_lower_r, are what any name-matching mapper
    /// would see, so renaming one changes which incoming key it matches.
    /// </summary>
    public class Slots11
    {
        public Slots11()
        {
        }

        public ArmorBackLegL13 armor_back_leg_l { get; set; }
        public Body33 body { get; set; }
        public Canine13 canine { get; set; }
        public Ear23 ear { get; set; }
        public HeadArmor33 head_armor { get; set; }
        public Jaw23 jaw { get; set; }
        public LegBackLowerL23 leg_back_lower_l { get; set; }
        public LegBackLowerR33 leg_back_lower_r { get; set; }
        public LegBackMiddleL33 leg_back_middle_l { get; set; }
        public LegBackMiddleR33 leg_back_middle_r { get; set; }
        public LegBackUpperR23 leg_back_upper_r { get; set; }
        public LegFrontLowerL33 leg_front_lower_l { get; set; }
        /// <summary>
        /// Takes the LegFrontLowerR33 defined above. Because properties hold references, assigning
        /// one container instance to two properties would make both names share the same lists.
        /// </summary>
        public LegFrontLowerR33 leg_front_lower_r { get; set; }
        public LegFrontMiddleL23 leg_front_middle_l { get; set; }
        public LegFrontMiddleR23 leg_front_middle_r { get; set; }
        public LegFrontUpperL23 leg_front_upper_l { get; set; }
        public LegFrontUpperR23 leg_front_upper_r { get; set; }
        public Neck13 neck { get; set; }
        public RankCShadow13 rank_c_shadow { get; set; }
        public Tail61 tail { get; set; }
    }

    /// <summary>
    /// angle is an int here, so it holds only whole values. Assigning 12.5 from code needs an
    /// explicit cast, and (int)12.5 truncates to 12 while (int)-12.5 gives -12. Several other
    /// rotate entries in this file store angle as a double.
    /// </summary>
    public class Rotate287
    {
        public Rotate287()
        {
        }

        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Both offsets are ints. A value like 3.75 can't be held, and a new entry reads (0, 0) until x
    /// and y are set.
    /// </summary>
    public class Translate288
    {
        public Translate288()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Scale x and y are ints, and this holds for every scale entry in this file, so a factor like
    /// 1.5 can't be stored. A freshly built entry reads 0 for both, not 1, until they are assigned.
    /// </summary>
    public class Scale287
    {
        public Scale287()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Three parallel timelines for one part. Rotate, translate and scale are separate lists, each
    /// with its own times, so a time in one list need not appear in the others, and any list may be
    /// null.
    /// </summary>
    public class Root11
    {
        public Root11()
        {
        }

        public List<Rotate287> rotate { get; set; }
        public List<Translate288> translate { get; set; }
        public List<Scale287> scale { get; set; }
    }

    /// <summary>
    /// Unlike Rotate287, angle is a double, so 12.5 is stored as is. Code that handles both types
    /// can't share one property type without converting.
    /// </summary>
    public class Rotate288
    {
        public Rotate288()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// x and y are doubles, and the type has no curve property, unlike Translate288. Code that
    /// reads a curve must handle its absence separately for each translate type.
    /// </summary>
    public class Translate289
    {
        public Translate289()
        {
        }

        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }

    public class Scale288
    {
        public Scale288()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Mixes double rotation and translation (Rotate288, Translate289) with whole-number scale
    /// (Scale288). The three lists are independent and all start null.
    /// </summary>
    public class Core11
    {
        public Core11()
        {
        }

        public List<Rotate288> rotate { get; set; }
        public List<Translate289> translate { get; set; }
        public List<Scale288> scale { get; set; }
    }

    public class Rotate289
    {
        public Rotate289()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Double offsets and a curve string. This is the fullest translate shape in the file,
    /// alongside Translate292 and Translate293.
    /// </summary>
    public class Translate290
    {
        public Translate290()
        {
        }

        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale289
    {
        public Scale289()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Timelines built from Rotate289, Translate290 and Scale289. Rotation and translation take
    /// fractional values, and scale takes only whole numbers.
    /// </summary>
    public class Chest11
    {
        public Chest11()
        {
        }

        public List<Rotate289> rotate { get; set; }
        public List<Translate290> translate { get; set; }
        public List<Scale289> scale { get; set; }
    }

    public class Rotate290
    {
        public Rotate290()
        {
        }

        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate291
    {
        public Translate291()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale290
    {
        public Scale290()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Every list here uses int values: angle, translate x and y, and scale x and y. An assigned
    /// fractional value must be cast, which drops the fraction.
    /// </summary>
    public class Head11
    {
        public Head11()
        {
        }

        public List<Rotate290> rotate { get; set; }
        public List<Translate291> translate { get; set; }
        public List<Scale290> scale { get; set; }
    }

    public class Rotate291
    {
        public Rotate291()
        {
        }

        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Double offsets, so x = -0.5 is kept exactly. The rotate entry beside it in Jaw24 still
    /// stores an int angle.
    /// </summary>
    public class Translate292
    {
        public Translate292()
        {
        }

        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale291
    {
        public Scale291()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Pairs an int angle (Rotate291) with double offsets (Translate292). Rotation and translation
    /// on this part therefore accept different ranges of values.
    /// </summary>
    public class Jaw24
    {
        public Jaw24()
        {
        }

        public List<Rotate291> rotate { get; set; }
        public List<Translate292> translate { get; set; }
        public List<Scale291> scale { get; set; }
    }

    public class Rotate292
    {
        public Rotate292()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate293
    {
        public Translate293()
        {
        }

        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale292
    {
        public Scale292()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// A different type from LegFrontLowerL33, which Slots11 references. That one holds color and
    /// attachment lists, while this one holds rotate, translate and scale lists, so the two can't
    /// be used in place of each other.
    /// </summary>
    public class LegFrontLowerL34
    {
        public LegFrontLowerL34()
        {
        }

        public List<Rotate292> rotate { get; set; }
        public List<Translate293> translate { get; set; }
        public List<Scale292> scale { get; set; }
    }

    public class Rotate293
    {
        public Rotate293()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate294
    {
        public Translate294()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale293
    {
        public Scale293()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Double angle with int offsets. Code converting between this and LegFrontUpperL23 has no
    /// fields in common to copy.
    /// </summary>
    public class LegFrontUpperL24
    {
        public LegFrontUpperL24()
        {
        }

        public List<Rotate293> rotate { get; set; }
        public List<Translate294> translate { get; set; }
        public List<Scale293> scale { get; set; }
    }

    public class Rotate294
    {
        public Rotate294()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate295
    {
        public Translate295()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale294
    {
        public Scale294()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Same mix as LegFrontUpperL24: fractional rotation, whole-number translation and scale.
    /// </summary>
    public class LegFrontMiddleL24
    {
        public LegFrontMiddleL24()
        {
        }

        public List<Rotate294> rotate { get; set; }
        public List<Translate295> translate { get; set; }
        public List<Scale294> scale { get; set; }
    }

    public class Rotate295
    {
        public Rotate295()
        {
        }

        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate296
    {
        public Translate296()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale295
    {
        public Scale295()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Int angle and int offsets. It matches the right-hand upper part only in its scale list,
    /// since LegFrontUpperR24 uses a double angle.
    /// </summary>
    public class LegFrontLowerR34
    {
        public LegFrontLowerR34()
        {
        }

        public List<Rotate295> rotate { get; set; }
        public List<Translate296> translate { get; set; }
        public List<Scale295> scale { get; set; }
    }

    public class Rotate296
    {
        public Rotate296()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate297
    {
        public Translate297()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale296
    {
        public Scale296()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Double angle, int offsets and int scale, all in independent lists that start null.
    /// </summary>
    public class LegFrontUpperR24
    {
        public LegFrontUpperR24()
        {
        }

        public List<Rotate296> rotate { get; set; }
        public List<Translate297> translate { get; set; }
        public List<Scale296> scale { get; set; }
    }

    public class Rotate297
    {
        public Rotate297()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Double offsets with no curve property, the same shape as Translate289.
    /// </summary>
    public class Translate298
    {
        public Translate298()
        {
        }

        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }

    public class Scale297
    {
        public Scale297()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Fractional rotation and translation, with whole-number scale. Its translate entries carry no
    /// curve.
    /// </summary>
    public class LegFrontMiddleR24
    {
        public LegFrontMiddleR24()
        {
        }

        public List<Rotate297> rotate { get; set; }
        public List<Translate298> translate { get; set; }
        public List<Scale297> scale { get; set; }
    }

    /// <summary>
    /// Time and a double angle only, with no curve. Rotate299, Rotate300, Rotate301 and Rotate311
    /// share this reduced shape.
    /// </summary>
    public class Rotate298
    {
        public Rotate298()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate299
    {
        public Translate299()
        {
        }

        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }

    public class Scale298
    {
        public Scale298()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Curve-less rotate entries beside translate entries that have a curve and double offsets.
    /// Each list keeps its own times.
    /// </summary>
    public class Tail62
    {
        public Tail62()
        {
        }

        public List<Rotate298> rotate { get; set; }
        public List<Translate299> translate { get; set; }
        public List<Scale298> scale { get; set; }
    }

    public class Rotate299
    {
        public Rotate299()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate300
    {
        public Translate300()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale299
    {
        public Scale299()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Tail215, Tail314 and Tail413 share one shape: a double angle without a curve, int offsets,
    /// and int scale. Each is still its own type with its own entry classes.
    /// </summary>
    public class Tail215
    {
        public Tail215()
        {
        }

        public List<Rotate299> rotate { get; set; }
        public List<Translate300> translate { get; set; }
        public List<Scale299> scale { get; set; }
    }

    public class Rotate300
    {
        public Rotate300()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate301
    {
        public Translate301()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale300
    {
        public Scale300()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as Tail215, using Rotate300, Translate301 and Scale300.
    /// </summary>
    public class Tail314
    {
        public Tail314()
        {
        }

        public List<Rotate300> rotate { get; set; }
        public List<Translate301> translate { get; set; }
        public List<Scale300> scale { get; set; }
    }

    public class Rotate301
    {
        public Rotate301()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate302
    {
        public Translate302()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale301
    {
        public Scale301()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as Tail215, using Rotate301, Translate302 and Scale301.
    /// </summary>
    public class Tail413
    {
        public Tail413()
        {
        }

        public List<Rotate301> rotate { get; set; }
        public List<Translate302> translate { get; set; }
        public List<Scale301> scale { get; set; }
    }

    public class Rotate302
    {
        public Rotate302()
        {
        }

        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate303
    {
        public Translate303()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale302
    {
        public Scale302()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Rotate, translate and scale timelines with only whole-number values. This is a different
    /// type from the Ear23 that Slots11 holds.
    /// </summary>
    public class Ear24
    {
        public Ear24()
        {
        }

        public List<Rotate302> rotate { get; set; }
        public List<Translate303> translate { get; set; }
        public List<Scale302> scale { get; set; }
    }

    public class Rotate303
    {
        public Rotate303()
        {
        }

        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate304
    {
        public Translate304()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale303
    {
        public Scale303()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// All-int timelines. Rotate303 requires angles such as 45 or -90 to be whole numbers.
    /// </summary>
    public class LegBackUpperL11
    {
        public LegBackUpperL11()
        {
        }

        public List<Rotate303> rotate { get; set; }
        public List<Translate304> translate { get; set; }
        public List<Scale303> scale { get; set; }
    }

    public class Rotate304
    {
        public Rotate304()
        {
        }

        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate305
    {
        public Translate305()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale304
    {
        public Scale304()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Int angle, int offsets and int scale, each list independent and null by default.
    /// </summary>
    public class LegBackLowerL24
    {
        public LegBackLowerL24()
        {
        }

        public List<Rotate304> rotate { get; set; }
        public List<Translate305> translate { get; set; }
        public List<Scale304> scale { get; set; }
    }

    public class Rotate305
    {
        public Rotate305()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate306
    {
        public Translate306()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale305
    {
        public Scale305()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Double angle with int offsets and scale. It is laid out like LegBackMiddle2L11, but the
    /// entries are separate types that can't be swapped.
    /// </summary>
    public class LegBackMiddle1L11
    {
        public LegBackMiddle1L11()
        {
        }

        public List<Rotate305> rotate { get; set; }
        public List<Translate306> translate { get; set; }
        public List<Scale305> scale { get; set; }
    }

    public class Rotate306
    {
        public Rotate306()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate307
    {
        public Translate307()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale306
    {
        public Scale306()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Double angle (Rotate306) with whole-number translation and scale.
    /// </summary>
    public class LegBackMiddle2L11
    {
        public LegBackMiddle2L11()
        {
        }

        public List<Rotate306> rotate { get; set; }
        public List<Translate307> translate { get; set; }
        public List<Scale306> scale { get; set; }
    }

    public class Rotate307
    {
        public Rotate307()
        {
        }

        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate308
    {
        public Translate308()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale307
    {
        public Scale307()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Every value is an int. A 30.5-degree angle can't be stored without losing the fraction.
    /// </summary>
    public class LegBackUpperR24
    {
        public LegBackUpperR24()
        {
        }

        public List<Rotate307> rotate { get; set; }
        public List<Translate308> translate { get; set; }
        public List<Scale307> scale { get; set; }
    }

    public class Rotate308
    {
        public Rotate308()
        {
        }

        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate309
    {
        public Translate309()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale308
    {
        public Scale308()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Int-only timelines. Scale entries start at 0 until assigned.
    /// </summary>
    public class LegBackLowerR34
    {
        public LegBackLowerR34()
        {
        }

        public List<Rotate308> rotate { get; set; }
        public List<Translate309> translate { get; set; }
        public List<Scale308> scale { get; set; }
    }

    public class Rotate309
    {
        public Rotate309()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate310
    {
        public Translate310()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale309
    {
        public Scale309()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Fractional angle, whole-number offsets and scale. This is the right-hand match of
    /// LegBackMiddle1L11's shape.
    /// </summary>
    public class LegBackMiddle1R11
    {
        public LegBackMiddle1R11()
        {
        }

        public List<Rotate309> rotate { get; set; }
        public List<Translate310> translate { get; set; }
        public List<Scale309> scale { get; set; }
    }

    public class Rotate310
    {
        public Rotate310()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate311
    {
        public Translate311()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale310
    {
        public Scale310()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as LegBackMiddle1R11, using Rotate310, Translate311 and Scale310.
    /// </summary>
    public class LegBackMiddle2R11
    {
        public LegBackMiddle2R11()
        {
        }

        public List<Rotate310> rotate { get; set; }
        public List<Translate311> translate { get; set; }
        public List<Scale310> scale { get; set; }
    }

    /// <summary>
    /// Time and a double angle, with no curve property to store.
    /// </summary>
    public class Rotate311
    {
        public Rotate311()
        {
        }

        public double time { get; set; }
        public double angle { get; set; }
    }

    public class Translate312
    {
        public Translate312()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale311
    {
        public Scale311()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Curve-less double rotation beside int translation and scale that both carry curves.
    /// </summary>
    public class NeckFluff11
    {
        public NeckFluff11()
        {
        }

        public List<Rotate311> rotate { get; set; }
        public List<Translate312> translate { get; set; }
        public List<Scale311> scale { get; set; }
    }

    public class Rotate312
    {
        public Rotate312()
        {
        }

        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }

    public class Translate313
    {
        public Translate313()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    public class Scale312
    {
        public Scale312()
        {
        }

        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// Int angle, int offsets and int scale. All three lists stay null until set, so check for null
    /// before enumerating any of them.
    /// </summary>
    public class Shadow11
    {
        public Shadow11()
        {
        }

        public List<Rotate312> rotate { get; set; }
        public List<Translate313> translate { get; set; }
        public List<Scale312> scale { get; set; }
    }
}
