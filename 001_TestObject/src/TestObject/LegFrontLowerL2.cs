namespace TestObject
{
    /// <summary>
    /// Region attachment "leg_front_lower_l" of the leg_front_lower_l slot in the default skin.
    /// </summary>
    public class LegFrontLowerL2
    {
        public double x { get; set; }
        public double y { get; set; }
        public double rotation { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }
}
