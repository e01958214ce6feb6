/*
 * Slot data with only a twoColor list of TwoColor3 entries.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class FxWoosh42
    {
        public List<TwoColor3> twoColor { get; set; }
    }
}
