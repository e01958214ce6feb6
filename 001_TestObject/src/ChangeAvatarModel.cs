/*
 * Serializable request carrying one avatar string through a settable property.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeAvatarModel
{

    [SerializeField]
    private string q;

    public string Avatar
    {
        get { return q; }
        set{ q = value; }
    }
}
