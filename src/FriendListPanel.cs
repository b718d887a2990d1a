/*
 * Connects the friend list control to the friend logic and the global event bus. Awake finds the
 * list control and drag collider and registers four event handlers, which OnDestroy unregisters.
 * List updates for the current friend type are sorted and handed to FriendListCtrl together with
 * OnFriendClick. Per-friend info, online and intimacy events update only the pooled row currently
 * bound to that friend.
 */
using System.Collections.Generic;
using UnityEngine;
[AddComponentMenu("welroro/Friend/FriendListPanel")]
public class FriendListPanel : MonoBehaviour
{
 
    public bool Visible
    {
        // Setting shows or hides the list and its drag collider together; the getter reports the
        // list's state only.
        get { return null == cboFriendListCtrl ? false : cboFriendListCtrl.gameObject.activeInHierarchy; }
        set
        {
            if (null != cboFriendListCtrl) cboFriendListCtrl.gameObject.SetActive(value);
            if (null != objFriendDragCollider) objFriendDragCollider.SetActive(value);
 
        }
    }
 
    private GameObject objFriendDragCollider;
    private FriendListCtrl cboFriendListCtrl;
 
    public void SetFriendListVisible(bool show,EFriendType eType)
    {
        if (null == cboFriendListCtrl || null == objFriendDragCollider)
        {
            return;
        }
        cboFriendListCtrl.gameObject.SetActive(show);
        objFriendDragCollider.SetActive(show);
        if (show)
        {
            // Resets the scroll origin before asking for the current list, so the new list lays
            // out from its first friend.
            cboFriendListCtrl.MoveToTop();
            FriendLogicMain.Instance.RefreshCurrentFriendList();
 
            FriendInfo firstFriend = FriendLogicMain.Instance.GetFirstFriendInfo(eType);
            // Defaults the selection to the first friend of the requested type, or to none.
            cboFriendListCtrl.defSelId = firstFriend == null ? 0 : firstFriend.BusinessCardInfo.CharId;
        }
    }
 
    public void RefreshFriendList(List<FriendInfo> listFriend)
    {
        // With no friends the default selection is cleared, and with exactly one it becomes that
        // friend; otherwise the value set earlier stays.
        bool noInfo = (null == listFriend || listFriend.Count == 0);
        if (noInfo)
        {
            cboFriendListCtrl.defSelId = 0;
        }
        else if (listFriend.Count == 1)
        {
            cboFriendListCtrl.defSelId = listFriend[0].BusinessCardInfo.CharId;
        }
        EventMgr.Instance.FireEvent(EEventType.Friend_ShowNoInfoTip, noInfo);
        // Sorted in place, so the caller's list order changes too.
        NGUITools.InsertionSort(listFriend, FriendInfo.FriendListCompare);
        if (null != cboFriendListCtrl)
        {
            cboFriendListCtrl.UpdateFriendList(listFriend, OnFriendClick);
        }
    }
 
    public void UpdateFriendInfo(FriendInfo info)
    {
        if (null == info)
        {
            return;
        }
 
        // Only a friend currently bound to a pooled row is redrawn.
        FriendInfoSummary summary = cboFriendListCtrl.GetFriendInfoSummary(info.BusinessCardInfo.CharId);
        if (null != summary)
        {
            summary.setInfo(info);
        }
    }
 
    void Awake()
    {
        objFriendDragCollider = NGUITools.FindChild(gameObject, "FriendListDragBack");
        cboFriendListCtrl = NGUITools.FindChildComponent<FriendListCtrl>(gameObject, "FriendsInfo");
 
        EventMgr.Instance.RegisterEvent(EEventType.UpdateFriendList, OnRefreshFriendList);
        EventMgr.Instance.RegisterEvent(EEventType.Friend_UpdateFriendInfo, OnUpdateFriendInfo);
        EventMgr.Instance.RegisterEvent(EEventType.UpdatePlayerOnlineState, OnUpdatePlayerOnlineState);
        EventMgr.Instance.RegisterEvent(EEventType.UpdatePlayerIntimacy, OnUpdatePlayerIntimacy);
    }
 
    void OnDestroy()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.UpdateFriendList, OnRefreshFriendList);
        EventMgr.Instance.UnRegisterEvent(EEventType.Friend_UpdateFriendInfo, OnUpdateFriendInfo);
        EventMgr.Instance.UnRegisterEvent(EEventType.UpdatePlayerOnlineState, OnUpdatePlayerOnlineState);
        EventMgr.Instance.UnRegisterEvent(EEventType.UpdatePlayerIntimacy, OnUpdatePlayerIntimacy);
    }
 
    public void OnFriendClick(long charId, bool selected)
    {
        // A deselection or a non-positive id shows the local player's own detail instead.
        if (charId <= 0 || !selected)
        {
            charId = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;
        }
        FriendLogicMain.Instance.CheckoutFriendDetail(charId);
    }
 
    void OnRefreshFriendList(object param)
    {
        FriendListUpdate listFriendUpdate = (FriendListUpdate) param;
        if (null == listFriendUpdate || null == listFriendUpdate.listFriend)
        {
            return;
        }
 
        // Updates for a friend type other than the one on screen are dropped.
        if (listFriendUpdate.type != FriendLogicMain.Instance.CurrentFriendType)
        {
            return;
        }
 
        RefreshFriendList(listFriendUpdate.listFriend);
    }
 
    void OnUpdateFriendInfo(object param)
    {
        FriendInfo info = (FriendInfo)param;
        UpdateFriendInfo(info);
    }
 
    void OnUpdatePlayerOnlineState(object param)
    {
        // Uses as, so a payload of another type is ignored; the other handlers cast directly.
        PlayerOnlineState online = param as PlayerOnlineState;
        if (null == online)
        {
            return;
        }
 
        FriendInfoSummary summary = cboFriendListCtrl.GetFriendInfoSummary(online.charId);
        if (null != summary)
        {
            summary.Online = online.online;
        }
    }
 
    void OnUpdatePlayerIntimacy(object param)
    {
        PlayerIntimacy intimacy = (PlayerIntimacy)param;
        // Looks the friend up in the Friend list only; a miss gives null, which UpdateFriendInfo
        // ignores.
        FriendInfo info = FriendLogicMain.Instance.GetFriendInfo(intimacy.charId, false, EFriendType.Friend);
        UpdateFriendInfo(info);
    }
 
    GUIFriendMain FriendMainUI
    {
        get { return GlobalScriptInstanceMgr.Instance._DynamicUI.FriendMainUI; }
    }
}
