/*
 * Plays a Close animator trigger, then destroys the object 0.8 s later.
 */
using UnityEngine;

public class ContainerItem : MonoBehaviour
{
	Animator anim;

	void Start() 
	{
		anim = GetComponent<Animator>();
	}

	public void Close()
	{
		anim.SetTrigger("Close");
		Destroy(gameObject, .8f);
	}
}
