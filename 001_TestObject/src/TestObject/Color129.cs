/*
 * Plain holder of an integer time with color and curve strings.
 */
namespace TestObject
{
    public class Color129
    {
        public Color129() {}
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }
}
