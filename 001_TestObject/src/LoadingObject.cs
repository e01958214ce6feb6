/*
 * Spins its object about the z axis at 360 degrees per second, independent of frame rate.
 */
using UnityEngine;

public class LoadingObject : MonoBehaviour
{
    void Update()
    {
        transform.Rotate(Vector3.back * Time.deltaTime * 360);
    }
}
