/*
 * Slot data with a twoColor list of TwoColor5 entries, which lack curve.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class FxWoosh62
    {
        public List<TwoColor5> twoColor { get; set; }
    }
}
