/*
 * Wraps one list of tail entries, each a fractional time and curve.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class Tail30
    {
        public Tail30() {}
        public List<Tail31> tail { get; set; }
    }
}
