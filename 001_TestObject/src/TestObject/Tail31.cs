/*
 * Holds a fractional time and a curve string for one tail entry.
 */
namespace TestObject
{
    public class Tail31
    {
        public Tail31() {}
        public double time { get; set; }
        public string curve { get; set; }
    }
}
