/*
 * Timed attachment entry for Tail7, holding a double time and a name.
 */
namespace TestObject
{
    public class Attachment40
    {
        public double time { get; set; }
        public string name { get; set; }
    }
}
