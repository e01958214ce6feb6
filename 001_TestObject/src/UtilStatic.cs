/*
 * Extension helpers that search an array with Equals and copy between List and array one element
 * at a time.
 */
using System.Collections.Generic;
public static class UtilStatic
{
    /// <summary>
    /// Calls Equals on each element in turn, so the elements must be non-null up to the first
    /// match.
    /// </summary>
    public static bool Contains<T>(this T[] objs, T needle)
    {
        var count = objs.Length;
        if(count == 0) return false;

        for (int i = 0; i < count; i++)
        {
            if(objs[i].Equals(needle)) return true;
        }
        return false;
    }

    /// <summary>
    /// Returns null, not an empty array, for a null or empty list. Written as list.ToArray(), the
    /// call binds to List's own instance method, which C# prefers over this extension.
    /// </summary>
    public static T[] ToArray<T>(this List<T> objs)
    {
        if (objs == null) return null;
        int t = objs.Count;
        if(t == 0) return null;
        
        T[] newObjs = new T[t];
        for (int i = 0; i < t; i++)
        {
            newObjs[i] = objs[i];
        }
        return newObjs;
    }

    /// <summary>
    /// Returns null for a null array but an empty list for an empty array.
    /// </summary>
    public static List<T> ToList<T>(this T[] objs)
    {
        if (objs == null) return null;
        var list = new List<T>();
        var t = objs.Length;
        if(t == 0) return list;
        
        for (int i = 0; i < t; i++)
        {
            list.Add(objs[i]);
        }
        return list;
    }
}
