/*
 * Exposes an inspector-assigned GameObject array through a read-only property.
 */
using UnityEngine;

public class GameObjectHolder : MonoBehaviour
{
    [SerializeField] GameObject[] gameObjects;

    public GameObject[] GameObjects
    {
        get { return gameObjects; }
    }
}
