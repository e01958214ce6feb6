/*
 * Fractional time with whole-number x and y plus a curve string.
 */
namespace TestObject
{
    public class Scale181
    {
        public Scale181() {}
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }
}
