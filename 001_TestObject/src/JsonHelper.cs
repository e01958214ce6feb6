using System;
using UnityEngine;

/// <summary>
/// JsonUtility cannot write a bare array, so arrays are wrapped in an object under "List", the
/// form a WithDictionary list reads back.
/// </summary>
public static class JsonHelper
{
    [Serializable]
    private class Wrapper<T>
    {
        public T[] List;
    }

    public static string ToJson<T>(T[] array)
    {
        Wrapper<T> wrapper = new Wrapper<T>();
        wrapper.List = array;
        return JsonUtility.ToJson(wrapper);
    }
}
