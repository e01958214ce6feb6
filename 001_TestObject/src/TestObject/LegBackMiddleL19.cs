/*
 * Wraps one list of entries, each a fractional time and curve.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegBackMiddleL19
    {
        public LegBackMiddleL19() {}
        public List<LegBackMiddleL20> leg_back_middle_l { get; set; }
    }
}
