/*
 * Shows the items in a friend's wish and that friend's name, with the data pushed in through
 * events. Init registers both handlers, finds the grid, template and name label, and hides the
 * template. Only then does it call WishingSystem.OnAchieveWishingUIInit, so the handlers and
 * widgets are ready before the system is told the UI exists. Destroy unregisters both handlers.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 帮好友实现愿望界面：列出愿望里的物品
/// </summary>
public class GUIAchieveWishing : GUIBase
{
    private UIGrid m_gridItem = null;
    private WishingItemSummay m_ItemTemplate = null;
    private UILabel m_txtPlayerName = null;

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        EventMgr.Instance.RegisterEvent(EEventType.Wishing_UpdateAchieveWishItemList, OnUpdateItemList);
        EventMgr.Instance.RegisterEvent(EEventType.Wishing_PlayerInfo, OnPlayerInfo);

        m_gridItem = NGUITools.FindChildComponent<UIGrid>(m_UIObject, "Grid");
        m_ItemTemplate = NGUITools.FindChildComponent<WishingItemSummay>(m_UIObject, "Grid/Item");
        if (null != m_ItemTemplate)
        {
            // The template stays hidden, and each visible row is an active clone of it.
            m_ItemTemplate.gameObject.SetActive(false);
        }
        m_txtPlayerName = NGUITools.FindChildComponent<UILabel>(m_UIObject, "PlayerName");

        WishingSystem.Instance.OnAchieveWishingUIInit();
    }

    public override void OnDestroyUI()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.Wishing_UpdateAchieveWishItemList, OnUpdateItemList);
        EventMgr.Instance.UnRegisterEvent(EEventType.Wishing_PlayerInfo, OnPlayerInfo);
    }

    public override void OnFocus(object obj)
    {

    }

    void OnUpdateItemList(object param)
    {
        List<ZenmeTec.SimpleMallItem> items = param as List<ZenmeTec.SimpleMallItem>;
        // The update is dropped when the payload is not a SimpleMallItem list, or when the grid or
        // the template was not found.
        if (null == items || null == m_gridItem || null == m_ItemTemplate)
        {
            return;
        }

        // Clones are appended to the grid, and rows from earlier calls are not removed here.
        foreach (ZenmeTec.SimpleMallItem item in items)
        {
            GameObject obj = NGUITools.AddCloneChild(m_gridItem.gameObject, m_ItemTemplate.gameObject);
            obj.SetActive(true);
            obj.GetComponent<WishingItemSummay>().SetItemInfo(item);
        }
        // Reposition lays out the newly added children in grid order.
        m_gridItem.Reposition();
    }

    void OnPlayerInfo(object param)
    {
        ZenmeTec.BusinessCardInfo info = param as ZenmeTec.BusinessCardInfo;
        if (null != info && null != m_txtPlayerName)
        {
            m_txtPlayerName.text = info.Name;
        }
    }
}
