using UnityEngine;

/**
 * 自旋转，
 * 
 */
public class SelfRotate : MonoBehaviour 
{
	public int speed = 1;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Rotate(Vector3.forward * -Time.deltaTime * 25 * speed);
	}
}
