/*
 * Holds keyframe data for slots. For most slots, a slot-named class pairs a list of color keys
 * (time, color string, curve string) with a list of attachment keys (time, name). Slots12 gathers
 * one such object per slot, under lowercase, underscore-separated property names. No member has
 * logic or a default, so every unset list, string and slot object is null. FxWoosh10 is the one
 * slot class with only color keys, so code that walks all slots cannot assume an attachment list
 * exists.
 */
namespace TestObject
{
    using System.Collections.Generic;

    public partial class Color222
    {
        /// <summary>
        /// Time of the color key as a double. No ordering or range is enforced, so two keys may
        /// share a time or appear out of order.
        /// </summary>
        public double time { get; set; }
        /// <summary>
        /// The color is kept as a raw string. Nothing here parses or checks its format, so any
        /// interpretation of its content happens in code that reads it.
        /// </summary>
        public string color { get; set; }
        /// <summary>
        /// The curve is optional: a color key with no curve keeps null, which these classes do not
        /// replace with any default.
        /// </summary>
        public string curve { get; set; }
    }

    public partial class Attachment221
    {
        public double time { get; set; }
        /// <summary>
        /// The attachment name is stored as given. Null and an empty string are both storable, and
        /// nothing here tells them apart.
        /// </summary>
        public string name { get; set; }
    }

    public partial class ArmorBackLegL14
    {
        /// <summary>
        /// Color and attachment keys are separate lists with their own times, so a color key and an
        /// attachment key at the same time are not linked by anything in these classes.
        /// </summary>
        public List<Color222> color { get; set; }
        public List<Attachment221> attachment { get; set; }
    }

    public partial class Color223
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment222
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class Body36
    {
        /// <summary>
        /// Body36 has the same two-list shape as ArmorBackLegL14, but it is typed with Color223 and
        /// Attachment222. Lists from one slot class therefore cannot be assigned to another without
        /// building new lists.
        /// </summary>
        public List<Color223> color { get; set; }
        public List<Attachment222> attachment { get; set; }
    }

    public partial class Color224
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment223
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class Canine14
    {
        /// <summary>
        /// Both lists are null until assigned; a slot with colors but no attachments leaves
        /// attachment null.
        /// </summary>
        public List<Color224> color { get; set; }
        public List<Attachment223> attachment { get; set; }
    }

    public partial class Color225
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment224
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class Ear25
    {
        /// <summary>
        /// Ear25 follows the same pattern: one color list and one attachment list, each
        /// independently nullable.
        /// </summary>
        public List<Color225> color { get; set; }
        public List<Attachment224> attachment { get; set; }
    }

    public partial class Color226
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class FxWoosh10
    {
        /// <summary>
        /// FxWoosh10 declares only a color list, with no attachment member, unlike every other slot
        /// class in this file.
        /// </summary>
        public List<Color226> color { get; set; }
    }

    public partial class Color227
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment225
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class HeadArmor36
    {
        /// <summary>
        /// HeadArmor36 keeps color and attachment keys apart, as in the other slot classes.
        /// </summary>
        public List<Color227> color { get; set; }
        public List<Attachment225> attachment { get; set; }
    }

    public partial class Color228
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment226
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class Jaw25
    {
        public List<Color228> color { get; set; }
        public List<Attachment226> attachment { get; set; }
    }

    public partial class Color229
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment227
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class LegBackLowerL25
    {
        public List<Color229> color { get; set; }
        public List<Attachment227> attachment { get; set; }
    }

    public partial class Color230
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment228
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class LegBackLowerR36
    {
        /// <summary>
        /// Each leg slot class has its own color and attachment key types, even though every one of
        /// them has identical members.
        /// </summary>
        public List<Color230> color { get; set; }
        public List<Attachment228> attachment { get; set; }
    }

    public partial class Color231
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment229
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class LegBackMiddleL36
    {
        public List<Color231> color { get; set; }
        public List<Attachment229> attachment { get; set; }
    }

    public partial class Color232
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment230
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class LegBackMiddleR36
    {
        public List<Color232> color { get; set; }
        public List<Attachment230> attachment { get; set; }
    }

