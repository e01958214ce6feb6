/*
 * Wraps the head_armor list of timed curve entries under Default2.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class HeadArmor4
    {
        public List<HeadArmor5> head_armor { get; set; }
    }
}
