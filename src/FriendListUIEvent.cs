/*
 * Handles a pick in the friend list when the list is used as a chooser, and defines the payload of
 * the friend list update event, pairing a friend type with its list.
 */
using System.Collections.Generic;
using UnityEngine;
[AddComponentMenu("welroro/Friend/FriendListUIEvent")]
public class FriendListUIEvent : MonoBehaviour
{
    void OnButtonClick()
    {
        // 查询点击的好友的基本信息,并通知调用方
        FriendInfoSummary info = NGUITools.FindInParents<FriendInfoSummary>(gameObject);
        // With no enclosing summary nothing happens and the list stays open; otherwise the list
        // closes whatever the usage.
        if (null == info)
        {
            return;
        }
 
        if (FriendLogicMain.Instance.friendListUsage == EFriendListUsage.Wishing)
        {
            WishingSystem.Instance.InviteAchieveWishing(info.CharId, info.Name);
        }
        else if (FriendLogicMain.Instance.friendListUsage == EFriendListUsage.Present)
        {
        }
        OnClose();
    }
 
    void OnClose()
    {
        FriendLogicMain.Instance.CloseFriendListUI();
    }
}
 
public class FriendListUpdate
{
    public EFriendType type;
    public List<FriendInfo> listFriend;
 
    public FriendListUpdate(EFriendType eType, List<FriendInfo> friends)
    {
        this.type = eType;
        this.listFriend = friends;
    }
}
