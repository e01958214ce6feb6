namespace TestObject
{
    /// <summary>
    /// Rotate keyframe with a whole-number time, a fractional angle and no curve.
    /// </summary>
    public class Rotate187
    {
        public Rotate187() {}
        public int time { get; set; }
        public double angle { get; set; }
    }
}
