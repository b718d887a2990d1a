/*
 * Button handlers for the close-friend panel that turn clicks into events, dialogs or calls on
 * logic singletons, acting on the friend whose id is in GUICloseFriend.CurrSelectCloseFriendId at
 * the moment of the click. Handlers that need the friend's name or appearance first look up its
 * CloseFriendInfo and do nothing when no record exists for that id. Deleting a friend and adding a
 * lover go through a confirmation box, and the box's callback does the work.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/CloseFriend/CloseFriendBtnEvent")]
public class CloseFriendBtnEvent : MonoBehaviour
{
	private void OnMoveInfoToTop()
	{
		EventMgr.Instance.FireEvent(EEventType.CloseFriend_MoveInfoToTop, null);
	}

	/// <summary>
	/// The flag sent with CloseFriend_MoveFriendListDir is true for left and false for right.
	/// </summary>
	private void OnMoveFriendListToLeft()
	{
		EventMgr.Instance.FireEvent(EEventType.CloseFriend_MoveFriendListDir, true);
	}

	private void OnMoveFriendListToRight()
	{
		EventMgr.Instance.FireEvent(EEventType.CloseFriend_MoveFriendListDir, false);
	}

	private void OnRecordNewVoiceMessage()
	{
	}

	private void OnSendPresent()
	{
		CloseFriendInfo closeFriendInfo = CloseFriendLogicMain.Instance.GetCloseFriendInfo(GUICloseFriend.CurrSelectCloseFriendId);
		if (closeFriendInfo == null)
		{
			return;
		}
		PresentSystem.Instance.ShowBeginSendPresentUI(closeFriendInfo.PlayerBaseInfo.CharId, closeFriendInfo.PlayerBaseInfo.Name, closeFriendInfo.PlayerBaseInfo.Sex, closeFriendInfo.PlayerBaseInfo.HeadIcon, AvatarEquip.CreateInstanceByList(closeFriendInfo.AvatarListFriend), closeFriendInfo.VipAvatarListFriend);
	}

	private void OnBusinesscard()
	{
		BusinessCardMgr.Instance.ShowBusinessCard(GUICloseFriend.CurrSelectCloseFriendId, true);
	}

	private void OnWhisper()
	{
		CloseFriendInfo closeFriendInfo = CloseFriendLogicMain.Instance.GetCloseFriendInfo(GUICloseFriend.CurrSelectCloseFriendId);
		if (closeFriendInfo == null)
		{
			return;
		}
		PlayerChat.Instance.OpenChat(closeFriendInfo.PlayerBaseInfo.CharId, closeFriendInfo.PlayerBaseInfo.Name);
	}

	private void OnChangePose()
	{
		EventMgr.Instance.FireEvent(EEventType.SocialAnimation_ShowChangePoseUI, true);
	}

	private void OnDel()
	{
		CloseFriendInfo closeFriendInfo = CloseFriendLogicMain.Instance.GetCloseFriendInfo(GUICloseFriend.CurrSelectCloseFriendId);
		if (closeFriendInfo == null)
		{
			return;
		}
		// No param is given to the box, so OnDelConfirm reads the selected id again when the box
		// is answered rather than using one captured here.
		MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.CLOSE_FRIEND_DEL_CONFIRM, new MessageBox.MsgBoxCallback(this.OnDelConfirm), null, new object[]
		{
			closeFriendInfo.PlayerBaseInfo.Name
		});
	}

	private void OnDelConfirm(bool ok, object param)
	{
		if (!ok)
		{
			return;
		}
		CloseFriendLogicMain.Instance.DelCloseFriend(GUICloseFriend.CurrSelectCloseFriendId);
	}

	private void OnGetReward()
	{
		long currSelectCloseFriendId = GUICloseFriend.CurrSelectCloseFriendId;
		// Only a positive id is needed here; no CloseFriendInfo lookup is made before asking for
		// the gift.
		if (currSelectCloseFriendId <= 0L)
		{
			return;
		}
		CloseFriendLogicMain.Instance.TryGetCloseFriendGift(currSelectCloseFriendId);
	}

	private void OnAddLover()
	{
		long currSelectCloseFriendId = GUICloseFriend.CurrSelectCloseFriendId;
		CloseFriendInfo closeFriendInfo = CloseFriendLogicMain.Instance.GetCloseFriendInfo(currSelectCloseFriendId);
		if (closeFriendInfo == null)
		{
			return;
		}
		MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.LOVER_ADD_CONFIRM, new MessageBox.MsgBoxCallback(this.OnAddLoverConfirm), closeFriendInfo.PlayerBaseInfo.CharId, new object[]
		{
			closeFriendInfo.PlayerBaseInfo.Name
		});
	}

	private void OnAddLoverConfirm(bool ok, object param)
	{
		if (!ok)
		{
			return;
		}
		// The param is the CharId that OnAddLover passed to the box, so it must stay a boxed long
		// for this unboxing cast to succeed.
		long inLoverId = (long)param;
		LoverLogicMain.Instance.AddLover(inLoverId);
	}

	private void OnCloseSocialAnimPanel()
	{
		EventMgr.Instance.FireEvent(EEventType.SocialAnimation_ShowChangePoseUI, false);
	}
}
