/*
 * Serializable holders for a JSON app list: B_Apps wraps an array stored under the key "apps", and
 * each B_App keeps private serialized fields that JsonUtility fills by field name, exposed through
 * read-write properties.
 */
using UnityEngine;

[System.Serializable]
public class B_App
{
    [SerializeField] int Platform;
    [SerializeField] string Package;
    [SerializeField] string Title;
    [SerializeField] string Description;
    [SerializeField] string URL;

    public int AppPlatform { get { return Platform; } set { Platform = value; } }
    public string AppPackage { get { return Package; } set { Package = value; } }
    public string AppTitle { get { return Title; } set { Title = value; } }
    public string AppDescription { get { return Description; } set { Description = value; } }
    public string AppURL { get { return URL; } set { URL = value; } }
}

[System.Serializable]
public class B_Apps
{
    [SerializeField] B_App[] apps;
    public B_App[] Apps { get { return apps; } }
}
