/*
 * Plain holder of an integer time and an attachment name string.
 */
namespace TestObject
{
    public class Attachment123
    {
        public Attachment123() {}
        public int time { get; set; }
        public string name { get; set; }
    }
}
