/*
 * Drives the close-friend detail view. When CloseFriend_ShowDetail or CloseFriend_UpdateFriendInfo
 * arrives, it shows or hides the action buttons according to CloseFriendLogicMain.IsSelf. It also
 * redraws a paired avatar body, with the current business card on one side and the friend's record
 * on the other, each posed by a pose id mapped to an animation id. Picking a pose previews it,
 * then asks for confirmation before saving. Touching the other body sends a throttled touch
 * message and plays a matching sound and animation. Events registered in Awake are removed in
 * OnDestroy.
 */
using ZenmeTec;
using UnityEngine;

public class CloseFriendDetail : MonoBehaviour
{
	private long charId;

	private GameObject objCardBtn;

	private GameObject objActionBtn;

	private GameObject objDelBtn;

	private GameObject objPresentBtn;

	private GameObject objWhisperBtn;

	private GameObject objLoverBtn;

	private PlayerAvatarBodyDoubleCtrl playerAvatarBodyCtrl;

	/// <summary>
	/// Holds the earliest realtimeSinceStartup at which the next touch is accepted; the starting
	/// value of -3 lets the first touch through, since that clock is never negative.
	/// </summary>
	private float lastTouchTime = -3f;

	private void Awake()
	{
		this.objCardBtn = NGUITools.FindChild(base.gameObject, "CtrlInfo/BussinesscardButton");
		this.objActionBtn = NGUITools.FindChild(base.gameObject, "CtrlInfo/ChangeActionButton");
		this.objDelBtn = NGUITools.FindChild(base.gameObject, "CtrlInfo/DeleteButton");
		this.objPresentBtn = NGUITools.FindChild(base.gameObject, "CtrlInfo/PresentButton");
		this.objWhisperBtn = NGUITools.FindChild(base.gameObject, "CtrlInfo/WhisperButton");
		this.objLoverBtn = NGUITools.FindChild(base.gameObject, "CtrlInfo/LoverButton");
		this.playerAvatarBodyCtrl = NGUITools.FindChildComponent<PlayerAvatarBodyDoubleCtrl>(base.gameObject, "BodyPanel");
		EventMgr.Instance.RegisterEvent(EEventType.CloseFriend_ShowDetail, new HandleEvent(this.OnShowDetail));
		EventMgr.Instance.RegisterEvent(EEventType.CloseFriend_UpdateFriendInfo, new HandleEvent(this.OnUpdateFriendInfo));
		EventMgr.Instance.RegisterEvent(EEventType.SocialAnimation_ChangePoseId, new HandleEvent(this.OnChangeAnimEvent));
		EventMgr.Instance.RegisterEvent(EEventType.CloseFriend_BecomCloseFriend, new HandleEvent(this.OnBecomCloseFriend));
		EventMgr.Instance.RegisterEvent(EEventType.PlayerBodyTouch, new HandleEvent(this.OnPlayerBodyTouch));
	}

	private void OnDestroy()
	{
		EventMgr.Instance.UnRegisterEvent(EEventType.CloseFriend_ShowDetail, new HandleEvent(this.OnShowDetail));
		EventMgr.Instance.UnRegisterEvent(EEventType.CloseFriend_UpdateFriendInfo, new HandleEvent(this.OnUpdateFriendInfo));
		EventMgr.Instance.UnRegisterEvent(EEventType.SocialAnimation_ChangePoseId, new HandleEvent(this.OnChangeAnimEvent));
		EventMgr.Instance.UnRegisterEvent(EEventType.CloseFriend_BecomCloseFriend, new HandleEvent(this.OnBecomCloseFriend));
		EventMgr.Instance.UnRegisterEvent(EEventType.PlayerBodyTouch, new HandleEvent(this.OnPlayerBodyTouch));
	}

