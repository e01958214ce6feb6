/*
 * Integer time and angle with a curve string; fractions cannot be stored.
 */
namespace TestObject
{
    public class Rotate191
    {
        public Rotate191() {}
        public int time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }
}
