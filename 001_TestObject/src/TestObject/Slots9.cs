namespace TestObject
{
    /// <summary>
    /// Slot timelines of idle_critical_2: the same slots, colour and attachment lists as Slots8
    /// (idle_critical), keyed by the data's snake_case slot names; a slot with no keys stays null.
    /// </summary>
    public class Slots9 : Slots8
    {
    }
}
