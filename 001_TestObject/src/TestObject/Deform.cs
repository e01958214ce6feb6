/*
 * Holds Default2 under @default, since default is a reserved C# keyword.
 */
namespace TestObject
{
    public class Deform
    {
        public Default2 @default { get; set; }
    }
}
