/*
 * Plugs into the GUIBase screen lifecycle while doing nothing: the constructor and the init,
 * destroy and focus overrides all have empty bodies.
 */
using UnityEngine;
using GUIDefines;


public class GUILoginGameInfo : GUIBase
{
    //********************************************************************
    public GUILoginGameInfo()
    {
    }

    public override void OnInitMainUI( AssetBundle AssetData )
    {
    }

    public override void OnDestroyUI()
    {
    }

    public override void OnFocus( object obj )
    {
    }
    //********************************************************************
}
