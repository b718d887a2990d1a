/*
 * Shows the score mall's order list. Init registers for ScoreMall_OrderInfo, finds the list
 * control and the loading indicator, shows the loader and asks ScoreExchangeMgr for orders. When
 * the reply event arrives, RefreshList hides the loader and fills the list from OrderList.
 */
using UnityEngine;

public class GUIOrderCheck : GUIBase
{
    /********************************************************************************/
    OptListCtrl m_OptList = null;
    LoadingWaitEvent m_LoadingEvent = null;

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // The handler is registered before QueryOrderInfo runs, so a reply that arrives during or
        // after the query is handled.
        EventMgr.Instance.RegisterEvent(EEventType.ScoreMall_OrderInfo, new HandleEvent(RefreshList));

        GameObject cTempObj = null;
        
        cTempObj = GameObject.Find(m_strUIRoot + "/Main/Panel");
        if (null != cTempObj)
        {
            m_OptList = cTempObj.GetComponent<OptListCtrl>();
        }

        cTempObj = GameObject.Find(m_strUIRoot + "/Main/Loading/Back");
        if (null != cTempObj)
        {
            m_LoadingEvent = cTempObj.GetComponent<LoadingWaitEvent>();
        }

        if(null != m_LoadingEvent)
        {
            m_LoadingEvent.Visiable = true;
        }

        ScoreExchangeMgr.Instance.QueryOrderInfo(); 
    }

    public override void OnDestroyUI()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.ScoreMall_OrderInfo, new HandleEvent(RefreshList));
    }

    public override void OnFocus(object obj)
    {

    }

    void RefreshList(object obj)
    {
        if (null != m_LoadingEvent)
        {
            // The loader is hidden before the list check, so it stops even when no list control
            // was found.
            m_LoadingEvent.Visiable = false;
        }

        if (null == m_OptList)
        {
            return;
        }

        // The list is read from the manager's OrderList rather than from the event payload.
        m_OptList.UpdateItemList(ScoreExchangeMgr.Instance.OrderList, true);
    }
}
