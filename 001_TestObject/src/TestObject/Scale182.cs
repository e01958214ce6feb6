/*
 * Fractional time with whole-number x and y plus a curve string.
 */
namespace TestObject
{
    public class Scale182
    {
        public Scale182() {}
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }
}
