/*
 * Fractional time and coordinates only, with no curve string.
 */
namespace TestObject
{
    public class Translate185
    {
        public Translate185() {}
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }
}
