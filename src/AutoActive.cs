/*
 * Sets the object's active state to mActive mTime seconds after Start; delays under 0.01 never
 * fire.
 */
using UnityEngine;

public class AutoActive :UnityEngine.MonoBehaviour {
	
	public float mTime;
	public bool mActive;
	
	// Use this for initialization
	void Start () {
		if(mTime < 0.01f)
			return;
		
		Invoke("OnActiveSelf", mTime);
	}
	
	void OnActiveSelf()
	{
		gameObject.SetActive(mActive);
	}
}
