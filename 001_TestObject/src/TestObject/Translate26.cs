/*
 * Timed translation with a double x, an int y, and no curve field.
 */
namespace TestObject
{
    public class Translate26
    {
        public double time { get; set; }
        public double x { get; set; }
        public int y { get; set; }
    }
}
