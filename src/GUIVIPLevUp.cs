/*
 * The static entry point opens the VIP level-up window as a child UI when a level-up message
 * arrives; the instance lifecycle hooks do nothing.
 */
using ZenmeTec;
using UnityEngine;
using GUIDefines;

public class GUIVIPLevUp : GUIBase
{
    public static void LevUp(SCVipLevelUpMsg msg)
    {
        if (null == msg)
        {
            return;
        }

        if (null == GUIBase.m_DynamicUI)
        {
            return;
        }

        // Creates the UI only when it isn't already created, so repeated messages don't open a
        // second copy.
        if ((GUIBase.m_DynamicUI.LevUpUI != null) && (GUIBase.m_DynamicUI.LevUpUI.IsCreate()))
        {
        }
        else
        {
            GUIBase.m_DynamicUI.CreateUI(UI_ASSET_ID.VIPLEV_UP, EUIShowType.Child);
        }
    }

    public override void OnInitMainUI(AssetBundle AssetData)
    {
    }
    public override void OnDestroyUI()
    {
    }
    public override void OnFocus(object obj)
    {
    }
    public  override int OnPreLoadUI(string strAsset)
    {
        return 0;
    }
}
