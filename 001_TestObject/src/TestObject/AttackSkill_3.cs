/*
 * Plain data holders that let one AttackSkill object reach lists of timed entries through
 * container classes. Every class has only an empty public constructor and auto-properties, with no
 * logic that fills, validates or sorts values. Lists and strings therefore start as null and
 * numbers as zero until some caller assigns them. Reading code must null-check each level on the
 * way down, for example from AttackSkill.deform through @default and body to the list of Body8
 * entries.
 */
using System.Collections.Generic;

namespace TestObject
{
    /// <summary>
    /// The four entry types in Ik3's lists declare the same three properties but are separate
    /// classes, so an entry of one type cannot go into another's list without copying its values.
    /// </summary>
    public class FootBackLowerL2
    {
        public FootBackLowerL2()
        {
        }
        public double time { get; set; }
        /// <summary>
        /// A bool property starts as false, so an entry whose value was never assigned reads as
        /// false rather than as absent.
        /// </summary>
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public class LegBackLowerR8
    {
        public LegBackLowerR8()
        {
        }
        public double time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontLowerL8
    {
        public LegFrontLowerL8()
        {
        }
        public double time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    public class LegFrontLowerR8
    {
        public LegFrontLowerR8()
        {
        }
        public double time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }

    /// <summary>
    /// A null list and an empty list are distinct states here, and nothing converts one into the
    /// other.
    /// </summary>
    public class Ik3
    {
        public Ik3()
        {
        }
        public List<FootBackLowerL2> foot_back_lower_l { get; set; }
        public List<LegBackLowerR8> leg_back_lower_r { get; set; }
        public List<LegFrontLowerL8> leg_front_lower_l { get; set; }
        public List<LegFrontLowerR8> leg_front_lower_r { get; set; }
    }

    public class Body8
    {
        public Body8()
        {
        }
        public double time { get; set; }
        public string curve { get; set; }
    }

    public class Body7
    {
        public Body7()
        {
        }
        /// <summary>
        /// Each single-list wrapper such as Body7 adds one more level that reading code has to
        /// null-check.
        /// </summary>
        public List<Body8> body { get; set; }
    }

    public class HeadArmor8
    {
        public HeadArmor8()
        {
        }
        public double time { get; set; }
        public string curve { get; set; }
    }

    public class HeadArmor7
    {
        public HeadArmor7()
        {
        }
        public List<HeadArmor8> head_armor { get; set; }
    }

    public class LegBackMiddleL8
    {
        public LegBackMiddleL8()
        {
        }
        public double time { get; set; }
        public string curve { get; set; }
    }

    public class LegBackMiddleL7
    {
        public LegBackMiddleL7()
        {
        }
        public List<LegBackMiddleL8> leg_back_middle_l { get; set; }
    }

    public class LegBackMiddleR8
    {
        public LegBackMiddleR8()
        {
        }
        public double time { get; set; }
        public string curve { get; set; }
    }

    public class LegBackMiddleR7
    {
        public LegBackMiddleR7()
        {
        }
        public List<LegBackMiddleR8> leg_back_middle_r { get; set; }
    }

    public class Tail10
    {
        public Tail10()
        {
        }
        public double time { get; set; }
        public string curve { get; set; }
    }

    public class Tail9
    {
        public Tail9()
        {
        }
        public List<Tail10> tail { get; set; }
    }

    public class Default3
    {
        public Default3()
        {
        }
        public Body7 body { get; set; }
        public HeadArmor7 head_armor { get; set; }
        public LegBackMiddleL7 leg_back_middle_l { get; set; }
        public LegBackMiddleR7 leg_back_middle_r { get; set; }
        public Tail9 tail { get; set; }
    }

    public class Deform2
    {
        public Deform2()
        {
        }
        public Default3 @default { get; set; }
    }

    public class Event2
    {
        public Event2()
        {
        }
        /// <summary>
        /// Nothing requires a list's entries to be in ascending time order.
        /// </summary>
        public double time { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// Root of the graph in this file; all five properties are null after the empty constructor
    /// runs.
    /// </summary>
    public class AttackSkill
    {
        public AttackSkill()
        {
        }
        public Slots2 slots { get; set; }
        public Bones2 bones { get; set; }
        public Ik3 ik { get; set; }
        public Deform2 deform { get; set; }
        public List<Event2> events { get; set; }
    }
}
