using UnityEngine;
/// <summary>
/// This represents the request data that will be used for upgrading the skills.
/// </summary>
public class SkillUpRequestModel
{
    [SerializeField]
    private int m;
    public int MonsterBoxId
    {
        
        get
        {
            return m;
        }
        set
        {
            m = value;
        }
    }

    [SerializeField]
    private int s;
    
    public int SkillIndex
    {
        get { return s; }
        set
        {
            s = value;
        }
    }
}
