/*
 * Fills and updates the close-friend list control. It does so in response to EventMgr events fired
 * by CloseFriendLogicMain and the window. A full refresh rebuilds every row and picks the default
 * selection. A single-friend update rewrites only that friend's visible row. A direction event
 * scrolls the list one cell. Handlers are registered in Awake and removed in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("rrmusic/CloseFriend/CloseFriendTopGroup")]
public class CloseFriendTopGroup : MonoBehaviour
{
    private OptListCtrl cboFrienListCtrl;

    public void RefreshFriendList(List<CloseFriendInfo> listData)
    {
        // Each CloseFriendInfo is passed through as an OptListItem; the control reads UniqueId
        // from each item.
        List<OptListCtrl.OptListItem> listFriendInfo = listData.ConvertAll<OptListCtrl.OptListItem>(delegate(CloseFriendInfo data)
        {
            return data;
        });
        if (null != cboFrienListCtrl)
        {
            cboFrienListCtrl.defSelId = GUICloseFriend.CurrSelectCloseFriendId;
            // No remembered selection (0) falls back to the first item, so a freshly opened window
            // selects the top friend.
            if (cboFrienListCtrl.defSelId == 0 && listFriendInfo.Count > 0)
            {
                cboFrienListCtrl.defSelId = listFriendInfo[0].UniqueId;
            }
            cboFrienListCtrl.UpdateItemList(listFriendInfo);
        }
    }
    void Awake()
    {
        cboFrienListCtrl = NGUITools.FindChildComponent<OptListCtrl>(gameObject, "CloseFriendPanel");
        EventMgr.Instance.RegisterEvent(EEventType.CloseFriend_RefreshFriendList, OnRefreshFriendList);
        EventMgr.Instance.RegisterEvent(EEventType.CloseFriend_UpdateFriendInfo, OnUpdateFriendInfo);
		EventMgr.Instance.RegisterEvent(EEventType.CloseFriend_MoveFriendListDir, OnMoveFriendListDir);
    }

    /// <summary>
    /// Must mirror Awake, otherwise EventMgr keeps callbacks to a destroyed object.
    /// </summary>
    void OnDestroy()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.CloseFriend_RefreshFriendList, OnRefreshFriendList);
        EventMgr.Instance.UnRegisterEvent(EEventType.CloseFriend_UpdateFriendInfo, OnUpdateFriendInfo);
		EventMgr.Instance.UnRegisterEvent(EEventType.CloseFriend_MoveFriendListDir, OnMoveFriendListDir);
    }

    void OnRefreshFriendList(object param)
    {
        List<CloseFriendInfo> listData = (List<CloseFriendInfo>)param;
        RefreshFriendList(listData);
    }
    void OnUpdateFriendInfo(object param)
    {
        CloseFriendInfo info = (CloseFriendInfo)param;
        if (info == null)
        {
            return;
        }
        if (null != cboFrienListCtrl)
        {
            // Rows are looked up by character id; friends without a visible row are skipped.
            CloseFriendSummary summary = (CloseFriendSummary)cboFrienListCtrl.GetSummary(info.PlayerBaseInfo.CharId);
            if (null != summary)
            {
                summary.SetInfo(info);
            }
        }
    }
	
	private void OnMoveFriendListDir(object param)
	{
		bool dir = (bool)param;
		if(null != cboFrienListCtrl)
		{
			// true scrolls forward by one cell (+1), false backward (-1).
			cboFrienListCtrl.MoveCell(dir ? 1 : -1);
		}
	}
}
