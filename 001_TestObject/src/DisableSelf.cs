/*
 * Lets a component deactivate or destroy the GameObject it sits on.
 */
using UnityEngine;

public class DisableSelf : MonoBehaviour {
	public DisableSelf () {
	}

	public void DisableNow () {
		this.gameObject.SetActive (false);
	}

	public void DestroyObj () {
		Destroy (this.gameObject);
	}
}
