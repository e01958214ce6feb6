/*
 * Slot data with a twoColor list of TwoColor4 entries, which lack curve.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class FxWoosh52
    {
        public List<TwoColor4> twoColor { get; set; }
    }
}
