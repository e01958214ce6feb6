/*
 * Loads monster records from a JSON text asset under Resources into a varSingle, copies each
 * record's fields into parallel per-field arrays, and pushes every record into
 * TempVariable.instance one field at a time. Position iz in every array, in ListData and in
 * dataS.l refers to the same record, so these must share a length before ApplyToCore runs. Start
 * runs the LoadData coroutine, which loads, fills the arrays, clears TempVariable, pushes the
 * records, then empties its own state and disables the component. LoadAllDump runs a second
 * sequence that reloads into the arrays and ListData and hands ListData to dataS before pushing.
 * master points at the last instance whose Start ran.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

public class JSONinitializer : MonoBehaviour
{
    [SerializeField]
    private varSingle dataS;
    public Forbid dataW;
    public static JSONinitializer master;
    public string[] word;

    /// <summary>
    /// Used only as the loop bound in Normalizer; ApplyIndex and ResizeIndex take a parameter of
    /// the same name that hides this field.
    /// </summary>
    [HideInInspector]
    [SerializeField]
    public int index;
    [HideInInspector]
    [SerializeField]
    private string[] MonsterId;
    string[] MonsterName;
    [HideInInspector]
    [SerializeField]
    int[] MonsterGrade;
    [HideInInspector]
    [SerializeField]
    int[] ElementId;
    [HideInInspector]
    [SerializeField]
    int[] Hit;
    [HideInInspector]
    [SerializeField]
    int[] HP;
    [HideInInspector]
    [SerializeField]
    int[] Attack;
    [HideInInspector]
    [SerializeField]
    int[] Defense;
    [HideInInspector]
    [SerializeField]
    int[] Speed;
    [HideInInspector]
    [SerializeField]
    int[] Critical;
    [HideInInspector]
    [SerializeField]
    int[] Dodge;
    [HideInInspector]
    [SerializeField]
    string[] EvolutionJSON;
    [SerializeField]
    public string[] ResourceName;
    [HideInInspector]
    [SerializeField]
    int[] RoleId;
    [HideInInspector]
    [SerializeField]
    string[] IconName;
    [HideInInspector]
    [SerializeField]
    varStruct[] ListData;

    [SerializeField]
    public string LoadOrSaveNormalPath = "Resources/Monsters.txt";
    [SerializeField]
    public string BackupOrRestorePath = ("Temporary/DATA/Backup/Monsters.txt");

    void Start()
    {
        master = this;
        StartCoroutine(LoadData());
    }
    /// <summary>
    /// Replaces dataS with a new varSingle and every array except RoleId with an empty one. RoleId,
    /// index and word keep their contents.
    /// </summary>
    void CleanVarChar()
    {
        dataS = new varSingle();
        ListData = new varStruct[0];
          MonsterId = new string[0];
        MonsterGrade = new int[0];
          ElementId = new int[0];
        MonsterName = new string[0];
        Hit = new int[0];
        HP = new int[0];
        Attack = new int[0];
        Defense = new int[0];
        Speed = new int[0];
        Critical = new int[0];
        Dodge = new int[0];
        EvolutionJSON = new string[0];
        ResourceName = new string[0];
        IconName = new string[0];
    }
    public void Setter()
    {
        dataS.GetVariable(ListData);
    }
    /// <summary>
    /// ResizeIndex keeps existing values, so MonsterGrade entries survive. Every other array is
    /// overwritten for positions 0 to dataS.l.Length - 1.
    /// </summary>
    public void ReadOnIndex()
    {
        int leng = dataS.l.Length;
        ResizeIndex(leng);
        for (int iz = 0; iz < leng; iz++)
        {
            MonsterId[iz] = dataS.l[iz].i;
            Hit[iz] = dataS.l[iz].t;
            HP[iz] = dataS.l[iz].h;
            Attack[iz] = dataS.l[iz].a;
            Defense[iz] = dataS.l[iz].g;
            Speed[iz] = dataS.l[iz].s;
            Critical[iz] = dataS.l[iz].c;
            Dodge[iz] = dataS.l[iz].d;
            EvolutionJSON[iz] = dataS.l[iz].EvolutionJSON;
            ResourceName[iz] = dataS.l[iz].r;
            RoleId[iz] = dataS.l[iz].RoleId;
            ElementId[iz] = dataS.l[iz].e;
            MonsterName[iz] = dataS.l[iz].n;
            IconName[iz] = dataS.l[iz].l;
        }
    }
    /// <summary>
    /// Clears the first index entries, so each array must hold at least index elements or an
    /// IndexOutOfRangeException is thrown. RoleId is left as it is.
    /// </summary>
    public void Normalizer()
    {
        for (int iz = 0; iz < index; iz++)
        {
            MonsterId[iz] = (string.Empty);
            MonsterGrade[iz] = (0);
            ElementId[iz] = (0);
            MonsterName[iz] = (string.Empty);
            Hit[iz] = (0);
            HP[iz] = (0);
            Attack[iz] = (0);
            Defense[iz] = (0);
            Speed[iz] = (0);
            Critical[iz] = (0);
            Dodge[iz] = (0);
            EvolutionJSON[iz] = (string.Empty);
            ResourceName[iz] = (string.Empty);
            IconName[iz] = (string.Empty);
        }

    }
    /// <summary>
    /// Allocates fresh arrays, which discards all earlier values, so every int entry becomes 0 and
    /// every string entry becomes null. ListData is not touched.
    /// </summary>
    public void ApplyIndex(int index)
    {
        MonsterId = new string[index];
        MonsterGrade = new int[index];
        ElementId = new int[index];
        MonsterName = new string[index];
        Hit = new int[index];
        HP = new int[index];
        Attack = new int[index];
        Defense = new int[index];
        Speed = new int[index];
        Critical = new int[index];
        Dodge = new int[index];
        EvolutionJSON = new string[index];
        ResourceName = new string[index];
        RoleId = new int[index];
        IconName = new string[index];
    }
    /// <summary>
    /// Array.Resize keeps the first min(old, new) elements. For example, growing from 3 to 5 keeps
    /// entries 0 to 2 and adds two default entries.
    /// </summary>
    public void ResizeIndex(int index)
    {
        Array.Resize(ref MonsterId, index);
        Array.Resize(ref MonsterGrade, index);
        Array.Resize(ref ElementId, index);
        Array.Resize(ref MonsterName, index);
        Array.Resize(ref Hit, index);
        Array.Resize(ref HP, index);
        Array.Resize(ref Attack, index);
        Array.Resize(ref Defense, index);
        Array.Resize(ref Speed, index);
        Array.Resize(ref Critical, index);
        Array.Resize(ref Dodge, index);
        Array.Resize(ref EvolutionJSON, index);
        Array.Resize(ref ResourceName, index);
        Array.Resize(ref RoleId, index);
        Array.Resize(ref IconName, index);
    }
    public void LoadGameData()
    {
        int len = 0;

        // Resources.Load returns null when the asset is missing, and loader.text would then throw.
        TextAsset loader = Resources.Load<TextAsset>(DataLoader.JSON_FOLDER + "/Monsters");
        varSingle data = (varSingle)JsonUtility.FromJson(loader.text, typeof(varSingle));
        dataS = data;
        len = data.l.Length;
        Array.Resize(ref ListData, len);
        ApplyIndex(len);
        // ApplyIndex has already set every array to len, so this call changes no lengths.
        ResizeIndex(len);
        for (int iz = 0; iz < len; iz++)
        {
            ListData[iz] = data.l[iz];
            Critical[iz] = data.l[iz].c;
            Defense[iz] = data.l[iz].g;
            Dodge[iz] = data.l[iz].d;
            EvolutionJSON[iz] = data.l[iz].EvolutionJSON;
            Hit[iz] = data.l[iz].t;
            HP[iz] = data.l[iz].h;
            Speed[iz] = data.l[iz].s;
            ElementId[iz] = data.l[iz].e;
            MonsterId[iz] = data.l[iz].i;
            MonsterName[iz] = data.l[iz].n;
            Attack[iz] = data.l[iz].a;
            ResourceName[iz] = data.l[iz].r;
            RoleId[iz] = data.l[iz].RoleId;
            IconName[iz] = data.l[iz].l;
        }
    }
    /// <summary>
    /// Rebuilds word with one entry per element of dataS-like Forbid.l, taking each element's w
    /// field in order; Array.Resize also works if word starts as null.
    /// </summary>
    public void LoadForbidWord()
    {
        int len = 0;

        TextAsset loader = Resources.Load<TextAsset>(DataLoader.JSON_FOLDER + "/forbid_name");
        Forbid data = (Forbid)JsonUtility.FromJson(loader.text, typeof(Forbid));
        dataW = data;
        len = data.l.Length;
        Array.Resize(ref word, len);
        for (int iz = 0; iz < len; iz++)
        {
            word[iz] = data.l[iz].w;
        }
    }
    /// <summary>
    /// Unlike LoadGameData, this leaves dataS and ElementId untouched.
    /// </summary>
    public void LoadGameDataTemp()
    {
        int len = 0;

        TextAsset loader = Resources.Load<TextAsset>(DataLoader.JSON_FOLDER + "/Monsters");
        varSingle data = (varSingle)JsonUtility.FromJson(loader.text, typeof(varSingle));
        len = data.l.Length;
        ApplyIndex(len);
        Array.Resize(ref ListData, len);
        for (int iz = 0; iz < len; iz++)
        {
            ListData[iz] = data.l[iz];
            Critical[iz] = data.l[iz].c;
            Defense[iz] = data.l[iz].g;
            Dodge[iz] = data.l[iz].d;
            EvolutionJSON[iz] = data.l[iz].EvolutionJSON;
            Hit[iz] = data.l[iz].t;
            HP[iz] = data.l[iz].h;
            Speed[iz] = data.l[iz].s;
            MonsterId[iz] = data.l[iz].i;
            MonsterName[iz] = data.l[iz].n;
            Attack[iz] = data.l[iz].a;
            ResourceName[iz] = data.l[iz].r;
            RoleId[iz] = data.l[iz].RoleId;
            IconName[iz] = data.l[iz].l;
        }
    }
    /// <summary>
    /// Writes dataS as indented JSON to Application.dataPath combined with BackupOrRestorePath. The
    /// directory check uses a fixed folder rather than the folder inside BackupOrRestorePath.
    /// </summary>
    public void NewDataTemp()
    {
        string createJSON = JsonUtility.ToJson(dataS, true);
        string ouput = Path.Combine(Application.dataPath, BackupOrRestorePath);
        if (Directory.Exists(Path.Combine(Application.dataPath, "Temporary/DATA/Backup")))
        {
            File.WriteAllText(ouput, createJSON);
        }
        else
        {
            // When the folder is missing, this call only creates it along with an empty file, so a
            // second call is needed to write the JSON.
            Directory.CreateDirectory(Path.Combine(Application.dataPath, "Temporary/DATA/Backup"));
            File.Create(ouput).Dispose();
        }
    }
    /// <summary>
    /// The loop bound comes from ListData, but values are also read from dataS.l and from the
    /// per-field arrays at the same index, so each of those must hold at least ListData.Length
    /// items.
    /// </summary>
    public void ApplyToCore()
    {
        for (int iz = 0, maxX = ListData.Length; iz < maxX; iz++)
        {
            TempVariable.instance.GetMonsterID(MonsterId[iz]);
            TempVariable.instance.GetMonsterName(MonsterName[iz]);
            // No loader in this class assigns MonsterGrade, so after ApplyIndex every value passed
            // here is 0.
            TempVariable.instance.GetGrade(MonsterGrade[iz]);

            TempVariable.instance.GetHealth(ListData[iz].h);
            TempVariable.instance.GetHit(dataS.l[iz].t);
            TempVariable.instance.GetSpeed(dataS.l[iz].s);
            TempVariable.instance.GetCritical(dataS.l[iz].c);
            TempVariable.instance.GetDodge(dataS.l[iz].d);
            TempVariable.instance.GetEvolve(dataS.l[iz].EvolutionJSON);
            TempVariable.instance.GetDefense(Defense[iz]);
            TempVariable.instance.GetResource(dataS.l[iz].r);
            TempVariable.instance.GetElement(dataS.l[iz].e);
            TempVariable.instance.GetAttack(dataS.l[iz].a);
            TempVariable.instance.GetRoleID(dataS.l[iz].RoleId);
            TempVariable.instance.GetIcon(dataS.l[iz].l);
        }
    }
    public void ClearCore()
    {
        TempVariable.instance.Clear();
    }
    /// <summary>
    /// The order matters. TempVariable is emptied first, so records are not added on top of old
    /// ones, and Setter runs before ApplyToCore reads dataS.l.
    /// </summary>
    public void LoadAllDump()
    {
        ClearCore();
        LoadGameDataTemp();
        Setter();
        ApplyToCore();
    }
    /// <summary>
    /// Replace removes every occurrence of ".prefab", so "Slime.prefab" becomes "Slime". A null
    /// entry throws.
    /// </summary>
    public void CheckPrefabName()
    {
        string[] temp = new string[ResourceName.Length];
        Array.Resize(ref temp, ResourceName.Length);
        for (int iz = 0; iz < ResourceName.Length; iz++)
        {
            temp[iz] = ResourceName[iz].Replace(".prefab", string.Empty);
            ResourceName[iz] = temp[iz];
        }
    }
    /// <summary>
    /// Each WaitForFixedUpdate holds the next step until after the next physics step, which spreads
    /// the work over several frames.
    /// </summary>
    IEnumerator LoadData()
    {
        LoadGameData();
        yield return new WaitForFixedUpdate();
        // Reallocating here zeroes the arrays that LoadGameData just filled, and ReadOnIndex then
        // refills them from dataS.l.
        ApplyIndex(dataS.l.Length);
        yield return new WaitForFixedUpdate();
        ReadOnIndex();
        yield return new WaitForFixedUpdate();
        ClearCore();
        yield return new WaitForFixedUpdate();
        ApplyToCore();
        yield return new WaitForFixedUpdate();
        // After this point the arrays and dataS are empty, so ApplyToCore or CheckPrefabName would
        // see no records until something reloads them.
        CleanVarChar();
        this.enabled = false;
    }
}
