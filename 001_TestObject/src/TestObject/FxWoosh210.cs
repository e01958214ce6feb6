/*
 * Slot data with only a twoColor list of TwoColor entries.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class FxWoosh210
    {
        public List<TwoColor> twoColor { get; set; }
    }
}
