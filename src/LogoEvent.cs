using UnityEngine;

public class LogoEvent : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		
	}
}
