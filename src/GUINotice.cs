/*
 * Shows the notice list that NoticeSystem pushes through Notice_RefreshNoticeList. Init registers
 * the handler before calling NoticeSystem.OnUIInit. Destroy unregisters it and calls
 * SaveDynamicCache.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 动态（回复消息）界面：NoticeSystem 的动态列表由 OptListCtrl 显示为 NoticeSummary
/// </summary>
public class GUINotice : GUIBase
{
    private OptListCtrl m_NoticeListCtrl = null;

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        EventMgr.Instance.RegisterEvent(EEventType.Notice_RefreshNoticeList, OnRefreshNoticeList);

        m_NoticeListCtrl = NGUITools.FindChildComponent<OptListCtrl>(m_UIObject, "NoticePanel");

        NoticeSystem.Instance.OnUIInit();
    }

    public override void OnDestroyUI()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.Notice_RefreshNoticeList, OnRefreshNoticeList);
        NoticeSystem.Instance.SaveDynamicCache();
    }

    public override void OnFocus(object obj)
    {

    }

    void OnRefreshNoticeList(object param)
    {
        List<NoticeMsg> listNotice = param as List<NoticeMsg>;
        if (null == listNotice || null == m_NoticeListCtrl)
        {
            return;
        }

        List<OptListCtrl.OptListItem> listItem = new List<OptListCtrl.OptListItem>();
        // Walks the list from its end, so the control gets the notices in reverse order: for [a,
        // b, c] it receives [c, b, a]. Each NoticeMsg is passed in directly as an OptListItem.
        for (int i = listNotice.Count - 1; i >= 0; --i)
        {
            listItem.Add(listNotice[i]);
        }
        m_NoticeListCtrl.UpdateItemList(listItem, true);
    }
}
