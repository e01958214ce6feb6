/*
 * Plain data classes with only public auto-properties and no behavior, nested into one tree. Buff
 * sits at the top and holds slots, bones, ik, deform and events. Each bone-named class holds
 * rotate, translate and scale lists of timed entries, and each slot-named class holds color and
 * attachment lists. Nothing here assigns a value, so every list and object property starts null
 * and every number and bool starts at its default until something sets it. Classes that look alike
 * differ in whether a number is int or double and whether a curve field exists, so they are not
 * interchangeable.
 */
namespace TestObject
{
	using System.Collections.Generic;

	/// <summary>
	/// Groups the three keyframe lists for one part. Each list is null until assigned, so a reader
	/// must check for null as well as for an empty list.
	/// </summary>
	public class Ear8
	{
		/// <summary>
		/// Typed by Rotate75, so only that class's entries fit here, not the Rotate76 entries
		/// declared just below.
		/// </summary>
		public List<Rotate75> rotate { get; set; }
		public List<Translate76> translate { get; set; }
		public List<Scale75> scale { get; set; }
	}

	/// <summary>
	/// One rotation keyframe. time is a double, but angle is an int, so a value such as 12.5 cannot
	/// be held here; Rotate78 and several others take a double angle instead.
	/// </summary>
	public class Rotate76
	{
		public double time { get; set; }
		public int angle { get; set; }
		/// <summary>
		/// A free-form string that nothing here checks; when left unset it holds null, not an empty
		/// string.
		/// </summary>
		public string curve { get; set; }
	}

	/// <summary>
	/// Offset keyframe with whole-number x and y: a pair like (3, -4) fits, but (3.5, -4) does not.
	/// </summary>
	public class Translate77
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Scale factors are ints here, so a factor of 1.5 cannot be held; Scale85 widens only x to
	/// double.
	/// </summary>
	public class Scale76
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Has the same three-list shape as Ear8 but is bound to its own entry types. Lists from one
	/// part cannot be assigned to another part, even where the entry fields match.
	/// </summary>
	public class LegBackUpperL3
	{
		public List<Rotate76> rotate { get; set; }
		public List<Translate77> translate { get; set; }
		public List<Scale76> scale { get; set; }
	}

	/// <summary>
	/// Field for field the same as Rotate76, but a separate type, so an instance of one cannot be
	/// used where the other is expected.
	/// </summary>
	public class Rotate77
	{
		public double time { get; set; }
		public int angle { get; set; }
		public string curve { get; set; }
	}

	public class Translate78
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale77
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class LegBackLowerL8
	{
		public List<Rotate77> rotate { get; set; }
		public List<Translate78> translate { get; set; }
		public List<Scale77> scale { get; set; }
	}

	/// <summary>
	/// Unlike Rotate76 and Rotate77, angle is a double here, so a fractional value such as -7.25
	/// survives.
	/// </summary>
	public class Rotate78
	{
		public double time { get; set; }
		public double angle { get; set; }
		public string curve { get; set; }
	}

	public class Translate79
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale78
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Pairs the double-angle Rotate78 with int-based translate and scale entries. A change to one
	/// list's element type leaves the other two as they are.
	/// </summary>
	public class LegBackMiddle1L3
	{
		public List<Rotate78> rotate { get; set; }
		public List<Translate79> translate { get; set; }
		public List<Scale78> scale { get; set; }
	}

	public class Rotate79
	{
		public double time { get; set; }
		public double angle { get; set; }
		public string curve { get; set; }
	}

	public class Translate80
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale79
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Same field types as LegBackMiddle1L3, with a double angle and int offsets and scales, yet
	/// built from its own three entry classes.
	/// </summary>
	public class LegBackMiddle2L3
	{
		public List<Rotate79> rotate { get; set; }
		public List<Translate80> translate { get; set; }
		public List<Scale79> scale { get; set; }
	}

	public class Rotate80
	{
		public double time { get; set; }
		public int angle { get; set; }
		public string curve { get; set; }
	}

	public class Translate81
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale80
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Uses int angles again, like LegBackUpperL3, while the middle parts of the back legs take
	/// double angles.
	/// </summary>
	public class LegBackUpperR8
	{
		public List<Rotate80> rotate { get; set; }
		public List<Translate81> translate { get; set; }
		public List<Scale80> scale { get; set; }
	}

