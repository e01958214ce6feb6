/*
 * Serializable device record with five public string fields serialized under short names.
 */
using System;
using UnityEngine;

[Serializable]
public class DeviceModel
{
    public string dn;
    public string dd;
    public string ds;
    public string dp;
    public string id;   
}
