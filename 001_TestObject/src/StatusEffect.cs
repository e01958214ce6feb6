/// <summary>
/// Status effects; TOTAL_DEBUFF is last, so its value 7 counts the entries above, including None.
/// </summary>
public enum StatusEffect
{
    None,
    Stun,
    Freeze,
    Sleep,
    AtkDown,
    DefDown,
    Silence,
    TOTAL_DEBUFF
}
