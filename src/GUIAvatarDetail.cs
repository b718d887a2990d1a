/*
 * A screen with no setup or teardown; on focus it hides the shared chat widget while the chat UI
 * is open and shows it otherwise.
 */
using UnityEngine;

public class GUIAvatarDetail : GUIBase 
{

    
	#region overide
	//初始化UI
	public override void OnInitMainUI(AssetBundle AssetData)
	{

	}
    //销毁UI
    public override void OnDestroyUI()
    {
    }
    //清空焦点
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
	#endregion
}
