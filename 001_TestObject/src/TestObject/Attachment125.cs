/*
 * Plain holder of an integer time and an attachment name string.
 */
namespace TestObject
{
    public class Attachment125
    {
        public Attachment125() {}
        public int time { get; set; }
        public string name { get; set; }
    }
}
