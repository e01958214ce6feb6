/// <summary>
/// Analytics payload of a skill upgrade: the skill's name and its new level.
/// </summary>
[System.Serializable]
public class UIDSkillUpgrade
{
    public string skillName;
    public int skillLevel;
}
