namespace TestObject
{
    /// <summary>
    /// Root of the idle_critical animation: slot, bone, IK and deform timelines; a section the
    /// data leaves out stays null. It has no events list.
    /// </summary>
    public class IdleCritical
    {
        public Slots8 slots { get; set; }
        public Bones8 bones { get; set; }
        public Ik9 ik { get; set; }
        /// <summary>
        /// Typed Deform9 (idle_critical_2's deform map): this animation's own deform map is not in
        /// the folder, and Deform9 holds the same time/curve keys for the same slots.
        /// </summary>
        public Deform9 deform { get; set; }
    }
}
