/*
 * Holds a fractional time and a curve string for one entry.
 */
namespace TestObject
{
    public class LegBackMiddleL20
    {
        public LegBackMiddleL20() {}
        public double time { get; set; }
        public string curve { get; set; }
    }
}
