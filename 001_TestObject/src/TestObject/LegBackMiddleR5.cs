/*
 * One timed entry with a double time and a string curve.
 */
namespace TestObject
{
    public class LegBackMiddleR5
    {
        public double time { get; set; }
        public string curve { get; set; }
    }
}
