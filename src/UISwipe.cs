/*
 * Component that runs in edit mode and holds a private list of GameObjects; its Awake, Start and
 * Update bodies are empty.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
[AddComponentMenu("NGUI/Interaction/Swipe")]
public class UISwipe : MonoBehaviour
{
	List<GameObject> m_lstChild = new List<GameObject>();

	void Awake()
	{

	}

	void Start ()
	{

	}

	void Update () 
    {
		
    }

}
