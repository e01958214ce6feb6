/*
 * Holds an integer time with a name; fractional times cannot be stored.
 */
namespace TestObject
{
    public class Attachment128
    {
        public Attachment128() {}
        public int time { get; set; }
        public string name { get; set; }
    }
}
