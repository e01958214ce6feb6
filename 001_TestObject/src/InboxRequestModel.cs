/*
 * Request payload listing inbox message indexes with an action. AddIndex appends to a
 * comma-separated string, so adding 2 then 5 gives "2,5".
 */
using System;
using UnityEngine;

[Serializable]
internal class InboxRequestModel
{
    [SerializeField]
    private string i;

    [SerializeField]
    private int a;

    public void AddIndex(int idx)
    {
        // Null marks the first index, so no leading comma is written.
        if (i == null)
        {
            i = idx.ToString();
        }
        else
        {
            i = i + "," + idx.ToString();
        }
    }

    public InboxAction Action
    {
        get {
            return (InboxAction)a;
        }
        set {
            a = (int)value;
        }
    }
}
