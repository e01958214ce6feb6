using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Static data row of one monster species. The one-letter keys are the ones the JSONinitializer
/// tool reads from the same Monsters file (varStruct); k, p and m are read only here.
/// EvolutionJSON and m hold JSON text that DeserializeEvoltutions and DeserializeAnimationData
/// parse once the list is loaded.
/// </summary>
[Serializable]
public class MonsterModel : WithId
{
    [SerializeField]
    private string i;       //Monster id, e.g. "M00001"
    [SerializeField]
    private string n;       //Name
    [SerializeField]
    private int k;          //Grade (1 to 3)
    [SerializeField]
    private int e;          //Element id
    [SerializeField]
    private int h;          //HP
    [SerializeField]
    private int a;          //Attack
    [SerializeField]
    private int g;          //Defense
    [SerializeField]
    private int s;          //Speed
    [SerializeField]
    private int t;          //Hit
    [SerializeField]
    private int c;          //Critical
    [SerializeField]
    private int d;          //Dodge
    [SerializeField]
    private string r;       //Prefab resource name
    [SerializeField]
    private string l;       //Icon name
    [SerializeField]
    private int p;          //Experience needed to fill the progress bar
    [SerializeField]
    private int RoleId;
    [SerializeField]
    private string EvolutionJSON;
    [SerializeField]
    private string m;       //AnimationModelData as JSON

    [NonSerialized]
    private List<EvolutionModel> evolutions;

    [NonSerialized]
    private string[] evolutionTree;

    [NonSerialized]
    private AnimationModel animation;

    /// <summary>
    /// Form of EvolutionJSON: the next stages with their materials, and the ids of the whole tree
    /// from the last stage down to the first.
    /// </summary>
    [Serializable]
    private class EvolutionData
    {
        public List<EvolutionModel> Evolutions;
        public string[] EvolutionTree;
    }

    public string MonsterId { get { return i; } }

    public string MonsterName { get { return n; } }

    public int MonsterGrade { get { return k; } }

    public int Element { get { return e; } }

    /// <summary>
    /// Resource name of the element, e.g. "EARTH", or two names separated by a space for a hybrid.
    /// </summary>
    public string ElementIcon
    {
        get
        {
            return GameData.Instance.Elements.GetResource(e);
        }
    }

    public int HP { get { return h; } }

    public int Attack { get { return a; } }

    public int Defense { get { return g; } }

    public int Speed { get { return s; } }

    public int Hit { get { return t; } }

    public int Critical { get { return c; } }

    public int Dodge { get { return d; } }

    public string ResourceName { get { return r; } }

    public string IconName { get { return l; } }

    public int ProgressBar { get { return p; } }

    public MonsterRole Role { get { return (MonsterRole)RoleId; } }

    public List<EvolutionModel> Evolutions { get { return evolutions; } }

    public string[] EvolutionTree { get { return evolutionTree; } }

    public AnimationModel animationModel { get { return animation; } }

    public override string GetId()
    {
        return i;
    }

    /// <summary>
    /// An empty EvolutionJSON gives no evolutions and a tree holding only this monster.
    /// </summary>
    public void DeserializeEvoltutions()
    {
        EvolutionData data = null;
        if (!string.IsNullOrEmpty(EvolutionJSON))
        {
            data = JsonUtility.FromJson<EvolutionData>(EvolutionJSON);
        }

        evolutions = data != null && data.Evolutions != null ? data.Evolutions : new List<EvolutionModel>();
        evolutionTree = data != null && data.EvolutionTree != null && data.EvolutionTree.Length > 0 ? data.EvolutionTree : new string[] { i };
    }

    /// <summary>
    /// Builds the runtime animation model; a row without animation data keeps it null.
    /// </summary>
    public void DeserializeAnimationData()
    {
        if (string.IsNullOrEmpty(m))
        {
            animation = null;
            return;
        }
        animation = new AnimationModel(JsonUtility.FromJson<AnimationModelData>(m));
    }
}
