/*
 * Timed color entry: double time, color string and curve string.
 */
namespace TestObject
{
    public class Color21
    {
        public double time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }
}
