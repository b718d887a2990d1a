using UnityEngine;

public class ResRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    transform.RotateAround(transform.parent.position, Vector3.up, Time.deltaTime * 100);
		transform.Rotate(Vector3.up, -Time.deltaTime * 100);
	
	}
}
