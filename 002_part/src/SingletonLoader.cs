/*
 * Caches Spine SkeletonData and Unity TextAssets by string id in static dictionaries, and offers a
 * lazily created singleton component plus a coroutine helper. Adding a null value is ignored,
 * adding an existing id replaces its entry, and looking up an unknown id returns null. The caches
 * are static, so they do not depend on the singleton object.
 */
using Spine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SingletonLoader : MonoBehaviour
{
    static SingletonLoader instance = null;
    public static SingletonLoader Instance
    {
        get
        {
            if (instance == null)
            {
                // An existing scene instance is reused. Only when none exists is a new object
                // created and kept across scene loads; a found instance is marked persistent on a
                // later access.
                instance = FindObjectOfType<SingletonLoader>();
                if (instance == null)
                {
                    var newSingleton = new GameObject("SingletonLoader");
                    DontDestroyOnLoad(newSingleton);
                    instance = newSingleton.AddComponent<SingletonLoader>();
                }
            }
            else
            {
                // 이미 생성된 싱글톤 인스턴스가 있는 경우 
                DontDestroyOnLoad(instance.gameObject);
            }

            return instance;
        }
    }

    static Dictionary<string, SkeletonData> dictSkeletonData = new Dictionary<string, SkeletonData>();
    static Dictionary<string, TextAsset> dictTextAsset = new Dictionary<string, TextAsset>();

    public static void AddSkeletonData(string id, SkeletonData data)
    {
        if (data == null)
        {
            return;
        }

        // A null id throws from ContainsKey.
        if (!dictSkeletonData.ContainsKey(id))
        {
            dictSkeletonData.Add(id, data);
        }
        else
        {
            dictSkeletonData[id] = data;
        }
    }

    public static SkeletonData GetSkeletonData(string id)
    {
        if (dictSkeletonData.ContainsKey(id))
        {
            return dictSkeletonData[id];
        }

        return null;
    }

    public static void AddTextAsset(string id, TextAsset data)
    {
        if (data == null)
        {
            return;
        }

        if (!dictTextAsset.ContainsKey(id))
        {
            dictTextAsset.Add(id, data);
        }
        else
        {
            dictTextAsset[id] = data;
        }
    }

    public static TextAsset GetTextAsset(string id)
    {
        if (dictTextAsset.ContainsKey(id))
        {
            return dictTextAsset[id];
        }

        return null;
    }

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// Re-yields each item of target so an outer coroutine waits on it, then casts the last yielded
    /// value to T for output. If target yields nothing, result stays null and the cast throws for a
    /// value type T.
    /// </summary>
    public static IEnumerator Run<T>(IEnumerator target, Action<T> output)
    {
        object result = null;
        while (target.MoveNext())
        {
            result = target.Current;
            yield return result;
        }

        output((T)result);
    }
}
