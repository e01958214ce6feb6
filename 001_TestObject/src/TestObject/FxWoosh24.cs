namespace TestObject
{
    /// <summary>
    /// Region attachment "fx_woosh2" of the fx_woosh3 slot in the default skin.
    /// </summary>
    public class FxWoosh24
    {
        public double x { get; set; }
        public double y { get; set; }
        public double rotation { get; set; }
        public int width { get; set; }
        public int height { get; set; }
    }
}