	private void OnShowDetail(object param)
	{
		// The id is stored before the check, so a non-positive id still replaces the remembered
		// one while leaving the buttons and avatar unchanged.
		this.charId = (long)param;
		if (this.charId <= 0L)
		{
			return;
		}
		// The card, pose, delete, present and whisper buttons are shown only when IsSelf is true;
		// the lover button follows its own rule in CheckLoverBtn.
		bool flag = CloseFriendLogicMain.Instance.IsSelf;
		if (null != this.objCardBtn)
		{
			this.objCardBtn.SetActive(flag);
		}
		if (null != this.objActionBtn)
		{
			this.objActionBtn.SetActive(flag);
		}
		if (null != this.objDelBtn)
		{
			this.objDelBtn.SetActive(flag);
		}
		if (null != this.objPresentBtn)
		{
			this.objPresentBtn.SetActive(flag);
		}
		if (null != this.objWhisperBtn)
		{
			this.objWhisperBtn.SetActive(flag);
		}
		this.CheckLoverBtn();
		CloseFriendInfo closeFriendInfo = CloseFriendLogicMain.Instance.GetCloseFriendInfo(this.charId);
		if (closeFriendInfo == null)
		{
			return;
		}
		this.RefreshAvatar(closeFriendInfo, closeFriendInfo.PoseIdSelf, closeFriendInfo.PoseIdFriend);
	}

	private void RefreshAvatar(CloseFriendInfo info, int poseIdSelf, int poseIdFriend)
	{
		BusinessCardInfo currBusinessCardInfo = CloseFriendLogicMain.Instance.CurrBusinessCardInfo;
		// Pose ids are mapped to social-animation ids, with the bool choosing the self side (true)
		// or the friend side (false) of the pairing.
		poseIdSelf = GlobalScriptInstanceMgr.Instance._DataLoader.GetCloseFriendSocialAnimationIdByPoseId(poseIdSelf, true);
		poseIdFriend = GlobalScriptInstanceMgr.Instance._DataLoader.GetCloseFriendSocialAnimationIdByPoseId(poseIdFriend, false);
		PlayerBaseInfo playerBaseInfo = info.PlayerBaseInfo;
		if (null != this.playerAvatarBodyCtrl && currBusinessCardInfo != null && info != null && playerBaseInfo != null)
		{
			// The first half of the arguments describes the current business card with the self
			// pose, and the second half describes the friend's record with the friend pose.
			this.playerAvatarBodyCtrl.RefreshAvatar(currBusinessCardInfo.Sex, (int)currBusinessCardInfo.ModelId, currBusinessCardInfo.SkinColor, currBusinessCardInfo.AvatarList, currBusinessCardInfo.Stature, currBusinessCardInfo.VipAvatarList, currBusinessCardInfo.CharId, poseIdSelf, playerBaseInfo.Sex, info.ModeId, info.SkinColor, info.AvatarListFriend, info.Stature, info.VipAvatarListFriend, playerBaseInfo.CharId, poseIdFriend);
		}
	}

	private void CheckLoverBtn()
	{
		if (null != this.objLoverBtn)
		{
			// The button is shown only when IsSelf is true and LoverLogicMain reports no lover
			// yet; OnBecomCloseFriend reruns this check.
			this.objLoverBtn.SetActive(CloseFriendLogicMain.Instance.IsSelf && !LoverLogicMain.Instance.IsHaveLover);
		}
	}

	private void OnUpdateFriendInfo(object param)
	{
		CloseFriendInfo closeFriendInfo = (CloseFriendInfo)param;
		if (closeFriendInfo == null)
		{
			return;
		}
		// Reuses the ShowDetail path with the updated record's id, so the buttons and the avatar
		// are refreshed together.
		this.OnShowDetail(closeFriendInfo.PlayerBaseInfo.CharId);
	}

