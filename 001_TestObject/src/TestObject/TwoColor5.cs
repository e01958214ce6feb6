/*
 * Timed light and dark color strings, with no curve field at all.
 */
namespace TestObject
{
    public class TwoColor5
    {
        public double time { get; set; }
        public string light { get; set; }
        public string dark { get; set; }
    }
}
