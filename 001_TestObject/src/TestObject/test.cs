/*
 * Declares a tree of plain data classes that hold time-stamped values grouped under named parts,
 * with Idle at the top combining slots, bones, ik and deform sections. Leaf classes carry a time
 * plus values such as angle, x and y, bendPositive, color or name, and often a curve string. Part
 * classes gather lists of these leaves, and Bones7, Ik8 and Default8 gather the part classes under
 * snake_case property names. No class has logic: every constructor is empty and no property has an
 * initializer, so each list or object property is null and each number is zero until a caller
 * assigns it. Many classes share identical members yet are separate types, so a value of one
 * cannot be assigned to a property of another without copying it member by member.
 */
using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// Holds three independent lists for one part. Nothing ties their lengths or times together, so
    /// rotate may hold five entries while scale holds none or stays null.
    /// </summary>
    public class LegFrontMiddleR16
	{
		/// <summary>
		/// The empty constructor adds nothing beyond the default one. Keep it if a constructor with
		/// parameters is ever added, because declaring any constructor removes the implicit
		/// parameterless one.
		/// </summary>
		public LegFrontMiddleR16()
		{
		}
		public List<Rotate193> rotate { get; set; }
		public List<Translate194> translate { get; set; }
		public List<Scale193> scale { get; set; }
	}

	/// <summary>
	/// Stores both time and angle as double and has no curve member. A time of 0.25 fits here,
	/// whereas Rotate200 stores int values and can only hold whole numbers.
	/// </summary>
	public class Rotate194
	{
		public Rotate194()
		{
		}
		public double time { get; set; }
		public double angle { get; set; }
	}

	/// <summary>
	/// Uses double for time, x and y, so fractional offsets such as x = 3.5 are kept. Translate196,
	/// used by a sibling tail part, truncates nothing only because it never receives fractions: its
	/// members are int.
	/// </summary>
	public class Translate195
	{
		public Translate195()
		{
		}
		public double time { get; set; }
		public double x { get; set; }
		public double y { get; set; }
	}

	/// <summary>
	/// Every value here is int, so a scale of 1.5 cannot be stored. An entry that was never filled
	/// reads as time 0, x 0, y 0 and a null curve.
	/// </summary>
	public class Scale194
	{
		public Scale194()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// The list element types are fixed to Rotate194, Translate195 and Scale194. A
	/// List&lt;Rotate195&gt; will not compile here even though Rotate195 has the same two members,
	/// because the classes are distinct types.
	/// </summary>
	public class Tail39
	{
		public Tail39()
		{
		}
		public List<Rotate194> rotate { get; set; }
		public List<Translate195> translate { get; set; }
		public List<Scale194> scale { get; set; }
	}

	/// <summary>
	/// Same members and types as Rotate194, but a separate class. Changing one does not change the
	/// other, so a fix to one shape has to be repeated by hand in each twin.
	/// </summary>
	public class Rotate195
	{
		public Rotate195()
		{
		}
		public double time { get; set; }
		public double angle { get; set; }
	}

	/// <summary>
	/// Differs from Translate195 by using int for time, x and y and by adding curve. A value read
	/// from Tail39.translate and one read from Tail211.translate therefore cannot be handled by the
	/// same typed code without conversion.
	/// </summary>
	public class Translate196
	{
		public Translate196()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale195
	{
		public Scale195()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Same three-list layout as Tail39, but bound to Rotate195, Translate196 and Scale195. Bones7
	/// stores this under tail_2.
	/// </summary>
	public class Tail211
	{
		public Tail211()
		{
		}
		public List<Rotate195> rotate { get; set; }
		public List<Translate196> translate { get; set; }
		public List<Scale195> scale { get; set; }
	}

	public class Rotate196
	{
		public Rotate196()
		{
		}
		public double time { get; set; }
		public double angle { get; set; }
	}

	/// <summary>
	/// Uses double members and no curve, the same shape as Translate195.
	/// </summary>
	public class Translate197
	{
		public Translate197()
		{
		}
		public double time { get; set; }
		public double x { get; set; }
		public double y { get; set; }
	}

	public class Scale196
	{
		public Scale196()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Bones7 stores this under tail_3. Its translate entries are double-based, like tail's and
	/// unlike tail_2's.
	/// </summary>
	public class Tail310
	{
		public Tail310()
		{
		}
		public List<Rotate196> rotate { get; set; }
		public List<Translate197> translate { get; set; }
		public List<Scale196> scale { get; set; }
	}

	public class Rotate197
	{
		public Rotate197()
		{
		}
		public double time { get; set; }
		public double angle { get; set; }
	}

	/// <summary>
	/// Mixes an int time with double x and y. A time of 2 with x = 0.75 fits, but a time of 2.5
	/// does not.
	/// </summary>
	public class Translate198
	{
		public Translate198()
		{
		}
		public int time { get; set; }
		public double x { get; set; }
		public double y { get; set; }
	}

	public class Scale197
	{
		public Scale197()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Bones7 stores this under tail_4. Its Translate198 entries are the only translate shape here
	/// that pairs an int time with double coordinates.
	/// </summary>
	public class Tail48
	{
		public Tail48()
		{
		}
		public List<Rotate197> rotate { get; set; }
		public List<Translate198> translate { get; set; }
		public List<Scale197> scale { get; set; }
	}

	/// <summary>
	/// Has an int time with a double angle and no curve, a third combination next to Rotate194 (all
	/// double) and Rotate200 (all int plus curve).
	/// </summary>
	public class Rotate198
	{
		public Rotate198()
		{
		}
		public int time { get; set; }
		public double angle { get; set; }
	}

	public class Translate199
	{
		public Translate199()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale198
	{
		public Scale198()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Holds the rotate, translate and scale lists for the part that Bones7 exposes as ear. Ear17,
	/// further down, is a different type with color and attachment lists.
	/// </summary>
	public class Ear16
	{
		public Ear16()
		{
		}
		public List<Rotate198> rotate { get; set; }
		public List<Translate199> translate { get; set; }
		public List<Scale198> scale { get; set; }
	}

	public class Rotate199
	{
		public Rotate199()
		{
		}
		public double time { get; set; }
		public double angle { get; set; }
	}

	public class Translate200
	{
		public Translate200()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale199
	{
		public Scale199()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Its rotate entries use double time with no curve, while its translate and scale entries use
	/// int time with a curve, so the three lists do not share one time type.
	/// </summary>
	public class LegBackUpperL7
	{
		public LegBackUpperL7()
		{
		}
		public List<Rotate199> rotate { get; set; }
		public List<Translate200> translate { get; set; }
		public List<Scale199> scale { get; set; }
	}

	/// <summary>
	/// Stores angle as int, so an angle of 12.5 cannot be held. Compare Rotate201, which keeps
	/// angle as double next to an int time.
	/// </summary>
	public class Rotate200
	{
		public Rotate200()
		{
		}
		public int time { get; set; }
		public int angle { get; set; }
		public string curve { get; set; }
	}

	public class Translate201
	{
		public Translate201()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale200
	{
		public Scale200()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Unlike LegBackUpperL7, every entry type this part uses has an int time and a curve member.
	/// </summary>
	public class LegBackLowerL16
	{
		public LegBackLowerL16()
		{
		}
		public List<Rotate200> rotate { get; set; }
		public List<Translate201> translate { get; set; }
		public List<Scale200> scale { get; set; }
	}

	/// <summary>
	/// Has an int time, a double angle and a curve. Rotate202, Rotate205 and Rotate206 repeat
	/// exactly this shape as separate classes.
	/// </summary>
	public class Rotate201
	{
		public Rotate201()
		{
		}
		public int time { get; set; }
		public double angle { get; set; }
		public string curve { get; set; }
	}

	public class Translate202
	{
		public Translate202()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale201
	{
		public Scale201()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// LegBackMiddle1L7 and LegBackMiddle2L7 have identical member shapes but distinct element
	/// types, so a list from one cannot be assigned to the other.
	/// </summary>
	public class LegBackMiddle1L7
	{
		public LegBackMiddle1L7()
		{
		}
		public List<Rotate201> rotate { get; set; }
		public List<Translate202> translate { get; set; }
		public List<Scale201> scale { get; set; }
	}

	public class Rotate202
	{
		public Rotate202()
		{
		}
		public int time { get; set; }
		public double angle { get; set; }
		public string curve { get; set; }
	}

	public class Translate203
	{
		public Translate203()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale202
	{
		public Scale202()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class LegBackMiddle2L7
	{
		public LegBackMiddle2L7()
		{
		}
		public List<Rotate202> rotate { get; set; }
		public List<Translate203> translate { get; set; }
		public List<Scale202> scale { get; set; }
	}

	/// <summary>
	/// Uses a double time and no curve, matching Rotate194. Bones7 reaches it through
	/// leg_back_upper_r.
	/// </summary>
	public class Rotate203
	{
		public Rotate203()
		{
		}
		public double time { get; set; }
		public double angle { get; set; }
	}

	public class Translate204
	{
		public Translate204()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale203
	{
		public Scale203()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class LegBackUpperR16
	{
		public LegBackUpperR16()
		{
		}
		public List<Rotate203> rotate { get; set; }
		public List<Translate204> translate { get; set; }
		public List<Scale203> scale { get; set; }
	}

	/// <summary>
	/// Stores angle as int with a curve, the same shape as Rotate200 and Rotate208.
	/// </summary>
	public class Rotate204
	{
		public Rotate204()
		{
		}
		public int time { get; set; }
		public int angle { get; set; }
		public string curve { get; set; }
	}

	public class Translate205
	{
		public Translate205()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale204
	{
		public Scale204()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Bones7 exposes this as leg_back_lower_r. Ik8 and the slot classes use LegBackLowerR23 and
	/// LegBackLowerR24 for properties of similar name but different content.
	/// </summary>
	public class LegBackLowerR22
	{
		public LegBackLowerR22()
		{
		}
		public List<Rotate204> rotate { get; set; }
		public List<Translate205> translate { get; set; }
		public List<Scale204> scale { get; set; }
	}

	public class Rotate205
	{
		public Rotate205()
		{
		}
		public int time { get; set; }
		public double angle { get; set; }
		public string curve { get; set; }
	}

	public class Translate206
	{
		public Translate206()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale205
	{
		public Scale205()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Mirrors LegBackMiddle1L7 member for member, yet is bound to its own Rotate205, Translate206
	/// and Scale205 types.
	/// </summary>
	public class LegBackMiddle1R7
	{
		public LegBackMiddle1R7()
		{
		}
		public List<Rotate205> rotate { get; set; }
		public List<Translate206> translate { get; set; }
		public List<Scale205> scale { get; set; }
	}

	public class Rotate206
	{
		public Rotate206()
		{
		}
		public int time { get; set; }
		public double angle { get; set; }
		public string curve { get; set; }
	}

	public class Translate207
	{
		public Translate207()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale206
	{
		public Scale206()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class LegBackMiddle2R7
	{
		public LegBackMiddle2R7()
		{
		}
		public List<Rotate206> rotate { get; set; }
		public List<Translate207> translate { get; set; }
		public List<Scale206> scale { get; set; }
	}

	/// <summary>
	/// Uses a double time and angle with no curve.
	/// </summary>
	public class Rotate207
	{
		public Rotate207()
		{
		}
		public double time { get; set; }
		public double angle { get; set; }
	}

	public class Translate208
	{
		public Translate208()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale207
	{
		public Scale207()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Bones7 stores this under neck_fluff. Its rotate list uses double times, while its translate
	/// and scale lists use int times.
	/// </summary>
	public class NeckFluff7
	{
		public NeckFluff7()
		{
		}
		public List<Rotate207> rotate { get; set; }
		public List<Translate208> translate { get; set; }
		public List<Scale207> scale { get; set; }
	}

	/// <summary>
	/// Stores angle as int with a curve.
	/// </summary>
	public class Rotate208
	{
		public Rotate208()
		{
		}
		public int time { get; set; }
		public int angle { get; set; }
		public string curve { get; set; }
	}

	public class Translate209
	{
		public Translate209()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	public class Scale208
	{
		public Scale208()
		{
		}
		public int time { get; set; }
		public int x { get; set; }
		public int y { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Same layout as the other bone parts. Bones7 stores it under shadow.
	/// </summary>
	public class Shadow7
	{
		public Shadow7()
		{
		}
		public List<Rotate208> rotate { get; set; }
		public List<Translate209> translate { get; set; }
		public List<Scale208> scale { get; set; }
	}

	/// <summary>
	/// Bundles one part object per snake_case property, each with its own class. For example, tail
	/// through tail_4 map to Tail39, Tail211, Tail310 and Tail48, whose translate entries are
	/// double, int, double, and int time with double x and y respectively. Any property not
	/// assigned stays null.
	/// </summary>
	public class Bones7
	{
		public Bones7()
		{
		}
		public Root7 root { get; set; }
		public Core7 core { get; set; }
		public Chest7 chest { get; set; }
		public Head7 head { get; set; }
		public Jaw16 jaw { get; set; }
		/// <summary>
		/// These property names use lower case with underscores rather than the Pascal case of the
		/// type names, so anything that matches properties by name must use these exact spellings.
		/// </summary>
		public LegFrontLowerL22 leg_front_lower_l { get; set; }
		public LegFrontUpperL16 leg_front_upper_l { get; set; }
		public LegFrontMiddleL16 leg_front_middle_l { get; set; }
		public LegFrontLowerR22 leg_front_lower_r { get; set; }
		public LegFrontUpperR16 leg_front_upper_r { get; set; }
		public LegFrontMiddleR16 leg_front_middle_r { get; set; }
		public Tail39 tail { get; set; }
		public Tail211 tail_2 { get; set; }
		public Tail310 tail_3 { get; set; }
		public Tail48 tail_4 { get; set; }
		public Ear16 ear { get; set; }
		public LegBackUpperL7 leg_back_upper_l { get; set; }
		public LegBackLowerL16 leg_back_lower_l { get; set; }
		public LegBackMiddle1L7 leg_back_middle_1_l { get; set; }
		public LegBackMiddle2L7 leg_back_middle_2_l { get; set; }
		public LegBackUpperR16 leg_back_upper_r { get; set; }
		public LegBackLowerR22 leg_back_lower_r { get; set; }
		public LegBackMiddle1R7 leg_back_middle_1_r { get; set; }
		public LegBackMiddle2R7 leg_back_middle_2_r { get; set; }
		public NeckFluff7 neck_fluff { get; set; }
		public Shadow7 shadow { get; set; }
	}

	/// <summary>
	/// Holds an int time, a bool bendPositive and a curve. An unset bendPositive reads as false,
	/// indistinguishable from an explicit false.
	/// </summary>
	public class FootBackLowerL7
	{
		public FootBackLowerL7()
		{
		}
		public int time { get; set; }
		public bool bendPositive { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Has the same members as FootBackLowerL7. It is a separate type from LegBackLowerR22, which
	/// Bones7 uses for a property of the same snake_case name.
	/// </summary>
	public class LegBackLowerR23
	{
		public LegBackLowerR23()
		{
		}
		public int time { get; set; }
		public bool bendPositive { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Has the same three members as the other entries that carry bendPositive.
	/// </summary>
	public class LegFrontLowerL23
	{
		public LegFrontLowerL23()
		{
		}
		public int time { get; set; }
		public bool bendPositive { get; set; }
		public string curve { get; set; }
	}

	public class LegFrontLowerR23
	{
		public LegFrontLowerR23()
		{
		}
		public int time { get; set; }
		public bool bendPositive { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Holds four lists, one per snake_case name. The first is named foot_back_lower_l while the
	/// other three start with leg_, and each uses its own element class even though all four
	/// element classes have identical members.
	/// </summary>
	public class Ik8
	{
		public Ik8()
		{
		}
		public List<FootBackLowerL7> foot_back_lower_l { get; set; }
		public List<LegBackLowerR23> leg_back_lower_r { get; set; }
		public List<LegFrontLowerL23> leg_front_lower_l { get; set; }
		public List<LegFrontLowerR23> leg_front_lower_r { get; set; }
	}

	/// <summary>
	/// Carries only a time and a curve, with no value members.
	/// </summary>
	public class Body23
	{
		public Body23()
		{
		}
		public int time { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Wraps a single list under the property body. The same pattern repeats for HeadArmor22,
	/// LegBackMiddleL22 and LegBackMiddleR22.
	/// </summary>
	public class Body22
	{
		public Body22()
		{
		}
		public List<Body23> body { get; set; }
	}

	public class HeadArmor23
	{
		public HeadArmor23()
		{
		}
		public int time { get; set; }
		public string curve { get; set; }
	}

	public class HeadArmor22
	{
		public HeadArmor22()
		{
		}
		public List<HeadArmor23> head_armor { get; set; }
	}

	/// <summary>
	/// LegBackMiddleL23 and LegBackMiddleR23 have identical members, time and curve, as separate
	/// classes.
	/// </summary>
	public class LegBackMiddleL23
	{
		public LegBackMiddleL23()
		{
		}
		public int time { get; set; }
		public string curve { get; set; }
	}

	public class LegBackMiddleL22
	{
		public LegBackMiddleL22()
		{
		}
		public List<LegBackMiddleL23> leg_back_middle_l { get; set; }
	}

	public class LegBackMiddleR23
	{
		public LegBackMiddleR23()
		{
		}
		public int time { get; set; }
		public string curve { get; set; }
	}

	public class LegBackMiddleR22
	{
		public LegBackMiddleR22()
		{
		}
		public List<LegBackMiddleR23> leg_back_middle_r { get; set; }
	}

	/// <summary>
	/// Unlike the other entries here, this one pairs a double time with optional data: offset and
	/// vertices may each be absent.
	/// </summary>
	public class Tail41
	{
		public Tail41()
		{
		}
		public double time { get; set; }
		/// <summary>
		/// Is nullable, so null (never set) is distinct from an explicit 0.
		/// </summary>
		public int? offset { get; set; }
		/// <summary>
		/// Each element is nullable as well as the list itself. For example, a list of 1.5, null
		/// and 2 has a Count of 3, with the middle entry holding no number.
		/// </summary>
		public List<double?> vertices { get; set; }
	}

	/// <summary>
	/// Shares the name stem of Tail39, Tail211, Tail310, Tail48 and Tail49 but holds Tail41 entries
	/// with offset and vertices rather than transforms or colors.
	/// </summary>
	public class Tail40
	{
		public Tail40()
		{
		}
		public List<Tail41> tail { get; set; }
	}

	/// <summary>
	/// Groups the per-part lists used inside the deform section. Each property is a wrapper object
	/// whose single list carries the entries.
	/// </summary>
	public class Default8
	{
		public Default8()
		{
		}
		public Body22 body { get; set; }
		public HeadArmor22 head_armor { get; set; }
		public LegBackMiddleL22 leg_back_middle_l { get; set; }
		public LegBackMiddleR22 leg_back_middle_r { get; set; }
		public Tail40 tail { get; set; }
	}

	public class Deform7
	{
		public Deform7()
		{
		}
		/// <summary>
		/// The @ prefix lets the C# keyword default serve as the property name, so the member's
		/// name is default without the @.
		/// </summary>
		public Default8 @default { get; set; }
	}

	/// <summary>
	/// Top of the tree: slots, bones, ik and deform are independent sections, and any of them stays
	/// null unless assigned.
	/// </summary>
	public class Idle
	{
		public Idle()
		{
		}
		public Slots7 slots { get; set; }
		public Bones7 bones { get; set; }
		public Ik8 ik { get; set; }
		public Deform7 deform { get; set; }
	}

	/// <summary>
	/// Keeps color as a string. Nothing here parses or checks it, so its format is whatever the
	/// caller stores.
	/// </summary>
	public class Color142
	{
		public Color142()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	/// <summary>
	/// Holds a time and a name only, with no curve. A null name is allowed by the type.
	/// </summary>
	public class Attachment141
	{
		public Attachment141()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	/// <summary>
	/// Pairs a color list with an attachment list for one named part. This pair pattern repeats
	/// through the rest of the file with a new class for every part.
	/// </summary>
	public class ArmorBackLegL10
	{
		public ArmorBackLegL10()
		{
		}
		public List<Color142> color { get; set; }
		public List<Attachment141> attachment { get; set; }
	}

	public class Color143
	{
		public Color143()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment142
	{
		public Attachment142()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	/// <summary>
	/// This is a different type from Body22 and Body23 in the deform section. Although the names
	/// share a stem, this one holds color and attachment lists.
	/// </summary>
	public class Body24
	{
		public Body24()
		{
		}
		public List<Color143> color { get; set; }
		public List<Attachment142> attachment { get; set; }
	}

	public class Color144
	{
		public Color144()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment143
	{
		public Attachment143()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	public class Canine10
	{
		public Canine10()
		{
		}
		public List<Color144> color { get; set; }
		public List<Attachment143> attachment { get; set; }
	}

	public class Color145
	{
		public Color145()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment144
	{
		public Attachment144()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	/// <summary>
	/// Holds color and attachment lists, unlike Ear16, which Bones7 uses for ear and which holds
	/// rotate, translate and scale lists.
	/// </summary>
	public class Ear17
	{
		public Ear17()
		{
		}
		public List<Color145> color { get; set; }
		public List<Attachment144> attachment { get; set; }
	}

	public class Color146
	{
		public Color146()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment145
	{
		public Attachment145()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	public class HeadArmor24
	{
		public HeadArmor24()
		{
		}
		public List<Color146> color { get; set; }
		public List<Attachment145> attachment { get; set; }
	}

	public class Color147
	{
		public Color147()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment146
	{
		public Attachment146()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	/// <summary>
	/// Has the same color and attachment layout as the other slot parts. Its element types Color147
	/// and Attachment146 are not interchangeable with the neighbouring Color and Attachment
	/// classes.
	/// </summary>
	public class Jaw17
	{
		public Jaw17()
		{
		}
		public List<Color147> color { get; set; }
		public List<Attachment146> attachment { get; set; }
	}

	public class Color148
	{
		public Color148()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment147
	{
		public Attachment147()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	public class LegBackLowerL17
	{
		public LegBackLowerL17()
		{
		}
		public List<Color148> color { get; set; }
		public List<Attachment147> attachment { get; set; }
	}

	public class Color149
	{
		public Color149()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment148
	{
		public Attachment148()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	/// <summary>
	/// This is the third distinct class for a leg_back_lower_r part, after LegBackLowerR22 with
	/// transforms and LegBackLowerR23 with bendPositive entries.
	/// </summary>
	public class LegBackLowerR24
	{
		public LegBackLowerR24()
		{
		}
		public List<Color149> color { get; set; }
		public List<Attachment148> attachment { get; set; }
	}

	public class Color150
	{
		public Color150()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment149
	{
		public Attachment149()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	/// <summary>
	/// Holds colors and attachments, whereas LegBackMiddleL22 in the deform section wraps a list of
	/// time and curve entries.
	/// </summary>
	public class LegBackMiddleL24
	{
		public LegBackMiddleL24()
		{
		}
		public List<Color150> color { get; set; }
		public List<Attachment149> attachment { get; set; }
	}

	public class Color151
	{
		public Color151()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment150
	{
		public Attachment150()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	public class LegBackMiddleR24
	{
		public LegBackMiddleR24()
		{
		}
		public List<Color151> color { get; set; }
		public List<Attachment150> attachment { get; set; }
	}

	public class Color152
	{
		public Color152()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment151
	{
		public Attachment151()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	public class LegBackUpperR17
	{
		public LegBackUpperR17()
		{
		}
		public List<Color152> color { get; set; }
		public List<Attachment151> attachment { get; set; }
	}

	public class Color153
	{
		public Color153()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment152
	{
		public Attachment152()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	/// <summary>
	/// This is a color and attachment part. It is separate from LegFrontLowerL23, whose entries
	/// carry bendPositive.
	/// </summary>
	public class LegFrontLowerL24
	{
		public LegFrontLowerL24()
		{
		}
		public List<Color153> color { get; set; }
		public List<Attachment152> attachment { get; set; }
	}

	public class Color154
	{
		public Color154()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment153
	{
		public Attachment153()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	public class LegFrontLowerR24
	{
		public LegFrontLowerR24()
		{
		}
		public List<Color154> color { get; set; }
		public List<Attachment153> attachment { get; set; }
	}

	public class Color155
	{
		public Color155()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment154
	{
		public Attachment154()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	public class LegFrontMiddleL17
	{
		public LegFrontMiddleL17()
		{
		}
		public List<Color155> color { get; set; }
		public List<Attachment154> attachment { get; set; }
	}

	public class Color156
	{
		public Color156()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment155
	{
		public Attachment155()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	/// <summary>
	/// Follows the same two-list layout. Either list may be null and is never created here.
	/// </summary>
	public class LegFrontMiddleR17
	{
		public LegFrontMiddleR17()
		{
		}
		public List<Color156> color { get; set; }
		public List<Attachment155> attachment { get; set; }
	}

	public class Color157
	{
		public Color157()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment156
	{
		public Attachment156()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	public class LegFrontUpperL17
	{
		public LegFrontUpperL17()
		{
		}
		public List<Color157> color { get; set; }
		public List<Attachment156> attachment { get; set; }
	}

	public class Color158
	{
		public Color158()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment157
	{
		public Attachment157()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	public class LegFrontUpperR17
	{
		public LegFrontUpperR17()
		{
		}
		public List<Color158> color { get; set; }
		public List<Attachment157> attachment { get; set; }
	}

	public class Color159
	{
		public Color159()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment158
	{
		public Attachment158()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	/// <summary>
	/// Holds the color and attachment lists for the neck part.
	/// </summary>
	public class Neck10
	{
		public Neck10()
		{
		}
		public List<Color159> color { get; set; }
		public List<Attachment158> attachment { get; set; }
	}

	public class Color160
	{
		public Color160()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment159
	{
		public Attachment159()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	/// <summary>
	/// Same two-list layout. Its Color160 entries keep the time as int, so fractional times cannot
	/// be stored.
	/// </summary>
	public class RankCShadow10
	{
		public RankCShadow10()
		{
		}
		public List<Color160> color { get; set; }
		public List<Attachment159> attachment { get; set; }
	}

	public class Color161
	{
		public Color161()
		{
		}
		public int time { get; set; }
		public string color { get; set; }
		public string curve { get; set; }
	}

	public class Attachment160
	{
		public Attachment160()
		{
		}
		public int time { get; set; }
		public string name { get; set; }
	}

	/// <summary>
	/// Despite the Tail name stem, it holds color and attachment lists rather than the transform
	/// lists of Tail39 through Tail48 or the vertex entries of Tail40.
	/// </summary>
	public class Tail49
	{
		public Tail49()
		{
		}
		public List<Color161> color { get; set; }
		public List<Attachment160> attachment { get; set; }
	}

}
