/*
 * Holds a fractional time, a curve string and a bendPositive flag that stays false unless set.
 */
namespace TestObject
{
    public class LegFrontLowerL20
    {
        public LegFrontLowerL20() {}
        public double time { get; set; }
        public bool bendPositive { get; set; }
        public string curve { get; set; }
    }
}
