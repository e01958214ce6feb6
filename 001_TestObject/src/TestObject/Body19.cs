/*
 * Wraps one list of body entries, each a fractional time and curve.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class Body19
    {
        public Body19() {}
        public List<Body20> body { get; set; }
    }
}
