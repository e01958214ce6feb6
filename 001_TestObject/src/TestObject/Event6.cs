/*
 * Holds a fractional time and a name string for one event.
 */
namespace TestObject
{
    public class Event6
    {
        public Event6() {}
        public double time { get; set; }
        public string name { get; set; }
    }
}
