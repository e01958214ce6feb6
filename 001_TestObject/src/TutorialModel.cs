/*
 * Tutorial progress record: the step and the string value can be set, while the integer value is
 * read-only and comes only from deserialized data.
 */
using System;
using UnityEngine;

[Serializable]
public class TutorialModel
{
    [SerializeField] protected int q;
    [SerializeField] protected int w;
    [SerializeField] protected string e;


    public int tutorialStep { get { return q; } set { q = value; } }
    public int iValue { get { return w; } }
    public string sValue { get { return e; } set { e = value; } }

}
