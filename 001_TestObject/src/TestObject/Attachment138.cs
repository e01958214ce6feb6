/*
 * Holds an integer time and a name string for one attachment entry.
 */
namespace TestObject
{
    public class Attachment138
    {
        public Attachment138() {}
        public int time { get; set; }
        public string name { get; set; }
    }
}
