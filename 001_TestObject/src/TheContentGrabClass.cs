/*
 * A serializable pair of two strings, i and c, both set through the constructor.
 */
using System;

using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class TheContentGrabClass
{
    public string i;
    public string c;
    public TheContentGrabClass(string i, string c)
    {
        this.i = i;
        this.c = c;
    }
}
