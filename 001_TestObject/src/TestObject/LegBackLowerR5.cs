/*
 * Timed entry with a bendPositive flag and a curve string, listed in Ik2.
 */
namespace TestObject
{
    public class LegBackLowerR5
    {
        public double time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }
}
