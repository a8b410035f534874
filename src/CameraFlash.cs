using UnityEngine;

/// <summary>
/// Destroys its GameObject timeToLive seconds after Start.
/// </summary>
public class CameraFlash : MonoBehaviour
{
	public float timeToLive;

	private float killTime;
	// Use this for initialization
	void Start ()
	{
		killTime = Time.time + timeToLive;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Time.time is scaled game time, so a paused time scale also delays the destroy.
		if (Time.time >= killTime) {
			Destroy (this.gameObject);
		}
	}
}
