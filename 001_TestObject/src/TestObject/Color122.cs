/*
 * Holds an integer time plus color and curve strings for one entry.
 */
namespace TestObject
{
    public class Color122
    {
        public Color122() {}
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }
}
