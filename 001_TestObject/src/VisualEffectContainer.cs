/*
 * Scene-wide cache of effect objects, prefab resources and audio clips, each in its own
 * string-keyed dictionary. The Add methods keep the first entry for a key and ignore later ones.
 * GetResource and GetAudio return null for an unknown key, but GetGameObject indexes directly and
 * throws, so check IsGameObjectLoaded first. KeepAllGameObject reparents every held object under
 * VFXParent.
 */
using System.Collections.Generic;
using UnityEngine;

public class VisualEffectContainer : MonoBehaviour
{
    public Transform VFXParent;
    [Header("Monster's Visual Effect")]
    Dictionary<string, GameObject> VFXHolder;
    Dictionary<string, GameObject> VFXResource;

    [Header("Monster's Sound Effect")]
    Dictionary<string, AudioClip> SFXResource;

    private static VisualEffectContainer instance = null;
    public static VisualEffectContainer Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// The first instance to wake becomes Instance; any later one destroys its own GameObject.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
            return;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        // The dictionaries exist only from Start, so any call before this container's Start finds
        // them null.
        VFXHolder = new Dictionary<string, GameObject>();
        VFXResource = new Dictionary<string, GameObject>();
        SFXResource = new Dictionary<string, AudioClip>();
    }

    public void KeepAllGameObject()
    {
        foreach(GameObject vfx in VFXHolder.Values)
        {
            vfx.transform.SetParent(VFXParent);
        }
    }

    public bool IsGameObjectLoaded(string key)
    {
        return VFXHolder.ContainsKey(key);
    }

    public GameObject GetGameObject(string key)
    {
        return VFXHolder[key];       
    }

    public GameObject GetResource(string key)
    {
        if (VFXResource.ContainsKey(key))
            return VFXResource[key];
        return null;
    }

    public AudioClip GetAudio(string key)
    {
        if (SFXResource.ContainsKey(key))
            return SFXResource[key];
        return null;
    }

    public void AddNewResource(GameObject go, string key)
    {
        if (!VFXResource.ContainsKey(key))
        {
            VFXResource.Add(key, go);
        }
    }

    public void AddNewAudio(AudioClip ac, string key)
    {
        if (!SFXResource.ContainsKey(key))
        {
            SFXResource.Add(key, ac);
        }
    }

    public void AddNewGameObject(GameObject go, string key)
    {
        if (!VFXHolder.ContainsKey(key))
        {
            VFXHolder.Add(key, go);
        }
    }

   
}
