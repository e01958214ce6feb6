/*
 * Fractional time with a whole-number angle and a curve string.
 */
namespace TestObject
{
    public class Rotate182
    {
        public Rotate182() {}
        public double time { get; set; }
        public int angle { get; set; }
        public string curve { get; set; }
    }
}
