/*
 * Holds an integer time and a name string for one attachment entry.
 */
namespace TestObject
{
    public class Attachment122
    {
        public Attachment122() {}
        public int time { get; set; }
        public string name { get; set; }
    }
}
