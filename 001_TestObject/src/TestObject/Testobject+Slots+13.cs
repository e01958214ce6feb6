/*
 * Holds a head_armor list of keyframes, each with only an int time and a string curve.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class HeadArmor26
    {
        public int time { get; set; }
        public string curve { get; set; }
    }

    public class HeadArmor25
    {
        public List<HeadArmor26> head_armor { get; set; }
    }
}
