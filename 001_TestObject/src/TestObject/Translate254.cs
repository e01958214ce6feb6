namespace TestObject
{
    /// <summary>
    /// Translate key of leg_back_middle_1_l in idle_critical_2; x and y are int, like the
    /// neighbouring translate keys.
    /// </summary>
    public class Translate254
    {
        public int time { get; set; }
        public int x { get; set; }
        public int y { get; set; }
        public string curve { get; set; }
    }
}
