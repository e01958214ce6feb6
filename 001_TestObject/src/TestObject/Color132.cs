/*
 * Holds an integer time plus color and curve strings for one entry.
 */
namespace TestObject
{
    public class Color132
    {
        public Color132() {}
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }
}
