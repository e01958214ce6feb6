/*
 * Serializable wrapper carrying one user name through the read-write UserName property.
 */
using System;
using UnityEngine;

[Serializable]
public class UserNameModel
{
    [SerializeField] protected string q;

    public string UserName { get { return q; } set { q = value; } }
}