	public class Rotate81
	{
		public double time { get; set; }
		public int angle { get; set; }
		public string curve { get; set; }
	}

	public class Translate82
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale81
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Keyframe lists for this part; the same part name maps to LegBackLowerR11 under ik and to
	/// LegBackLowerR12 under slots.
	/// </summary>
	public class LegBackLowerR10
	{
		public List<Rotate81> rotate { get; set; }
		public List<Translate82> translate { get; set; }
		public List<Scale81> scale { get; set; }
	}

	public class Rotate82
	{
		public double time { get; set; }
		public double angle { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Both offsets are doubles, so a pair like (1.25, -0.5) fits here but not in Translate82 just
	/// above.
	/// </summary>
	public class Translate83
	{
		public double time { get; set; }
		public double x { get; set; }
		public double y { get; set; }
		public string curve { get; set; }
	}

	public class Scale82
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Pairs double angles with double offsets; only its scale entries stay integer.
	/// </summary>
	public class LegBackMiddle1R3
	{
		public List<Rotate82> rotate { get; set; }
		public List<Translate83> translate { get; set; }
		public List<Scale82> scale { get; set; }
	}

	public class Rotate83
	{
		public double time { get; set; }
		public double angle { get; set; }
		public string curve { get; set; }
	}

	public class Translate84
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale83
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Double angles but int offsets, unlike LegBackMiddle1R3, whose offsets are doubles.
	/// </summary>
	public class LegBackMiddle2R3
	{
		public List<Rotate83> rotate { get; set; }
		public List<Translate84> translate { get; set; }
		public List<Scale83> scale { get; set; }
	}

	/// <summary>
	/// Among the rotation entries in this file, only this one has no curve property, so an entry
	/// carries only time and angle.
	/// </summary>
	public class Rotate84
	{
		public double time { get; set; }
		public double angle { get; set; }
	}

	/// <summary>
	/// Double x and y with a curve string; compare Translate89, which keeps the doubles but drops
	/// curve.
	/// </summary>
	public class Translate85
	{
		public double time { get; set; }
		public double x { get; set; }
		public double y { get; set; }
		public string curve { get; set; }
	}

	public class Scale84
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class NeckFluff3
	{
		public List<Rotate84> rotate { get; set; }
		public List<Translate85> translate { get; set; }
		public List<Scale84> scale { get; set; }
	}

	public class Rotate85
	{
		public double time { get; set; }
		public int angle { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Mixed widths: x is a double and y an int, so (2.5, 3) fits, but (2, 3.5) cannot store its y.
	/// </summary>
	public class Translate86
	{
		public double time { get; set; }
		public double x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// The same split as Translate86: x is a double and y an int, so a scale of (0.5, 1) fits, but
	/// (1, 0.5) does not.
	/// </summary>
	public class Scale85
	{
		public double time { get; set; }
		public double x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Pairs int angles with the mixed-width Translate86 and Scale85 entries.
	/// </summary>
	public class Shadow3
	{
		public List<Rotate85> rotate { get; set; }
		public List<Translate86> translate { get; set; }
		public List<Scale85> scale { get; set; }
	}

	public class Rotate86
	{
		public double time { get; set; }
		public int angle { get; set; }
		public string curve { get; set; }
	}

	public class Translate87
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale86
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// All-integer rotate, translate and scale entries, each with a curve.
	/// </summary>
	public class Fx2
	{
		public List<Rotate86> rotate { get; set; }
		public List<Translate87> translate { get; set; }
		public List<Scale86> scale { get; set; }
	}

	/// <summary>
	/// One property per named part, each holding that part's keyframe lists. Any part left unset
	/// stays null, so check each one before walking its rotate, translate or scale list. Part names
	/// recur elsewhere under different classes; for example, tail is Tail12 here, Tail13 under
	/// deform and Tail15 under slots.
	/// </summary>
	public class Bones3
	{
		public Root3 root { get; set; }
		public Core3 core { get; set; }
		public Chest3 chest { get; set; }
		public Head3 head { get; set; }
		public Jaw8 jaw { get; set; }
		public LegFrontLowerL10 leg_front_lower_l { get; set; }
		public LegFrontUpperL8 leg_front_upper_l { get; set; }
		public LegFrontMiddleL8 leg_front_middle_l { get; set; }
		public LegFrontLowerR10 leg_front_lower_r { get; set; }
		public LegFrontUpperR8 leg_front_upper_r { get; set; }
		public LegFrontMiddleR8 leg_front_middle_r { get; set; }
		public Tail12 tail { get; set; }
		public Tail24 tail_2 { get; set; }
		public Tail34 tail_3 { get; set; }
		public Tail44 tail_4 { get; set; }
		public Ear8 ear { get; set; }
		public LegBackUpperL3 leg_back_upper_l { get; set; }
		public LegBackLowerL8 leg_back_lower_l { get; set; }
		public LegBackMiddle1L3 leg_back_middle_1_l { get; set; }
		public LegBackMiddle2L3 leg_back_middle_2_l { get; set; }
		public LegBackUpperR8 leg_back_upper_r { get; set; }
		public LegBackLowerR10 leg_back_lower_r { get; set; }
		public LegBackMiddle1R3 leg_back_middle_1_r { get; set; }
		public LegBackMiddle2R3 leg_back_middle_2_r { get; set; }
		public NeckFluff3 neck_fluff { get; set; }
		public Shadow3 shadow { get; set; }
		public Fx2 fx { get; set; }
	}

	/// <summary>
	/// IK keyframe. bendPositive is a plain bool, so an entry whose value is never set reads as
	/// false, not as absent.
	/// </summary>
	public class FootBackLowerL3
	{
		public double time { get; set; }
		public bool bendPositive { get; set; }
		public string curve { get; set; }
	}

	public class LegBackLowerR11
	{
		public double time { get; set; }
		public bool bendPositive { get; set; }
		public string curve { get; set; }
	}

	public class LegFrontLowerL11
	{
		public double time { get; set; }
		public bool bendPositive { get; set; }
		public string curve { get; set; }
	}

	public class LegFrontLowerR11
	{
		public double time { get; set; }
		public bool bendPositive { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Each list is keyed by a part name. foot_back_lower_l uses FootBackLowerL3, and the other
	/// three use leg-named classes; all four entry types have the same three fields.
	/// </summary>
	public class Ik4
	{
		public List<FootBackLowerL3> foot_back_lower_l { get; set; }
		public List<LegBackLowerR11> leg_back_lower_r { get; set; }
		public List<LegFrontLowerL11> leg_front_lower_l { get; set; }
		public List<LegFrontLowerR11> leg_front_lower_r { get; set; }
	}

	/// <summary>
	/// Deform keyframe with only time and curve; it carries no offset or vertex data, unlike
	/// Tail14.
	/// </summary>
	public class Body11
	{
		public double time { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Wraps a single list so that body can sit as one property of Default4.
	/// </summary>
	public class Body10
	{
		public List<Body11> body { get; set; }
	}

	public class HeadArmor11
	{
		public double time { get; set; }
		public string curve { get; set; }
	}

	public class HeadArmor10
	{
		public List<HeadArmor11> head_armor { get; set; }
	}

	public class LegBackMiddleL11
	{
		public double time { get; set; }
		public string curve { get; set; }
	}

	public class LegBackMiddleL10
	{
		public List<LegBackMiddleL11> leg_back_middle_l { get; set; }
	}

	public class LegBackMiddleR11
	{
		public double time { get; set; }
		public string curve { get; set; }
	}

	public class LegBackMiddleR10
	{
		public List<LegBackMiddleR11> leg_back_middle_r { get; set; }
	}

	/// <summary>
	/// offset is an int?, so an unset offset stays null rather than 0. vertices holds double?, so
	/// single entries may be null: for example, [1.5, null, -2] keeps the null in second place.
	/// </summary>
	public class Tail14
	{
		public double time { get; set; }
		public int? offset { get; set; }
		public List<double?> vertices { get; set; }
		public string curve { get; set; }
	}

	public class Tail13
	{
		public List<Tail14> tail { get; set; }
	}

	/// <summary>
	/// Deform lists for five parts, each behind its own one-list wrapper class. Only tail has
	/// entries that carry vertex data.
	/// </summary>
	public class Default4
	{
		public Body10 body { get; set; }
		public HeadArmor10 head_armor { get; set; }
		public LegBackMiddleL10 leg_back_middle_l { get; set; }
		public LegBackMiddleR10 leg_back_middle_r { get; set; }
		public Tail13 tail { get; set; }
	}

	public class Deform3
	{
		/// <summary>
		/// The @ lets the C# keyword default serve as a property name; the property itself is named
		/// default, and the @ is not part of that name.
		/// </summary>
		public Default4 @default { get; set; }
	}

	/// <summary>
	/// A named marker at a point in time; nothing here orders the events or requires their names to
	/// be unique.
	/// </summary>
	public class Event3
	{
		public double time { get; set; }
		public string name { get; set; }
	}

	/// <summary>
	/// Root of the tree. slots is typed Slots3, not the Slots4 declared below, and the two are
	/// separate types. Every member starts null until assigned.
	/// </summary>
	public class Buff
	{
		public Slots3 slots { get; set; }
		public Bones3 bones { get; set; }
		public Ik4 ik { get; set; }
		public Deform3 deform { get; set; }
		public List<Event3> events { get; set; }
	}

	/// <summary>
	/// color is kept as a string, so no format is parsed or checked here; curve works the same way.
	/// </summary>
	public class Color62
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Unlike the color entries, time is an int, so a change at 0.5 cannot be stored, while 0 or 2
	/// can.
	/// </summary>
	public class Attachment61
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	/// <summary>
	/// A pair of slot timelines. The color and attachment lists are independent, and nothing ties
	/// their lengths or times together.
	/// </summary>
	public class ArmorBackLegL6
	{
		public List<Color62> color { get; set; }
		public List<Attachment61> attachment { get; set; }
	}

	public class Color63
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment62
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	public class Body12
	{
		public List<Color63> color { get; set; }
		public List<Attachment62> attachment { get; set; }
	}

	public class Color64
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment63
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	public class Canine6
	{
		public List<Color64> color { get; set; }
		public List<Attachment63> attachment { get; set; }
	}

	public class Color65
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment64
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	/// <summary>
	/// Ear slot timelines; the bone timelines for the same name live in Ear8, whose types share no
	/// fields with this one.
	/// </summary>
	public class Ear9
	{
		public List<Color65> color { get; set; }
		public List<Attachment64> attachment { get; set; }
	}

	public class Color66
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment65
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	public class HeadArmor12
	{
		public List<Color66> color { get; set; }
		public List<Attachment65> attachment { get; set; }
	}

	public class Color67
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment66
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	public class Jaw9
	{
		public List<Color67> color { get; set; }
		public List<Attachment66> attachment { get; set; }
	}

	public class Color68
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment67
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	public class LegBackLowerL9
	{
		public List<Color68> color { get; set; }
		public List<Attachment67> attachment { get; set; }
	}

	public class Color69
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment68
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	/// <summary>
	/// The third class for this part name, after LegBackLowerR10 for bones and LegBackLowerR11 for
	/// ik, and the only one with color and attachment lists.
	/// </summary>
	public class LegBackLowerR12
	{
		public List<Color69> color { get; set; }
		public List<Attachment68> attachment { get; set; }
	}

	public class Color70
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment69
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	public class LegBackMiddleL12
	{
		public List<Color70> color { get; set; }
		public List<Attachment69> attachment { get; set; }
	}

	public class Color71
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment70
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	public class LegBackMiddleR12
	{
		public List<Color71> color { get; set; }
		public List<Attachment70> attachment { get; set; }
	}

	public class Color72
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment71
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	public class LegBackUpperR9
	{
		public List<Color72> color { get; set; }
		public List<Attachment71> attachment { get; set; }
	}

	public class Color73
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment72
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	public class LegFrontLowerL12
	{
		public List<Color73> color { get; set; }
		public List<Attachment72> attachment { get; set; }
	}

	public class Color74
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment73
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	public class LegFrontLowerR12
	{
		public List<Color74> color { get; set; }
		public List<Attachment73> attachment { get; set; }
	}

	public class Color75
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment74
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	public class LegFrontMiddleL9
	{
		public List<Color75> color { get; set; }
		public List<Attachment74> attachment { get; set; }
	}

	public class Color76
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment75
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	public class LegFrontMiddleR9
	{
		public List<Color76> color { get; set; }
		public List<Attachment75> attachment { get; set; }
	}

	public class Color77
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment76
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	public class LegFrontUpperL9
	{
		public List<Color77> color { get; set; }
		public List<Attachment76> attachment { get; set; }
	}

	public class Color78
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment77
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	public class LegFrontUpperR9
	{
		public List<Color78> color { get; set; }
		public List<Attachment77> attachment { get; set; }
	}

	public class Color79
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment78
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	public class Neck6
	{
		public List<Color79> color { get; set; }
		public List<Attachment78> attachment { get; set; }
	}

	public class Color80
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment79
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	/// <summary>
	/// Color and attachment timelines for the rank_c_shadow slot; it has the same shape as every
	/// other slot class here.
	/// </summary>
	public class RankCShadow6
	{
		public List<Color80> color { get; set; }
		public List<Attachment79> attachment { get; set; }
	}

	public class Color81
	{
		public double time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment80
	{
		public int time { get; set; }
		public string name { get; set; }
	}

	public class Tail15
	{
		public List<Color81> color { get; set; }
		public List<Attachment80> attachment { get; set; }
	}

	/// <summary>
	/// One property per slot, twenty in all, each null until set. tail here is Tail15, while the
	/// deform side uses Tail13.
	/// </summary>
	public class Slots4
	{
		public ArmorBackLegL6 armor_back_leg_l { get; set; }
		public Body12 body { get; set; }
		public Canine6 canine { get; set; }
		public Ear9 ear { get; set; }
		public HeadArmor12 head_armor { get; set; }
		public Jaw9 jaw { get; set; }
		public LegBackLowerL9 leg_back_lower_l { get; set; }
		public LegBackLowerR12 leg_back_lower_r { get; set; }
		public LegBackMiddleL12 leg_back_middle_l { get; set; }
		public LegBackMiddleR12 leg_back_middle_r { get; set; }
		public LegBackUpperR9 leg_back_upper_r { get; set; }
		public LegFrontLowerL12 leg_front_lower_l { get; set; }
		public LegFrontLowerR12 leg_front_lower_r { get; set; }
		public LegFrontMiddleL9 leg_front_middle_l { get; set; }
		public LegFrontMiddleR9 leg_front_middle_r { get; set; }
		public LegFrontUpperL9 leg_front_upper_l { get; set; }
		public LegFrontUpperR9 leg_front_upper_r { get; set; }
		public Neck6 neck { get; set; }
		public RankCShadow6 rank_c_shadow { get; set; }
		public Tail15 tail { get; set; }
	}

	/// <summary>
	/// All-integer rotation entry with a curve, like Rotate76.
	/// </summary>
	public class Rotate87
	{
		public double time { get; set; }
		public int angle { get; set; }
		public string curve { get; set; }
	}

	public class Translate88
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale87
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Root keyframe lists with integer angles, offsets and scales throughout.
	/// </summary>
	public class Root4
	{
		public List<Rotate87> rotate { get; set; }
		public List<Translate88> translate { get; set; }
		public List<Scale87> scale { get; set; }
	}

	/// <summary>
	/// Double angle with a curve, which Root4's Rotate87 takes only as an int.
	/// </summary>
	public class Rotate88
	{
		public double time { get; set; }
		public double angle { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// No curve property, unlike Translate88 above. x and y are doubles, so (0.5, -1.25) fits.
	/// </summary>
	public class Translate89
	{
		public double time { get; set; }
		public double x { get; set; }
		public double y { get; set; }
	}

	public class Scale88
	{
		public double time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Mixes the double-angle Rotate88, the curve-less Translate89 and the integer Scale88. Code
	/// reading curve must handle translate entries that have none.
	/// </summary>
	public class Core4
	{
		public List<Rotate88> rotate { get; set; }
		public List<Translate89> translate { get; set; }
		public List<Scale88> scale { get; set; }
	}
}
