/*
 * Clones objUI under its own parent, each clone further right, and shows a count that includes the
 * template.
 */
using UnityEngine;
using System.Collections.Generic;

public class CreateNoteEvent : MonoBehaviour 
{
	public GameObject objUI;

	float	offset = 0;

	List<GameObject>	objList = new List<GameObject>();

	void CreateNewUI()
	{
		if ( null == objUI )
			return;
		GameObject obj = NGUITools.AddCloneChild( objUI.transform.parent.gameObject, objUI );

		Vector3 v = obj.transform.localPosition;

		// The offset grows before use, so the first clone sits 10 units right of the template and
		// the second 20.
		offset += 10.0f;
		v.x = objUI.transform.localPosition.x + offset;

		obj.transform.localPosition = v;

		objList.Add( obj );
	}

	void OnGUI()
	{
		GUI.Label( new Rect(10,50,80,20), "Count:" );
		GUI.Label( new Rect(10,70,80,20), (objList.Count+1).ToString()  );
	}
}
