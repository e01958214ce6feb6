/*
 * One timed event holding a double time and a name string.
 */
namespace TestObject
{
    public class Event
    {
        public double time { get; set; }
        public string name { get; set; }
    }
}
