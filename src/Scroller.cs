/*
 * Moves the object up from its start, wrapping every tileSizeZ units: speed 0.5 and tile 1 give
 * 0.5 at 3 seconds.
 */
using UnityEngine;

public class Scroller : MonoBehaviour
{
	Vector3 startPosition;
	public float scrollSpeed;
	public float tileSizeZ = 1f;

	void Start ()
	{
		startPosition = transform.position;
	}

	void Update () 
	{
		float newPosition = Mathf.Repeat(Time.time * scrollSpeed, tileSizeZ);
		transform.position = startPosition + Vector3.up * newPosition;
	}
}
