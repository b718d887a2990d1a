/*
 * In edit mode as well as play mode, setting either flag in the Inspector makes the next Update
 * walk this object's descendants and, on each UIButtonSound found, set its trigger and/or
 * lowercase its audioClipPKG. Both flags are then cleared, so each batch runs once.
 */
using UnityEngine;
using System;

[ExecuteInEditMode]
public class ChangeButtonTriggerType : MonoBehaviour {

	public bool SoundChange = false;
	public UIButtonSound.Trigger SoundTriggerType = UIButtonSound.Trigger.OnPress;

	public bool NameChangeToLowerCase = false;

	void Update()
	{
		//change Trigger
		if(NeedChange())
		{
			RecursionChange(transform);

			//reset
			SoundChange = false;
			NameChangeToLowerCase = false;
		}
	}

	bool NeedChange()
	{
		return SoundChange || NameChangeToLowerCase;
	}

	void RecursionChange(Transform T)
	{
		//recursion
		foreach(Transform child in T)
		{
			// The recursion runs before the child's own component is handled, so deeper
			// descendants change first. The root transform's own UIButtonSound is never touched,
			// because the loop only visits children.
			RecursionChange(child);

			UIButtonSound uiButtonSound = child.GetComponent<UIButtonSound>();
			if(null == uiButtonSound){
				continue;
			}
			//1.change Trigger
			if(SoundChange)
			{
				uiButtonSound.trigger = SoundTriggerType;
			}

			//2.name change to lower
			if(NameChangeToLowerCase)
			{
				uiButtonSound.audioClipPKG = uiButtonSound.audioClipPKG.ToLower();
			}
		}
	}
}
