using System;
using System.Collections.Generic;

/// <summary>
/// Base of every data-table list: List holds the rows as read from JSON, map finds them by id.
/// </summary>
[Serializable]
public class WithDictionary<T> where T : WithId
{
    public List<T> List = new List<T>();

    [NonSerialized]
    public Dictionary<string, T> map;

    /// <summary>
    /// Builds map from List; a later row with the same id replaces an earlier one.
    /// </summary>
    public void GenerateDictionary()
    {
        map = new Dictionary<string, T>();
        if (List == null)
        {
            List = new List<T>();
        }
        foreach (T item in List)
        {
            map[item.GetId()] = item;
        }
    }

    /// <summary>
    /// Finds a row by its id; null when there is none.
    /// </summary>
    public virtual T Get(string id)
    {
        if (map == null)
        {
            GenerateDictionary();
        }
        T item;
        if (id != null && map.TryGetValue(id, out item))
        {
            return item;
        }
        return null;
    }

    /// <summary>
    /// Gives the row at a position in List; null when the position is out of range.
    /// </summary>
    public virtual T Get(int index)
    {
        if (List == null || index < 0 || index >= List.Count)
        {
            return null;
        }
        return List[index];
    }

    public int GetCount()
    {
        return List == null ? 0 : List.Count;
    }

    public void Add(T item)
    {
        if (map == null)
        {
            GenerateDictionary();
        }
        List.Add(item);
        map[item.GetId()] = item;
    }
}
