/*
 * Timed rotation whose angle is an int, plus a curve string.
 */
namespace TestObject
{
    public class Rotate28
    {
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }
}
