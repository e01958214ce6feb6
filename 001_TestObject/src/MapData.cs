/*
 * Serializable shape of the MapData JSON that JsonUtility reads: trinket positions and road
 * waypoint data. Data swaps in the given arrays.
 */
using UnityEngine;

[System.Serializable]
public class MapData
{
    public Vector2[] trinkets;
    public RoadData[] roads;

    public MapData(int totalTrinket, int totalPath)
    {
        trinkets = new Vector2[totalTrinket];
        roads = new RoadData[totalPath];
    }

    public void Data(Vector2[] trinkets, RoadData[] roads)
    {
        this.trinkets = trinkets;
        this.roads = roads;
    }
}
