/*
 * Fractional time and angle only, with no curve string.
 */
namespace TestObject
{
    public class Rotate186
    {
        public Rotate186() {}
        /// <summary>
        /// An integer time with a fractional angle, and no curve string.
        /// </summary>
        public double time { get; set; }
        public double angle { get; set; }
    }
}
