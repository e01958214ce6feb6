/*
 * Holds a fractional time and a curve string for one entry.
 */
namespace TestObject
{
    public class LegBackMiddleR20
    {
        public LegBackMiddleR20() {}
        public double time { get; set; }
        public string curve { get; set; }
    }
}
