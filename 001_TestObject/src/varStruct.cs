using System;

/// <summary>
/// One row of the Monsters file as the JSONinitializer tool reads it; the keys are the same as
/// MonsterModel's.
/// </summary>
[Serializable]
public class varStruct
{
    public string i;        //Monster id
    public string n;        //Name
    public int e;           //Element id
    public int h;           //HP
    public int a;           //Attack
    public int g;           //Defense
    public int s;           //Speed
    public int t;           //Hit
    public int c;           //Critical
    public int d;           //Dodge
    public string r;        //Prefab resource name
    public string l;        //Icon name
    public int RoleId;
    public string EvolutionJSON;
}
