/*
 * Singleton entry point that loads and instantiates the DebugPrefab resource the first time a
 * button is added, then forwards each button request to that instance.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class Debugger : SingletonMonoBehaviour<Debugger>
{
    private DebugPrefab debug;

    void Init()
    {
        var debugPrefab = Resources.Load<DebugPrefab>("DebugPrefab");
        debugPrefab = Instantiate(debugPrefab, Vector3.zero, Quaternion.identity);
        debug = debugPrefab;
    }

    public void AddButton(string btnLabel, UnityEngine.Events.UnityAction callback)
    {
        if (debug == null)
            Init();

        debug.AddButton(btnLabel, callback);
    }

    /// <summary>
    /// debug is only set inside AddButton, so at least one button must be added before this is
    /// called.
    /// </summary>
    public void HideDebugger()
    {
        debug.gameObject.SetActive(false);
    }
}
