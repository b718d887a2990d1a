/*
 * A screen with empty init and destroy hooks; on each focus it shows the shared chat widget only
 * when the chat UI is not shown.
 */
using UnityEngine;
using System;
using GUIDefines;

public class GUIActiveInfo : GUIBase
{
    public GUIActiveInfo()
    { 
    
    }

    public override void OnInitMainUI(AssetBundle AssetData)
    { 
    
    }

    public override void OnDestroyUI()
    { 
    
    }

    public override void OnFocus(System.Object obj)
    {
        if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
        {
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }
    }
}
