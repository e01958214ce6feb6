/*
 * Top-level object grouping slots, bones, ik and deform sections together with a list of events,
 * each a fractional time and a name.
 */
using System.Collections.Generic;
namespace TestObject
{
    public class HurtCritical
    {
        public HurtCritical() {}
        public Slots6 slots { get; set; }
        public Bones6 bones { get; set; }
        public Ik7 ik { get; set; }
        public Deform6 deform { get; set; }
        public List<Event6> events { get; set; }
    }
}
