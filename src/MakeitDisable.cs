using UnityEngine;

public class MakeitDisable : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.SetActive(false);
	}
}
