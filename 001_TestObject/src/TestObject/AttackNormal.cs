/*
 * Root of one animation: slot, bone, ik and deform groups, plus a list of timed named events.
 */
using System.Collections.Generic;

namespace TestObject
{
    public class AttackNormal
    {
        public Slots slots { get; set; }
        public Bones bones { get; set; }
        public Ik2 ik { get; set; }
        public Deform deform { get; set; }
        public List<Event> events { get; set; }
    }
}
