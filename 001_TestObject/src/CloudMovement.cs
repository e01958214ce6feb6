/*
 * Scrolls the object left from its start position at speed units per second and jumps back every
 * resetTime units. startingPoint offsets the phase: 0.5 with resetTime 26 starts it 13 units left.
 */
using UnityEngine;
using System.Collections;

public class CloudMovement : MonoBehaviour
{
    public float speed = .1f;
    public float resetTime = 26f;
    [Range (0f, 1f)]
    public float startingPoint = 0.5f;
    private Vector3 startPosition;
    private float offset;

	private void Start()
    {
        startPosition = transform.position;
        offset = resetTime * startingPoint;
        StartCoroutine(Moving());
	}

    private IEnumerator Moving()
    {
        while (true)
        {
            float newPosition = Mathf.Repeat(Time.time * speed + offset, resetTime);
            transform.position = startPosition + Vector3.left * newPosition;
            yield return null;
        }
    }
}
