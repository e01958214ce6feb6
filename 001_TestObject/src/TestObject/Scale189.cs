/*
 * Integer time, x and y plus a curve string; 1.5 would not fit.
 */
namespace TestObject
{
    public class Scale189
    {
        public Scale189() {}
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }
}
