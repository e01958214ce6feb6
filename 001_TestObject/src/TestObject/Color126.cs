/*
 * Holds an integer time plus color and curve strings for one entry.
 */
namespace TestObject
{
    public class Color126
    {
        public Color126() {}
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }
}
