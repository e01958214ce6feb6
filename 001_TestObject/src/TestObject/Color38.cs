/*
 * Timed color entry used by LegFrontUpperR5: time, color and curve.
 */
namespace TestObject
{
    public class Color38
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }
}
