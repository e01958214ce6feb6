/*
 * Timed translation with double x and y and a curve string.
 */
namespace TestObject
{
    public class Translate25
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
        public string curve { get; set; }
    }
}
