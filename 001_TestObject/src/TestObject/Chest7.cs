/*
 * Rotate entries carry fractional time and angle without a curve; translate and scale stay
 * integer.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class Chest7
    {
        public Chest7() {}
        public List<Rotate185> rotate { get; set; }
        public List<Translate186> translate { get; set; }
        public List<Scale185> scale { get; set; }
    }
}
