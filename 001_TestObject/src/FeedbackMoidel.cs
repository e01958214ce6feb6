/*
 * Plain class with an empty constructor and empty Start and Update methods; it holds no data.
 */
using UnityEngine;

public class FeedbackMoidel
{
	public FeedbackMoidel()
	{
	}

	void Start () 
	{
	}
	
	void Update () 
	{
	
	}
}
