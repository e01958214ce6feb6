/*
 * Plain holder of an integer time with color and curve strings.
 */
namespace TestObject
{
    public class Color125
    {
        public Color125() {}
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }
}
