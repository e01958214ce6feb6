using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reads the game's data tables from text resources under JSON_FOLDER ("JSON - " plus the language
/// code). Two file forms exist: a JSON object holding the rows under "List" (read by
/// LoadFromResources, the same form the server sends), and a bare JSON array of rows (read by
/// LoadFromResourcesJSON, whose lists get their id dictionary built at once since ElementList reads
/// map directly). The other lists build theirs at their first lookup by id, after any step that renumbers
/// their ids (SetIndexesAsID).
/// </summary>
public static class DataLoader
{
    public static string JSON_FOLDER = "JSON - EN";

    private const string ITEMS = "Items";
    private const string MONSTERS = "Monsters";
    private const string SHOPS = "Shops";
    private const string SKILLS = "Skills";
    private const string UI_CONTENT = "UIContent";
    // The last shop list the server sent ("K", kept by NetworkRequest).
    private const string SAVED_STORE = "Saved Store";

    /// <summary>
    /// Rows of the Monsters file sit under "l", because the JSONinitializer tool reads the same
    /// file as a varSingle.
    /// </summary>
    [Serializable]
    private class MonsterTable
    {
        public List<MonsterModel> l;
    }

    /// <summary>
    /// Reads a file holding one JSON object, e.g. {"List":[...]}. A missing file throws
    /// NullReferenceException, as Resources.Load gives null.
    /// </summary>
    public static T LoadFromResources<T>(string name)
    {
        return JsonUtility.FromJson<T>(LoadText(name));
    }

    /// <summary>
    /// Reads a file holding a bare JSON array of rows, e.g. [{"i":1},{"i":2}], into a list.
    /// </summary>
    public static TList LoadFromResourcesJSON<TList, TItem>(string name) where TList : WithDictionary<TItem>, new() where TItem : WithId
    {
        TList result = JsonUtility.FromJson<TList>("{\"List\":" + LoadText(name) + "}");
        if (result == null)
        {
            result = new TList();
        }
        result.GenerateDictionary();
        return result;
    }

    public static ItemModelList LoadItems()
    {
        return LoadFromResources<ItemModelList>(ITEMS);
    }

    public static MonsterModelList LoadMonsters()
    {
        MonsterTable table = JsonUtility.FromJson<MonsterTable>(LoadText(MONSTERS));
        MonsterModelList monsters = new MonsterModelList();
        if (table.l != null)
        {
            monsters.List = table.l;
        }
        monsters.GenerateDictionary();
        return monsters;
    }

    /// <summary>
    /// The shop list the server sent last, or the shipped table until there is one.
    /// </summary>
    public static ShopModelList LoadShops()
    {
        string saved = PlayerPrefs.GetString(SAVED_STORE);
        if (saved.Length > 0)
        {
            return JsonUtility.FromJson<ShopModelList>(saved);
        }
        return LoadFromResources<ShopModelList>(SHOPS);
    }

    public static SkillModelList LoadSkills()
    {
        return LoadFromResources<SkillModelList>(SKILLS);
    }

    public static UIContentModelList LoadUIContent()
    {
        return LoadFromResources<UIContentModelList>(UI_CONTENT);
    }

    private static string LoadText(string name)
    {
        TextAsset text = Resources.Load<TextAsset>(JSON_FOLDER + "/" + name);
        return text.text;
    }
}
