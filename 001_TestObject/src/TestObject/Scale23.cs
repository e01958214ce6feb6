/*
 * Timed scale entry with int x and y and a curve string.
 */
namespace TestObject
{
    public class Scale23
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }
}
