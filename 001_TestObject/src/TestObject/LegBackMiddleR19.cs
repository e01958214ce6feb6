/*
 * Wraps one list of entries, each a fractional time and curve.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class LegBackMiddleR19
    {
        public LegBackMiddleR19() {}
        public List<LegBackMiddleR20> leg_back_middle_r { get; set; }
    }
}