	private void OnChangeAnimEvent(object param)
	{
		SocialAnimation socialAnimation = (SocialAnimation)param;
		if (socialAnimation == null)
		{
			return;
		}
		CloseFriendInfo closeFriendInfo = CloseFriendLogicMain.Instance.GetCloseFriendInfo(this.charId);
		if (closeFriendInfo != null)
		{
			// Previews the chosen animation on both bodies before anything is saved; the animation
			// id also goes to the dialog as its param, and its cost fills the message.
			this.RefreshAvatar(closeFriendInfo, socialAnimation.Id, socialAnimation.Id);
		}
		MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.CLOSE_FRIEND_MOD_POSE_ID_CONFIRM, new MessageBox.MsgBoxCallback(this.OnChangeAnimConfirm), socialAnimation.Id, new object[]
		{
			socialAnimation.Cost
		});
	}

	private void OnChangeAnimConfirm(bool ok, object param)
	{
		if (!ok)
		{
			return;
		}
		// The param is the SocialAnimation id boxed as an int by OnChangeAnimEvent; the save
		// targets the GUI's selected friend, not this.charId.
		int inPoseId = (int)param;
		EventMgr.Instance.FireEvent(EEventType.SocialAnimation_ShowChangePoseUI, false);
		CloseFriendLogicMain.Instance.SavePose(GUICloseFriend.CurrSelectCloseFriendId, inPoseId);
	}

	private void OnBecomCloseFriend(object param)
	{
		this.CheckLoverBtn();
	}

	private void OnPlayerBodyTouch(object param)
	{
		if (!base.gameObject.activeInHierarchy)
		{
			return;
		}
		if (!CloseFriendLogicMain.Instance.IsSelf)
		{
			return;
		}
		PlayerBodyTouchCtrl playerBodyTouchCtrl = (PlayerBodyTouchCtrl)param;
		if (null == playerBodyTouchCtrl || 0 >= playerBodyTouchCtrl.PartId)
		{
			return;
		}
		// Only touches on another player's body go on; touching the self character, or having no
		// self card info, ends the handler here.
		if (GlobalScriptInstanceMgr.selfBusinessCardInfo == null || null == playerBodyTouchCtrl.TouchPlayer || playerBodyTouchCtrl.TouchPlayer.CharId == GlobalScriptInstanceMgr.selfBusinessCardInfo.CharId)
		{
			return;
		}
		IniReader defaultIniReader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
		float @float = defaultIniReader.GetFloat("Friend", "TouchTimeLimit", 3f);
		// Cooldown check: lastTouchTime already holds the next allowed time. With a 3 s limit, a
		// touch at 10 s sets it to 13; a touch at 12 s gives 12 - 13 < 0 and is dropped, while one
		// at 13.5 s goes through.
		if (Time.realtimeSinceStartup - this.lastTouchTime < 0f)
		{
			return;
		}
		this.lastTouchTime = Time.realtimeSinceStartup + @float;
		CSTouchFriendMsg cSTouchFriendMsg = new CSTouchFriendMsg();
		cSTouchFriendMsg.Charid = this.charId;
		cSTouchFriendMsg.TouchPosition = playerBodyTouchCtrl.PartId;
		// The message is sent before the local effects, so it still goes out when the friend
		// record below turns out to be missing.
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(cSTouchFriendMsg);
		if (null != playerBodyTouchCtrl.TouchPlayer)
		{
			CloseFriendInfo closeFriendInfo = CloseFriendLogicMain.Instance.GetCloseFriendInfo(this.charId);
			if (closeFriendInfo == null)
			{
				return;
			}
			// A PlayerSex of 0 picks the Male sound and func columns of the TouchAnimation row for
			// the touched part; any other value picks the Female ones.
			bool sex = playerBodyTouchCtrl.TouchPlayer.PlayerSex == 0;
			TouchAnimation touchAnimation = GlobalScriptInstanceMgr.Instance._DataLoader.GetTouchAnimation(playerBodyTouchCtrl.PartId);
			SoundTools.PlaySound((SOUND_ID)(sex ? touchAnimation.MaleSound : touchAnimation.FemaleSound));
			PlayerControl playerControl = GlobalScriptInstanceMgr.Instance._PlayerControl;
			DancePlayer controlPlayer = playerControl.ControlPlayer;
			DancePlayer touchPlayer = playerBodyTouchCtrl.TouchPlayer;
			HandleTarget srcTarget = new HandleTarget(controlPlayer, new DancePlayer[]
			{
				touchPlayer
			});
			// The controlling player's VIP state, not the touched player's, decides between the
			// VIP and the normal func columns.
			int animId = (!playerControl.ControlPlayer.IsVip()) ? (sex ? touchAnimation.MaleFunc : touchAnimation.FemaleFunc) : (sex ? touchAnimation.MaleVIPFunc : touchAnimation.FemaleVIPFunc);
			FuncMethods.HandleFuncExec(srcTarget, animId, null, false, 0, null);
		}
	}
}
