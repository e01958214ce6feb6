/// <summary>
/// Analytics payload of locking a skill: the skill's name and the lock count before locking.
/// </summary>
[System.Serializable]
public class UIDSkillLock
{
    public string skill;
    public int skill_lock;
}
