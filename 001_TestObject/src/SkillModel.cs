/*
 * Describes one skill as loaded by the serializer: plain fields for its name, grade, damage and
 * similar data, plus packed strings that are split on demand. Param and Formula split their
 * strings on first read and cache the result. DeserialzieMaterials must run before Materials or
 * SkillLock are used, since both stay null until then. Element name and icon come from the
 * GameData singleton on every read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class SkillModel : WithId
{
    [SerializeField]
    private int w;

    [SerializeField]
    private string i;

    [SerializeField]
    private string n;
    [SerializeField]
    private string d;
    [SerializeField]
    private int g;
    [SerializeField]
    private int e;
    [SerializeField]
    private string r;
    [SerializeField]
    private string m;
    [SerializeField]
    private string l;
    [SerializeField]
    private string y;
    [SerializeField]
    private int q;
    [SerializeField]
    private string t;

    [SerializeField]
    private string p = string.Empty;

    [NonSerialized]
    private string[] param;

    [NonSerialized]
    private string[] formula;

    [NonSerialized]
    private SkillUpMaterial skillLock;

    [NonSerialized]
    public List<SkillUpMaterialList> Materials;

    public string SkillId
    {
        get
        {
            return this.i;
        }
    }

    public string SkillName
    {
        get
        {
            return this.n;
        }
    }

    public string SkillUpgradeInfo
    {
        get
        {
            return this.y;
        }
    }

    public int GradeId
    {
        get
        {
            return this.g;
        }
    }

    public SkillType SkillTypeId
    {
        get
        {
            return (SkillType)this.w;
        }
    }

    public string ElementName
    {
        get
        {
            // Looked up on each read, so the result follows the current contents of GameData.
            return GameData.Instance.Elements.GetName(this.e);
        }
    }

    public string ElementIcon
    {
        get
        {
            return GameData.Instance.Elements.GetResource(this.e);
        }
    }

    public string SkillDescription
    {
        get
        {
            return this.d;
        }
    }

    public string ResourceName { get { return r; } }

    public string[] Param
    {
        get
        {
            if (param == null)
            {
                // The split happens only once; later changes to p do not show through the cached
                // array.
                param = p.Split(',');
            }

            return param;
        }
    }

    public string[] Formula
    {
        get
        {
            if (formula == null)
                formula = t.Split(';');

            return formula;
        }
    }

    public SkillUpMaterial SkillLock
    {
        get
        {
            return skillLock;
        }
    }

    public override string GetId()
    {
        return SkillId;
    }

    /// <summary>
    /// Rebuilds Materials from m, whose levels are separated by ',', with materials inside a level
    /// separated by ';' and each material written as itemId:quantity. For example "A:2;B:1,C:3"
    /// gives two levels, [A×2, B×1] and [C×3]. The lock material is parsed afterward from l.
    /// </summary>
    public void DeserialzieMaterials()
    {
        var spl = m.Split(',');
        int count = spl.Length;

        Materials = new List<SkillUpMaterialList>();

        for (int i = 0; i < count; i++)
        {
            Materials.Add(DeserializeEachSkillLevel(spl[i]));
        }

        DeserializeSkillLockMaterial();
    }

    private void DeserializeSkillLockMaterial()
    {
        //string itemId:quantity
        skillLock = new SkillUpMaterial();
        var spl = l.Split(':');

        skillLock.ItemId = spl[0];
        // A part with no ':' throws IndexOutOfRangeException, and a quantity that is not a number
        // throws from int.Parse.
        skillLock.Quantity = int.Parse(spl[1]);
    }

    private SkillUpMaterialList DeserializeEachSkillLevel(string skillUp)
    {
        SkillUpMaterialList list = new SkillUpMaterialList();
        list.MaterialList = new List<SkillUpMaterial>();

        var spl = skillUp.Split(';');
        int count = spl.Length;

        for (int i = 0; i < count; i++)
        {
            list.MaterialList.Add(DeserializeEachMaterial(spl[i]));
        }

        return list;
    }

    private SkillUpMaterial DeserializeEachMaterial(string mat)
    {
        SkillUpMaterial material = new SkillUpMaterial();

        var spl = mat.Split(':');

        material.ItemId = spl[0];
        // The same failure rules hold as for the lock material: a missing ':' or a non-numeric
        // quantity throws, and the whole materials parse stops.
        material.Quantity = int.Parse(spl[1]);

        return material;
    }

    public int Damage
    {
        get
        {
            return q;
        }
    }
}


[Serializable]
public class SkillUpMaterialList
{
    public List<SkillUpMaterial> MaterialList;
}

[Serializable]
public class SkillUpMaterial
{
    public string ItemId;
    public int Quantity;

    /// <summary>
    /// Fetched from GameData.Instance.Items on every read, not cached.
    /// </summary>
    public ItemModel Model
    {
        get
        {
            return GameData.Instance.Items.Get(ItemId);
        }
    }
}
