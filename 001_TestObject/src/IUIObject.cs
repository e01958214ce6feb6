/*
 * Base class for UI screens. LoadSelf and OnEnableUI are empty hooks for subclasses to override,
 * and SendHighlightedObject adds this object's highlightedObject entries to UiManager's list, then
 * waits until the end of the frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

///<summary>
///Abstract Class for all UI Object
///</summary>
public abstract class IUIObject : MonoBehaviour {
    public bool alreadyLoaded = false;
    public List<GameObject> highlightedObject = new List<GameObject>();

    public virtual IEnumerator LoadSelf() { yield return null; }

    public virtual void OnEnableUI() { }

    public virtual IEnumerator SendHighlightedObject()
    {
        if (highlightedObject.Count > 0)
            UiManager.instance.highlightedObject.AddRange(highlightedObject);

        yield return new WaitForEndOfFrame();
    }
}
