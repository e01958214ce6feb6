/*
 * Serializable wrapper holding an array of entries, each with two strings.
 */
using System;
using UnityEngine;


[Serializable]
public class Forbid
{
    public ForbidStruck[] l;
}

[Serializable]
public class ForbidStruck
{
    public string n;
    public string w;
}
