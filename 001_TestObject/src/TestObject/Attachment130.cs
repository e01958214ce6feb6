/*
 * Holds an integer time and a name string for one attachment entry.
 */
namespace TestObject
{
    public class Attachment130
    {
        public Attachment130() {}
        public int time { get; set; }
        public string name { get; set; }
    }
}
