/*
 * Holds a fractional time, a curve string and a bendPositive flag that stays false unless set.
 */
namespace TestObject
{
    public class FootBackLowerL6
    {
        public FootBackLowerL6() {}
        public double time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }
}
