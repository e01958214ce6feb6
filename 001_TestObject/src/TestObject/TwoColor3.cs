/*
 * Timed light and dark color strings; curve is typed object, accepting any value.
 */
namespace TestObject
{
    public class TwoColor3
    {
        public double time { get; set; }
        public string light { get; set; }
        public string dark { get; set; }
        public object curve { get; set; }
    }
}
