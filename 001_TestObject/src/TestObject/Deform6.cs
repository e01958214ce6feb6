/*
 * The @ prefix lets the keyword default serve as the property name.
 */
namespace TestObject
{
    public class Deform6
    {
        public Deform6() {}
        public Default7 @default { get; set; }
    }
}
