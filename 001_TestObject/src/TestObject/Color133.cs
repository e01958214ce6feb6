/*
 * Plain holder of an integer time with color and curve strings.
 */
namespace TestObject
{
    public class Color133
    {
        public Color133() {}
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }
}
