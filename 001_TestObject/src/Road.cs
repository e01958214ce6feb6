/*
 * Road stores a path as an array of 2D points, and RoadData wraps such an array for saving.
 */
using UnityEngine;

[System.Serializable]
public class Road : MonoBehaviour
{
    public Vector2[] paths;

    public Road(int totalPath)
    {
        paths = new Vector2[totalPath];
    }

    public int Length
    {
        get { return paths.Length; }
    }
}

//Used for save format
[System.Serializable]
public class RoadData
{
    public Vector2[] paths;

    public RoadData(Vector2[] road)
    {
        paths = road;
    }
}
