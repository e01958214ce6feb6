/*
 * Timed color entry used by Tail7: time, color and curve.
 */
namespace TestObject
{
    public class Color41
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }
}
