using UnityEngine;

public class RotateAnimator : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		// Turns about the z axis at 50 degrees per second; scaling by deltaTime keeps the speed
		// the same at any frame rate.
		transform.Rotate(Vector3.forward * 1.5f, -50f * Time.deltaTime);
	}
}
