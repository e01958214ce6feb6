/*
 * Timed translation with int x and y and a curve string.
 */
namespace TestObject
{
    public class Translate21
    {
        public double time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }
}
