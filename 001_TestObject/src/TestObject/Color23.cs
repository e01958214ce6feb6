/*
 * Timed color entry used by Canine4: time, color and curve.
 */
namespace TestObject
{
    public class Color23
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }
}
