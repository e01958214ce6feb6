/*
 * Holds a fractional time and a curve string for one body entry.
 */
namespace TestObject
{
    public class Body20
    {
        public Body20() {}
        public double time { get; set; }
        public string curve { get; set; }
    }
}