    public partial class Color233
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment231
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class LegBackUpperR25
    {
        public List<Color233> color { get; set; }
        public List<Attachment231> attachment { get; set; }
    }

    public partial class Color234
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment232
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class LegFrontLowerL36
    {
        public List<Color234> color { get; set; }
        public List<Attachment232> attachment { get; set; }
    }

    public partial class Color235
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment233
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class LegFrontLowerR36
    {
        public List<Color235> color { get; set; }
        public List<Attachment233> attachment { get; set; }
    }

    public partial class Color236
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment234
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class LegFrontMiddleL25
    {
        public List<Color236> color { get; set; }
        public List<Attachment234> attachment { get; set; }
    }

    public partial class Color237
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment235
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class LegFrontMiddleR25
    {
        public List<Color237> color { get; set; }
        public List<Attachment235> attachment { get; set; }
    }

    public partial class Color238
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment236
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class LegFrontUpperL25
    {
        public List<Color238> color { get; set; }
        public List<Attachment236> attachment { get; set; }
    }

    public partial class Color239
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment237
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class LegFrontUpperR25
    {
        public List<Color239> color { get; set; }
        public List<Attachment237> attachment { get; set; }
    }

    public partial class Color240
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment238
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class Neck14
    {
        /// <summary>
        /// Neck14 holds color keys in Color240 and attachment keys in Attachment238.
        /// </summary>
        public List<Color240> color { get; set; }
        public List<Attachment238> attachment { get; set; }
    }

    public partial class Color241
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment239
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class RankCShadow14
    {
        /// <summary>
        /// RankCShadow14 has the same two lists as the body part slots, with no extra members.
        /// </summary>
        public List<Color241> color { get; set; }
        public List<Attachment239> attachment { get; set; }
    }

    public partial class Color242
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }

    public partial class Attachment240
    {
        public double time { get; set; }
        public string name { get; set; }
    }

    public partial class Tail65
    {
        public List<Color242> color { get; set; }
        public List<Attachment240> attachment { get; set; }
    }

    public partial class Slots12
    {
        /// <summary>
        /// Each of the 21 slot properties is null when that slot has no data. There is no
        /// collection over them, so a reader visiting every slot must null-check each member
        /// separately.
        /// </summary>
        public ArmorBackLegL14 armor_back_leg_l { get; set; }
        public Body36 body { get; set; }
        public Canine14 canine { get; set; }
        public Ear25 ear { get; set; }
        /// <summary>
        /// This is the only slot property whose type has no attachment list, so generic handling of
        /// attachment keys must skip it.
        /// </summary>
        public FxWoosh10 fx_woosh { get; set; }
        public HeadArmor36 head_armor { get; set; }
        public Jaw25 jaw { get; set; }
        public LegBackLowerL25 leg_back_lower_l { get; set; }
        public LegBackLowerR36 leg_back_lower_r { get; set; }
        public LegBackMiddleL36 leg_back_middle_l { get; set; }
        public LegBackMiddleR36 leg_back_middle_r { get; set; }
        public LegBackUpperR25 leg_back_upper_r { get; set; }
        public LegFrontLowerL36 leg_front_lower_l { get; set; }
        public LegFrontLowerR36 leg_front_lower_r { get; set; }
        public LegFrontMiddleL25 leg_front_middle_l { get; set; }
        public LegFrontMiddleR25 leg_front_middle_r { get; set; }
        public LegFrontUpperL25 leg_front_upper_l { get; set; }
        public LegFrontUpperR25 leg_front_upper_r { get; set; }
        public Neck14 neck { get; set; }
        /// <summary>
        /// The property name is the underscore-separated form of the class name, as with every
        /// member of Slots12.
        /// </summary>
        public RankCShadow14 rank_c_shadow { get; set; }
        /// <summary>
        /// The tail slot is typed Tail65, which is distinct from the Tail66 and Tail216 bone
        /// containers.
        /// </summary>
        public Tail65 tail { get; set; }
    }
}
