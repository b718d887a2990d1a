/*
 * Keeps stored activity data and the open recharge activity window in step. Recv_SignInInfoMsg
 * stores only recharge-related activity types and redraws the window. A tab click clears the
 * stored data, redraws an empty list and requests the new tab's data, which arrives through
 * Recv_SignInInfoMsg. LoadUIFinish and DestroyUIFinish bracket the window's life, so
 * m_ActiveRechargeUI is set only while the window exists.
 */
using UnityEngine;
using System;
using ZenmeTec;

// ============================================================================
/// <summary>
/// 充值优惠活动：管理类
/// </summary>
// ============================================================================
public class RechargeActiveMgr
{
    //单体实现
    static readonly RechargeActiveMgr s_Instance = new RechargeActiveMgr();
    public static RechargeActiveMgr Instance
    { get { return s_Instance; } }

    /// <summary>
    /// Activity currently shown; null while a tab's data is pending.
    /// </summary>
    RechargeAndSignInfo m_ActivityInfoList = null;
    GUIActiveRecharge m_ActiveRechargeUI;

    //*************************response*****************************  
    //接收后台发来的活动信息
    public void Recv_SignInInfoMsg(SCGMActivityListMsg msg)
    { 
        if (msg == null || msg.Activity == null)
            return;
        if (msg.Activity.Type == GMActivityType.RECHARGE || msg.Activity.Type == GMActivityType.CONTIREACHGE || msg.Activity.Type == GMActivityType.FIRSTRECHARGE ||msg.Activity.Type == GMActivityType.CONSUME )//充值信息
        { 
            m_ActivityInfoList = msg.Activity;
            RefreshRechargeUI();
        }
    }
    //*************************response*****************************
     

    //*************************UI操作回调***************************    
    //点击一级菜单的回调
    public void OnClickTab(ActiveTitle title)
    {
        // Clicks before the window has loaded, or on the tab already shown, are ignored.
        if (m_ActiveRechargeUI != null && ActiveMgr.Instance.ShowActiveTitle != title)
        {
            ActiveMgr.Instance.ShowActiveTitle = title;
            m_ActiveRechargeUI.HighLightBtn(title);
            m_ActivityInfoList = null;
            RefreshRechargeUI();
            //发送请求领取活动充值信息消息
            ActiveMgr.Instance.Send_GetSignInfoMsg(title);
        }
    }//OnClickTab

    //充值活动UI加载完成回调
    public void LoadUIFinish()
    {
        m_ActiveRechargeUI = GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveRechargeUI;
    }

    //充值活动UI释放完成回调
    public void DestroyUIFinish()
    {
        m_ActiveRechargeUI = null;
        // Resetting to EActiveTitle_Max lets the next click on any tab pass the title check in
        // OnClickTab.
        ActiveMgr.Instance.ShowActiveTitle = ActiveTitle.EActiveTitle_Max;
    }

    //打开奖励领取界面
    public void OpenActiveRechargeUI()
    {
        // All other UI is removed before the window opens as the main view.
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.ActiveRechargeUI, GUIBase.EUIShowType.Main);
    }
     
    public void CloseUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
        GameMainUILogic.EnterGameMainScene();
    }

    public void OnRecieveClick(byte nIndex)
    {
        // No claim is sent without loaded data. nIndex picks the prize within the activity.
        if (m_ActivityInfoList == null)
            return;
        //发送请求领取活动奖励消息
        ActiveMgr.Instance.Send_GetAwardMsg(
                  m_ActivityInfoList.Type,
                  m_ActivityInfoList.SubType,
                  nIndex);
    }
     
    private void RefreshRechargeUI()
    {
        //清空旧的奖励信息
        if (m_ActiveRechargeUI != null)
        { 
            m_ActiveRechargeUI.ClearAwardInfo(); //清空所有奖励信息
            m_ActiveRechargeUI.RefreshGiftEffect();
        }

        if (m_ActivityInfoList == null || m_ActivityInfoList.PrizeList == null || m_ActiveRechargeUI == null)
            return;
        m_ActiveRechargeUI.AddRechargeInfo(m_ActivityInfoList.PrizeList); //添加新的奖励信息
    }
} 
