/*
 * Turns the object 180 degrees about Y once, then turns it 30 degrees about Z every 0.15 seconds
 * of real time, stepping instead of spinning smoothly.
 */
using UnityEngine;

public class LogoRotation : MonoBehaviour
{
	private float m_fTime;
	private float INTERVAL_TIME = 0.15f;
	private float ROTATION_ANGLE = 30f;

	// Use this for initialization
	void Start()
	{
		m_fTime = Time.realtimeSinceStartup;
		gameObject.transform.Rotate(new Vector3(0, 1, 0), 180);
	}

	void Update()
	{
		if (Time.realtimeSinceStartup < m_fTime + INTERVAL_TIME)
		{
			return;
		}
		m_fTime = Time.realtimeSinceStartup;
		gameObject.transform.Rotate(new Vector3(0, 0, 1), ROTATION_ANGLE);
	}
}
