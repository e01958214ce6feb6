/*
 * Timed rotation with a double angle and a curve string.
 */
namespace TestObject
{
    public class Rotate21
    {
        public double time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }
}
