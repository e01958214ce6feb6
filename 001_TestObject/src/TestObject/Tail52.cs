/*
 * A keyframe with only an integer time and a string curve.
 */
namespace TestObject
{
    public class Tail52
    {
        public int time { get; set; }
        public string curve { get; set; }
    }
}
