using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the objects that MapManager activates one by one while loading.
/// </summary>
public class MapObjectLoader : MonoBehaviour
{
    public List<GameObject> objects = new List<GameObject>();

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
