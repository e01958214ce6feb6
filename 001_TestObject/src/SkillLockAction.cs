/// <summary>
/// Skill lock toggle, where UNLOCK has the value 0 and LOCK has the value 1.
/// </summary>
public enum SkillLockAction
{
	UNLOCK,
	LOCK
}
