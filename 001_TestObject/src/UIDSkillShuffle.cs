/// <summary>
/// Analytics payload of a skill reshuffle: diamonds and tickets held before it, and the names of up
/// to five resulting skills.
/// </summary>
[System.Serializable]
public class UIDSkillShuffle
{
    public int diamond;
    public int ticket;
    public string skill1;
    public string skill2;
    public string skill3;
    public string skill4;
    public string skill5;
}
