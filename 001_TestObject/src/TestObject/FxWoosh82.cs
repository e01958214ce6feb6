/*
 * Slot data with only a twoColor list of TwoColor7 entries.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class FxWoosh82
    {
        public List<TwoColor7> twoColor { get; set; }
    }
}
