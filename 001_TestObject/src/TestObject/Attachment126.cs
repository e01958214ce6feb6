/*
 * Holds an integer time and a name string for one attachment entry.
 */
namespace TestObject
{
    public class Attachment126
    {
        public Attachment126() {}
        public int time { get; set; }
        public string name { get; set; }
    }
}
