/*
 * As soon as it initialises, this asks the shared dynamic UI manager to destroy the UI with id
 * Empty.
 */
using UnityEngine;

public class GUIEmpty : GUIBase
{
    public override void OnInitMainUI(AssetBundle AssetData)
    {
	    GUIBase.m_DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.Empty);        
    }

    public override void OnDestroyUI()
    {
    }

    public override void OnFocus(object obj)
    {
    }
}
