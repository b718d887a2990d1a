/*
 * Each frame rotates the object about RotationAxes by Speed degrees per second, in the negative
 * direction.
 */
using UnityEngine;

public class AutoRotation : MonoBehaviour {
	public Vector3 	RotationAxes = new Vector3(0.0f, 1.0f, 0.0f);
	public float 	Speed = 1.0f;
	
	// Use this for initialization
	void Start () {
	}
	
	void Update()
	{
		gameObject.transform.Rotate(RotationAxes, -Time.deltaTime * Speed);
	}
}
