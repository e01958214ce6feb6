/*
 * Holds an integer time with a name; fractional times cannot be stored.
 */
namespace TestObject
{
    public class Attachment121
    {
        public Attachment121() {}
        public int time { get; set; }
        public string name { get; set; }
    }
}
