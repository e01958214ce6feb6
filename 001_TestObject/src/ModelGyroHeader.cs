/*
 * Plain holder for a gyro header's id, name and description, with its short fields exposed through
 * read-write properties.
 */
using UnityEngine;

public class ModelGyroHeader
{
    [SerializeField] string i;
    [SerializeField] string n;
    [SerializeField] string d;

    public string gyroHeaderID  { get { return i; } set { i = value; } }
    public string gyroName { get { return n; } set { n = value; } }
    public string gyroDescription { get { return d; } set { d = value; } }
}
