/*
 * Timed translation with double x and y and no curve field.
 */
namespace TestObject
{
    public class Translate28
    {
        public double time { get; set; }
        public double x { get; set; }
        public double y { get; set; }
    }
}
