/*
 * Slot data with only a twoColor list of TwoColor2 entries.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class FxWoosh32
    {
        public List<TwoColor2> twoColor { get; set; }
    }
}
