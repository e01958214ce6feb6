/*
 * Plain holder of an integer time and an attachment name string.
 */
namespace TestObject
{
    public class Attachment133
    {
        public Attachment133() {}
        public int time { get; set; }
        public string name { get; set; }
    }
}
