/*
 * While the mouse drags over this object's collider, rotates the gyro transform around the world
 * up and right axes by the mouse movement scaled by 20 degrees, converted to radians. On release
 * it resets the gyro's local rotation to zero.
 */
using UnityEngine;

public class RotateGyro : SingletonMonoBehaviour<RotateGyro>
{
    [SerializeField] Transform gyro;

    float rotateSpeed = 20f;

    void OnMouseDrag()
    {
        float rotx = Input.GetAxis("Mouse X") * rotateSpeed * Mathf.Deg2Rad;
        float roty = Input.GetAxis("Mouse Y") * rotateSpeed * Mathf.Deg2Rad;

        gyro.RotateAround(Vector3.up, -rotx);
        gyro.RotateAround(Vector3.right, -roty);
    }

    void OnMouseUp()
    {
        gyro.localEulerAngles = new Vector3(0, 0, 0);
    }
}
