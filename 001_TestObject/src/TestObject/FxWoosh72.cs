/*
 * Slot data with only a twoColor list of TwoColor6 entries.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class FxWoosh72
    {
        public List<TwoColor6> twoColor { get; set; }
    }
}
