/*
 * Declares plain data holders whose only behavior is property get and set. Each container type,
 * such as Root6, Core6, Head6, the leg, tail and effect types, exposes three lists named rotate,
 * translate and scale. Each list's element type carries a double time, numeric angle or x and y
 * values, and in most cases a curve string. Every constructor here is parameterless and sets
 * nothing, so lists start null, numbers start at zero and strings start null until a caller
 * assigns them. Element types with identical fields are still distinct classes, so entries cannot
 * move between containers without a field-by-field copy, and no code here reads, sorts or checks
 * the values.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TestObject
{
    /// <summary>
    /// Entry type for Root6.rotate. Its angle is an int, unlike most rotate entries here, so only
    /// whole values fit: assigning 12.75 needs an explicit cast, which truncates toward zero to 12.
    /// </summary>
    public class Rotate148
    {
        /// <summary>
        /// The body is empty, so new Rotate148() yields time 0.0, angle 0 and curve null, and a
        /// caller that skips a property sees exactly those defaults.
        /// </summary>
        public Rotate148()
        {
        }

        /// <summary>
        /// Held as a double, so a value such as 0.1667 keeps its fraction. Nothing here checks its
        /// sign or compares it with neighbouring entries in the same list.
        /// </summary>
        public double time { get; set; }

        public int angle { get; set; }

        /// <summary>
        /// Stays null unless assigned. Nothing here substitutes a default, so a consumer must
        /// handle null separately from an empty string.
        /// </summary>
        public string curve { get; set; }
    }

    /// <summary>
    /// Entry type for Root6.translate with int x and y. A value such as 3.5 would have to be cast
    /// and would become 3, so this type cannot hold a fractional offset.
    /// </summary>
    public class Translate149
    {
        public Translate149()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Entry type for Root6.scale. Like almost every scale entry in this namespace, x and y are
    /// int, so a cast value of 1.5 is stored as 1 and 0.5 as 0.
    /// </summary>
    public class Scale148
    {
        public Scale148()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Groups one rotate, one translate and one scale list. No initializer or constructor body
    /// creates them, so new Root6().rotate.Count throws NullReferenceException unless the list was
    /// assigned first.
    /// </summary>
    public class Root6
    {
        public Root6()
        {
        }

        /// <summary>
        /// List&lt;T&gt; keeps insertion order and allows duplicates. Two entries with the same
        /// time are both kept, and nothing here sorts them by time.
        /// </summary>
        public List<Rotate148> rotate { get; set; }

        public List<Translate149> translate { get; set; }

        public List<Scale148> scale { get; set; }
    }

    /// <summary>
    /// Unlike Rotate148, this type has no curve property and stores angle as a double, so -7.25 is
    /// kept exactly. The two classes still cannot substitute for each other in a typed list.
    /// </summary>
    public class Rotate149
    {
        public Rotate149()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }
    }

    /// <summary>
    /// Both coordinates are double and there is no curve property, so each entry carries only time
    /// and position.
    /// </summary>
    public class Translate150
    {
        public Translate150()
        {
        }

        public double time { get; set; }

        public double x { get; set; }

        public double y { get; set; }
    }

    /// <summary>
    /// Same field set and types as Scale148, yet a separate class. A Scale148 instance cannot be
    /// added to Core6.scale without building a new Scale149 from its values.
    /// </summary>
    public class Scale149
    {
        public Scale149()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Container whose rotate and translate entry types lack a curve property while its scale entry
    /// type has one. Any code that reads curve from every list must expect that difference.
    /// </summary>
    public class Core6
    {
        public Core6()
        {
        }

        public List<Rotate149> rotate { get; set; }

        public List<Translate150> translate { get; set; }

        public List<Scale149> scale { get; set; }
    }

    /// <summary>
    /// Field-for-field the same as Rotate149: double angle and no curve. Because it is a distinct
    /// class, List&lt;Rotate150&gt; rejects a Rotate149 at compile time.
    /// </summary>
    public class Rotate150
    {
        public Rotate150()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }
    }

    /// <summary>
    /// Double x and y together with a curve string. This is the fractional-position variant, unlike
    /// the int-based translate entries used by Head6, Jaw14 and the tail types.
    /// </summary>
    public class Translate151
    {
        public Translate151()
        {
        }

        public double time { get; set; }

        public double x { get; set; }

        public double y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Int x and y plus a curve, matching the other scale entries apart from Scale173.
    /// </summary>
    public class Scale150
    {
        public Scale150()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Pairs a rotate entry type without curve (Rotate150) with translate and scale entry types
    /// that have one. All three lists begin null.
    /// </summary>
    public class Chest6
    {
        public Chest6()
        {
        }

        public List<Rotate150> rotate { get; set; }

        public List<Translate151> translate { get; set; }

        public List<Scale150> scale { get; set; }
    }

    /// <summary>
    /// Double angle with a curve, the most common rotate shape in this namespace.
    /// </summary>
    public class Rotate151
    {
        public Rotate151()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Positions are int, so any fractional translation assigned through a cast is lost. For
    /// example, (int)-4.9 stores -4.
    /// </summary>
    public class Translate152
    {
        public Translate152()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale151
    {
        public Scale151()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Rotate entries use a double angle and translate entries use int coordinates. Both carry
    /// curve, as do the scale entries.
    /// </summary>
    public class Head6
    {
        public Head6()
        {
        }

        public List<Rotate151> rotate { get; set; }

        public List<Translate152> translate { get; set; }

        public List<Scale151> scale { get; set; }
    }

    /// <summary>
    /// Same fields as Rotate151 but a separate class, used only by Jaw14's rotate list.
    /// </summary>
    public class Rotate152
    {
        public Rotate152()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Int x and y with curve, the same shape as Translate152.
    /// </summary>
    public class Translate153
    {
        public Translate153()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale152
    {
        public Scale152()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Structurally the same as Head6: a double-angle rotate entry, an int translate entry and an
    /// int scale entry, each with curve. Instances are still not interchangeable with Head6's
    /// entries.
    /// </summary>
    public class Jaw14
    {
        public Jaw14()
        {
        }

        public List<Rotate152> rotate { get; set; }

        public List<Translate153> translate { get; set; }

        public List<Scale152> scale { get; set; }
    }

    /// <summary>
    /// Rotate entry without a curve property. The angle is double.
    /// </summary>
    public class Rotate153
    {
        public Rotate153()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }
    }

    /// <summary>
    /// Double x and y, no curve property.
    /// </summary>
    public class Translate154
    {
        public Translate154()
        {
        }

        public double time { get; set; }

        public double x { get; set; }

        public double y { get; set; }
    }

    /// <summary>
    /// Int x and y with curve, as in the neighbouring scale entries.
    /// </summary>
    public class Scale153
    {
        public Scale153()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Both the rotate and translate entry types here lack curve, while the scale entry type keeps
    /// it. Its list properties start null like every other container.
    /// </summary>
    public class LegFrontLowerL19
    {
        public LegFrontLowerL19()
        {
        }

        public List<Rotate153> rotate { get; set; }

        public List<Translate154> translate { get; set; }

        public List<Scale153> scale { get; set; }
    }

    /// <summary>
    /// Double angle with curve, used by LegFrontUpperL14.
    /// </summary>
    public class Rotate154
    {
        public Rotate154()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Double x and y with a curve string, so positions such as 12.5 survive without truncation.
    /// </summary>
    public class Translate155
    {
        public Translate155()
        {
        }

        public double time { get; set; }

        public double x { get; set; }

        public double y { get; set; }

        public string curve { get; set; }
    }

    public class Scale154
    {
        public Scale154()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Every entry type here has curve. Rotate and translate values are double and scale values are
    /// int.
    /// </summary>
    public class LegFrontUpperL14
    {
        public LegFrontUpperL14()
        {
        }

        public List<Rotate154> rotate { get; set; }

        public List<Translate155> translate { get; set; }

        public List<Scale154> scale { get; set; }
    }

    public class Rotate155
    {
        public Rotate155()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Double x and y plus curve, the same shape as Translate155 but a distinct class.
    /// </summary>
    public class Translate156
    {
        public Translate156()
        {
        }

        public double time { get; set; }

        public double x { get; set; }

        public double y { get; set; }

        public string curve { get; set; }
    }

    public class Scale155
    {
        public Scale155()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Same structure as LegFrontUpperL14, built from its own Rotate155, Translate156 and Scale155
    /// classes.
    /// </summary>
    public class LegFrontMiddleL14
    {
        public LegFrontMiddleL14()
        {
        }

        public List<Rotate155> rotate { get; set; }

        public List<Translate156> translate { get; set; }

        public List<Scale155> scale { get; set; }
    }

    /// <summary>
    /// No curve property and a double angle, matching Rotate153 in shape.
    /// </summary>
    public class Rotate156
    {
        public Rotate156()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }
    }

    /// <summary>
    /// Double coordinates without curve, matching Translate154.
    /// </summary>
    public class Translate157
    {
        public Translate157()
        {
        }

        public double time { get; set; }

        public double x { get; set; }

        public double y { get; set; }
    }

    public class Scale156
    {
        public Scale156()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Mirrors LegFrontLowerL19 field for field: rotate and translate entries lack curve and scale
    /// entries have it. A copy between the two requires a new instance per entry.
    /// </summary>
    public class LegFrontLowerR19
    {
        public LegFrontLowerR19()
        {
        }

        public List<Rotate156> rotate { get; set; }

        public List<Translate157> translate { get; set; }

        public List<Scale156> scale { get; set; }
    }

    /// <summary>
    /// Double angle with curve, the shape also used by Rotate154.
    /// </summary>
    public class Rotate157
    {
        public Rotate157()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate158
    {
        public Translate158()
        {
        }

        public double time { get; set; }

        public double x { get; set; }

        public double y { get; set; }

        public string curve { get; set; }
    }

    public class Scale157
    {
        public Scale157()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Same structure as LegFrontUpperL14, each list typed to its own entry class.
    /// </summary>
    public class LegFrontUpperR14
    {
        public LegFrontUpperR14()
        {
        }

        public List<Rotate157> rotate { get; set; }

        public List<Translate158> translate { get; set; }

        public List<Scale157> scale { get; set; }
    }

    public class Rotate158
    {
        public Rotate158()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Double x and y with curve.
    /// </summary>
    public class Translate159
    {
        public Translate159()
        {
        }

        public double time { get; set; }

        public double x { get; set; }

        public double y { get; set; }

        public string curve { get; set; }
    }

    public class Scale158
    {
        public Scale158()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Same structure as LegFrontMiddleL14. All three entry types have curve.
    /// </summary>
    public class LegFrontMiddleR14
    {
        public LegFrontMiddleR14()
        {
        }

        public List<Rotate158> rotate { get; set; }

        public List<Translate159> translate { get; set; }

        public List<Scale158> scale { get; set; }
    }

    public class Rotate159
    {
        public Rotate159()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Int x and y, so a tail translate value is stored as a whole number. 2.99 cast in becomes 2.
    /// </summary>
    public class Translate160
    {
        public Translate160()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale159
    {
        public Scale159()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Double-angle rotate entries combined with int translate and int scale entries, each carrying
    /// curve. This is the same layout as Tail210, Tail37 and Tail47.
    /// </summary>
    public class Tail29
    {
        public Tail29()
        {
        }

        public List<Rotate159> rotate { get; set; }

        public List<Translate160> translate { get; set; }

        public List<Scale159> scale { get; set; }
    }

    public class Rotate160
    {
        public Rotate160()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate161
    {
        public Translate161()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale160
    {
        public Scale160()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as Tail29, with Rotate160, Translate161 and Scale160 as its entry classes.
    /// </summary>
    public class Tail210
    {
        public Tail210()
        {
        }

        public List<Rotate160> rotate { get; set; }

        public List<Translate161> translate { get; set; }

        public List<Scale160> scale { get; set; }
    }

    public class Rotate161
    {
        public Rotate161()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate162
    {
        public Translate162()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale161
    {
        public Scale161()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as Tail29, built from Rotate161, Translate162 and Scale161.
    /// </summary>
    public class Tail37
    {
        public Tail37()
        {
        }

        public List<Rotate161> rotate { get; set; }

        public List<Translate162> translate { get; set; }

        public List<Scale161> scale { get; set; }
    }

    public class Rotate162
    {
        public Rotate162()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate163
    {
        public Translate163()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale162
    {
        public Scale162()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as Tail29, built from Rotate162, Translate163 and Scale162.
    /// </summary>
    public class Tail47
    {
        public Tail47()
        {
        }

        public List<Rotate162> rotate { get; set; }

        public List<Translate163> translate { get; set; }

        public List<Scale162> scale { get; set; }
    }

    /// <summary>
    /// Angle is an int here, so Ear14 rotations store only whole numbers. Assigning 45.6 through a
    /// cast stores 45.
    /// </summary>
    public class Rotate163
    {
        public Rotate163()
        {
        }

        public double time { get; set; }

        public int angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate164
    {
        public Translate164()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale163
    {
        public Scale163()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Every numeric field except time is int across its three entry types, and every entry carries
    /// curve.
    /// </summary>
    public class Ear14
    {
        public Ear14()
        {
        }

        public List<Rotate163> rotate { get; set; }

        public List<Translate164> translate { get; set; }

        public List<Scale163> scale { get; set; }
    }

    public class Rotate164
    {
        public Rotate164()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate165
    {
        public Translate165()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale164
    {
        public Scale164()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Double-angle rotate entries and int translate entries, each with curve.
    /// </summary>
    public class LegBackUpperL6
    {
        public LegBackUpperL6()
        {
        }

        public List<Rotate164> rotate { get; set; }

        public List<Translate165> translate { get; set; }

        public List<Scale164> scale { get; set; }
    }

    /// <summary>
    /// Int angle with curve.
    /// </summary>
    public class Rotate165
    {
        public Rotate165()
        {
        }

        public double time { get; set; }

        public int angle { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Mixed types: x is double while y is int, and there is no curve property. After assigning x =
    /// 1.5 and y = (int)1.5, the entry holds x 1.5 and y 1.
    /// </summary>
    public class Translate166
    {
        public Translate166()
        {
        }

        public double time { get; set; }

        public double x { get; set; }

        public int y { get; set; }
    }

    public class Scale165
    {
        public Scale165()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Its translate entries use the mixed double/int layout without curve, while its rotate
    /// entries use an int angle with curve.
    /// </summary>
    public class LegBackLowerL14
    {
        public LegBackLowerL14()
        {
        }

        public List<Rotate165> rotate { get; set; }

        public List<Translate166> translate { get; set; }

        public List<Scale165> scale { get; set; }
    }

    public class Rotate166
    {
        public Rotate166()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate167
    {
        public Translate167()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale166
    {
        public Scale166()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Double-angle rotate entries and int translate and scale entries, each with curve.
    /// LegBackMiddle2L6, LegBackUpperR14, LegBackMiddle1R6 and LegBackMiddle2R6 share this layout.
    /// </summary>
    public class LegBackMiddle1L6
    {
        public LegBackMiddle1L6()
        {
        }

        public List<Rotate166> rotate { get; set; }

        public List<Translate167> translate { get; set; }

        public List<Scale166> scale { get; set; }
    }

    public class Rotate167
    {
        public Rotate167()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate168
    {
        public Translate168()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale167
    {
        public Scale167()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as LegBackMiddle1L6, with Rotate167, Translate168 and Scale167 as its entry
    /// classes.
    /// </summary>
    public class LegBackMiddle2L6
    {
        public LegBackMiddle2L6()
        {
        }

        public List<Rotate167> rotate { get; set; }

        public List<Translate168> translate { get; set; }

        public List<Scale167> scale { get; set; }
    }

    public class Rotate168
    {
        public Rotate168()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate169
    {
        public Translate169()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale168
    {
        public Scale168()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as LegBackMiddle1L6, built from Rotate168, Translate169 and Scale168.
    /// </summary>
    public class LegBackUpperR14
    {
        public LegBackUpperR14()
        {
        }

        public List<Rotate168> rotate { get; set; }

        public List<Translate169> translate { get; set; }

        public List<Scale168> scale { get; set; }
    }

    public class Rotate169
    {
        public Rotate169()
        {
        }

        public double time { get; set; }

        public int angle { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Like Translate166, x is double, y is int and curve is absent. y = (int)-0.5 stores 0.
    /// </summary>
    public class Translate170
    {
        public Translate170()
        {
        }

        public double time { get; set; }

        public double x { get; set; }

        public int y { get; set; }
    }

    public class Scale169
    {
        public Scale169()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Pairs an int-angle rotate entry with the mixed translate entry, following the same layout as
    /// LegBackLowerL14.
    /// </summary>
    public class LegBackLowerR19
    {
        public LegBackLowerR19()
        {
        }

        public List<Rotate169> rotate { get; set; }

        public List<Translate170> translate { get; set; }

        public List<Scale169> scale { get; set; }
    }

    public class Rotate170
    {
        public Rotate170()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate171
    {
        public Translate171()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale170
    {
        public Scale170()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as LegBackMiddle1L6, built from Rotate170, Translate171 and Scale170.
    /// </summary>
    public class LegBackMiddle1R6
    {
        public LegBackMiddle1R6()
        {
        }

        public List<Rotate170> rotate { get; set; }

        public List<Translate171> translate { get; set; }

        public List<Scale170> scale { get; set; }
    }

    public class Rotate171
    {
        public Rotate171()
        {
        }

        public double time { get; set; }

        public double angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate172
    {
        public Translate172()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale171
    {
        public Scale171()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as LegBackMiddle1L6, built from Rotate171, Translate172 and Scale171.
    /// </summary>
    public class LegBackMiddle2R6
    {
        public LegBackMiddle2R6()
        {
        }

        public List<Rotate171> rotate { get; set; }

        public List<Translate172> translate { get; set; }

        public List<Scale171> scale { get; set; }
    }

    /// <summary>
    /// Int angle with curve.
    /// </summary>
    public class Rotate172
    {
        public Rotate172()
        {
        }

        public double time { get; set; }

        public int angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate173
    {
        public Translate173()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale172
    {
        public Scale172()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// All three entry types store int values for everything except time, and each has curve.
    /// </summary>
    public class NeckFluff6
    {
        public NeckFluff6()
        {
        }

        public List<Rotate172> rotate { get; set; }

        public List<Translate173> translate { get; set; }

        public List<Scale172> scale { get; set; }
    }

    public class Rotate173
    {
        public Rotate173()
        {
        }

        public double time { get; set; }

        public int angle { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Double x with int y and no curve, the same mixed layout as Translate166 and Translate170.
    /// </summary>
    public class Translate174
    {
        public Translate174()
        {
        }

        public double time { get; set; }

        public double x { get; set; }

        public int y { get; set; }
    }

    /// <summary>
    /// The only scale entry here whose x is double. Its y is still int, so assigning x = 0.8 and y
    /// = (int)0.8 leaves x 0.8 and y 0.
    /// </summary>
    public class Scale173
    {
        public Scale173()
        {
        }

        public double time { get; set; }

        public double x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Combines an int-angle rotate entry, the mixed translate entry without curve and the mixed
    /// scale entry. Code that treats every scale x as int does not fit this type.
    /// </summary>
    public class Shadow6
    {
        public Shadow6()
        {
        }

        public List<Rotate173> rotate { get; set; }

        public List<Translate174> translate { get; set; }

        public List<Scale173> scale { get; set; }
    }

    public class Rotate174
    {
        public Rotate174()
        {
        }

        public double time { get; set; }

        public int angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate175
    {
        public Translate175()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale174
    {
        public Scale174()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Every entry type has int angle or int x and y plus curve. This is the same layout as each
    /// KagebunshinFx container.
    /// </summary>
    public class Fx4
    {
        public Fx4()
        {
        }

        public List<Rotate174> rotate { get; set; }

        public List<Translate175> translate { get; set; }

        public List<Scale174> scale { get; set; }
    }

    public class Rotate175
    {
        public Rotate175()
        {
        }

        public double time { get; set; }

        public int angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate176
    {
        public Translate176()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale175
    {
        public Scale175()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Int-only rotate, translate and scale entries with curve. KagebunshinFx13, 23, 33, 43 and 53
    /// repeat this layout with their own entry classes.
    /// </summary>
    public class KagebunshinFx8
    {
        public KagebunshinFx8()
        {
        }

        public List<Rotate175> rotate { get; set; }

        public List<Translate176> translate { get; set; }

        public List<Scale175> scale { get; set; }
    }

    public class Rotate176
    {
        public Rotate176()
        {
        }

        public double time { get; set; }

        public int angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate177
    {
        public Translate177()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale176
    {
        public Scale176()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as KagebunshinFx8, built from Rotate176, Translate177 and Scale176.
    /// </summary>
    public class KagebunshinFx13
    {
        public KagebunshinFx13()
        {
        }

        public List<Rotate176> rotate { get; set; }

        public List<Translate177> translate { get; set; }

        public List<Scale176> scale { get; set; }
    }

    public class Rotate177
    {
        public Rotate177()
        {
        }

        public double time { get; set; }

        public int angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate178
    {
        public Translate178()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale177
    {
        public Scale177()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as KagebunshinFx8, built from Rotate177, Translate178 and Scale177.
    /// </summary>
    public class KagebunshinFx23
    {
        public KagebunshinFx23()
        {
        }

        public List<Rotate177> rotate { get; set; }

        public List<Translate178> translate { get; set; }

        public List<Scale177> scale { get; set; }
    }

    public class Rotate178
    {
        public Rotate178()
        {
        }

        public double time { get; set; }

        public int angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate179
    {
        public Translate179()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale178
    {
        public Scale178()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as KagebunshinFx8, built from Rotate178, Translate179 and Scale178.
    /// </summary>
    public class KagebunshinFx33
    {
        public KagebunshinFx33()
        {
        }

        public List<Rotate178> rotate { get; set; }

        public List<Translate179> translate { get; set; }

        public List<Scale178> scale { get; set; }
    }

    public class Rotate179
    {
        public Rotate179()
        {
        }

        public double time { get; set; }

        public int angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate180
    {
        public Translate180()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale179
    {
        public Scale179()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as KagebunshinFx8, built from Rotate179, Translate180 and Scale179.
    /// </summary>
    public class KagebunshinFx43
    {
        public KagebunshinFx43()
        {
        }

        public List<Rotate179> rotate { get; set; }

        public List<Translate180> translate { get; set; }

        public List<Scale179> scale { get; set; }
    }

    public class Rotate180
    {
        public Rotate180()
        {
        }

        public double time { get; set; }

        public int angle { get; set; }

        public string curve { get; set; }
    }

    public class Translate181
    {
        public Translate181()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    public class Scale180
    {
        public Scale180()
        {
        }

        public double time { get; set; }

        public int x { get; set; }

        public int y { get; set; }

        public string curve { get; set; }
    }

    /// <summary>
    /// Same layout as KagebunshinFx8, built from Rotate180, Translate181 and Scale180.
    /// </summary>
    public class KagebunshinFx53
    {
        public KagebunshinFx53()
        {
        }

        public List<Rotate180> rotate { get; set; }

        public List<Translate181> translate { get; set; }

        public List<Scale180> scale { get; set; }
    }

    /// <summary>
    /// Int angle with curve, the same fields as Rotate175 through Rotate180. Being its own class,
    /// it cannot be placed into their lists.
    /// </summary>
    public class Rotate181
    {
        public Rotate181()
        {
        }

        /// <summary>
        /// Double time with a default of 0.0 when unset.
        /// </summary>
        public double time { get; set; }

        /// <summary>
        /// Whole-number angle only. A cast from 359.9 stores 359.
        /// </summary>
        public int angle { get; set; }

        /// <summary>
        /// Null when unassigned, like every curve property here.
        /// </summary>
        public string curve { get; set; }
    }
}
