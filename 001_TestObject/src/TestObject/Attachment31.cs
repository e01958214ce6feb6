/*
 * Timed attachment entry for LegBackUpperR5, holding a time and a name.
 */
namespace TestObject
{
    public class Attachment31
    {
        public double time { get; set; }
        public string name { get; set; }
    }
}
