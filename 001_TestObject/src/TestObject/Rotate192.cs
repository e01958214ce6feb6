/*
 * Integer time with a fractional angle and a curve string.
 */
namespace TestObject
{
    public class Rotate192
    {
        public Rotate192() {}
        public int time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }
}
