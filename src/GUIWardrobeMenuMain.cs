/*
 * A GUIBase panel whose init, destroy and focus overrides all do nothing.
 */
using UnityEngine;

public class GUIWardrobeMenuMain : GUIBase
{
	public override void OnInitMainUI (AssetBundle AssetData)
	{
	}
	public override void OnDestroyUI ()
	{
	}
	public override void OnFocus (object obj)
	{
	}
}
