/*
 * Popup that fills its FriendListCtrl once at init with the player's friends of type
 * EFriendType.Friend from FriendLogicMain. The class registers no events and makes no later
 * update.
 */
using UnityEngine;

// 选择好友的弹出列表（许愿邀请好友等），点击好友由 FriendListUIEvent 处理
public class GUIFriendListUI : GUIBase
{
    private FriendListCtrl cboFriendListCtrl;

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        cboFriendListCtrl = m_UIObject.GetComponentInChildren<FriendListCtrl>();
        if (null != cboFriendListCtrl)
        {
            cboFriendListCtrl.UpdateFriendList(FriendLogicMain.Instance.GetFriendList(EFriendType.Friend), null);
        }
    }

    public override void OnDestroyUI()
    {
        cboFriendListCtrl = null;
    }

    public override void OnFocus(object obj)
    {
    }
}
