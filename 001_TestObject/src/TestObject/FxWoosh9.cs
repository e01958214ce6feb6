/*
 * Slot data holding a plain color list rather than twoColor entries.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class FxWoosh9
    {
        public List<Color25> color { get; set; }
    }
}
