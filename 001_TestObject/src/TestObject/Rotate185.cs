/*
 * Fractional time and angle only, with no curve string.
 */
namespace TestObject
{
    public class Rotate185
    {
        public Rotate185() {}
        public double time { get; set; }
        public double angle { get; set; }
    }
}
