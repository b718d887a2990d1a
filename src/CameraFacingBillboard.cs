/*
 * Keeps this object upright, turned about its vertical axis so that its forward axis points away
 * from the main camera.
 */
using UnityEngine;

public class CameraFacingBillboard : MonoBehaviour
{
	Camera cameraToLookAt;
	Vector3 vec;
	// Use this for initialization
	void Start () {
		GameObject gameObject = GameObject.Find("/MainCamera");
		if((bool)gameObject) {
			cameraToLookAt = gameObject.GetComponent<Camera>();
		}
		if(cameraToLookAt == null) {
			cameraToLookAt = Camera.main;
		}
		vec = new Vector3(0,1,0);
	}
	
	// Update is called once per frame
	void Update () {
		if(cameraToLookAt == null) {
			return;
		}
		Vector3 v = cameraToLookAt.transform.position - transform.position;
		// Keeping only the height difference makes LookAt aim at a point level with this object.
		v.x = v.z = 0.0f;
		transform.LookAt(cameraToLookAt.transform.position - v);
		transform.Rotate(vec, 180.0f);
	}
}
