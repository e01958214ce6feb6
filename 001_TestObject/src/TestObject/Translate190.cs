/*
 * Integer time, x and y plus a curve string; fractions cannot be stored.
 */
namespace TestObject
{
    public class Translate190
    {
        public Translate190() {}
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }
}
