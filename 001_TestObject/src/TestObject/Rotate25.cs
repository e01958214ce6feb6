/*
 * Timed rotation with a double angle and no curve field.
 */
namespace TestObject
{
    public class Rotate25
    {
        public double time { get; set; }
        public double angle { get; set; }
    }
}
