/*
 * Wraps one list of head_armor entries with offsets and vertex values.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class HeadArmor19
    {
        public HeadArmor19() {}
        public List<HeadArmor20> head_armor { get; set; }
    }
}
