namespace TestObject
{
    /// <summary>
    /// Rotate key of leg_back_middle_1_l in idle_critical_2; angle is double, so fractional degrees
    /// are kept.
    /// </summary>
    public class Rotate253
    {
        public int time { get; set; }
        public double angle { get; set; }
        public string curve { get; set; }
    }
}
