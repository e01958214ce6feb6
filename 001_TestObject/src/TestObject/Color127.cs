/*
 * Plain holder of an integer time with color and curve strings.
 */
namespace TestObject
{
    public class Color127
    {
        public Color127() {}
        public int time { get; set; }
        public string color { get; set; }
        public string curve { get; set; }
    }
}
