/*
 * Drives the detail view of a close-friend card. OnShowDetail stores the card's character id,
 * shows the owner-only buttons only on the player's own card and draws both avatars through
 * RefreshAvatar. A pose chosen in the pose picker is previewed at once, then saved only after the
 * cost prompt is confirmed. Touching a body part on one's own card sends a touch message to the
 * server, limited by a cooldown, and plays the configured sound and reaction locally. The charId
 * set by OnShowDetail is the id later sent in that touch message.
 */
using UnityEngine;

/// <summary>
/// 亲友阅历卡详情模块
/// </summary>
public class LoverDetail : MonoBehaviour
{
    /// <summary>
    /// Set on every positive show-detail event and used as the target id of the touch message.
    /// </summary>
    private long charId;
    private GameObject objCardBtn;
    private GameObject objActionBtn;
    private GameObject objDelBtn;
    private GameObject objPresentBtn;
    private GameObject objWhisperBtn;

    private PlayerAvatarBodyDoubleCtrl playerAvatarBodyCtrl;
    /// <summary>
    /// Earliest realtime at which the next touch may be sent; starting at -3 lets the first touch
    /// through.
    /// </summary>
    private float lastTouchTime = -3f;

    void Awake()
    {
        objCardBtn = NGUITools.FindChild(gameObject, "CtrlInfo/BussinesscardButton");
        objActionBtn = NGUITools.FindChild(gameObject, "CtrlInfo/ChangeActionButton");
        objDelBtn = NGUITools.FindChild(gameObject, "CtrlInfo/DeleteButton");
        objPresentBtn = NGUITools.FindChild(gameObject, "CtrlInfo/PresentButton");
        objWhisperBtn = NGUITools.FindChild(gameObject, "CtrlInfo/WhisperButton");
        playerAvatarBodyCtrl = NGUITools.FindChildComponent<PlayerAvatarBodyDoubleCtrl>(gameObject, "BodyPanel");

        // Each registration here has a matching removal in OnDestroy; adding an event means adding
        // both.
        EventMgr.Instance.RegisterEvent(EEventType.Lover_ShowDetail, OnShowDetail);
        EventMgr.Instance.RegisterEvent(EEventType.Lover_UpdateFriendInfo, OnUpdateFriendInfo);
        EventMgr.Instance.RegisterEvent(EEventType.SocialAnimation_ChangePoseId, OnChangeAnimEvent);
        EventMgr.Instance.RegisterEvent(EEventType.PlayerBodyTouch, OnPlayerBodyTouch);
    }

    void OnDestroy()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.Lover_ShowDetail, OnShowDetail);
        EventMgr.Instance.UnRegisterEvent(EEventType.Lover_UpdateFriendInfo, OnUpdateFriendInfo);
        EventMgr.Instance.UnRegisterEvent(EEventType.SocialAnimation_ChangePoseId, OnChangeAnimEvent);
        EventMgr.Instance.UnRegisterEvent(EEventType.PlayerBodyTouch, OnPlayerBodyTouch);
    }

    private void OnShowDetail(object param)
    {
        // The param must be a boxed long; unboxing any other numeric type throws. Non-positive ids
        // leave the view unchanged.
        charId = (long)param;
        if (charId <= 0)
        {
            return;
        }

        bool isSelf = LoverLogicMain.Instance.IsSelf;
        if (null != objCardBtn)
        {
            objCardBtn.SetActive(isSelf);
        }
        if (null != objActionBtn)
        {
            objActionBtn.SetActive(isSelf);
        }
        if (null != objDelBtn)
        {
            objDelBtn.SetActive(isSelf);
        }
        if (null != objPresentBtn)
        {
            objPresentBtn.SetActive(isSelf);
        }
        if (null != objWhisperBtn)
        {
            objWhisperBtn.SetActive(isSelf);
        }

        // 角色预览
		CloseFriendInfo info = LoverLogicMain.Instance.CurrLoverInfo;
        if (info == null)
        {
            return;
        }
        RefreshAvatar(info, info.PoseIdSelf, info.PoseIdFriend);
    }

    // 刷新形象
    private void RefreshAvatar(CloseFriendInfo info, int poseIdSelf, int poseIdFriend)
    {
        // The business card supplies the first avatar and the friend info the second; both must be
        // present to draw anything.
        ZenmeTec.BusinessCardInfo cardInfo = LoverLogicMain.Instance.CurrBusinessCardInfo;
        if (info == null)
        {
            return;
        }

        // Pose ids are mapped to social animation ids, with the flag choosing the self or friend
        // side, so one pose id can give each figure a different animation.
        poseIdSelf = GlobalScriptInstanceMgr.Instance._DataLoader.GetLoverSocialAnimationIdByPoseId(poseIdSelf, true);
        poseIdFriend = GlobalScriptInstanceMgr.Instance._DataLoader.GetLoverSocialAnimationIdByPoseId(poseIdFriend, false);

        ZenmeTec.PlayerBaseInfo playerBaseInfo = info.PlayerBaseInfo;

        if (null != playerAvatarBodyCtrl && cardInfo != null && info != null && playerBaseInfo != null)
        {
            playerAvatarBodyCtrl.RefreshAvatar(cardInfo.Sex, (int)cardInfo.ModelId, cardInfo.SkinColor,
                cardInfo.AvatarList, cardInfo.Stature, cardInfo.VipAvatarList, cardInfo.CharId, poseIdSelf,
                playerBaseInfo.Sex, info.ModeId, info.SkinColor, info.AvatarListFriend, info.Stature,
                info.VipAvatarListFriend, playerBaseInfo.CharId, poseIdFriend);
        }
    }

	// 更新亲友卡信息
	private void OnUpdateFriendInfo(object param)
	{
        CloseFriendInfo info = (CloseFriendInfo)param;
		if (info == null)
		{
			return;
		}

        this.OnShowDetail(info.PlayerBaseInfo.CharId);
	}

    // 修改动作
	// 请求服务器之前, 先预览修改动作后的样子
    private void OnChangeAnimEvent(object param)
    {
        SocialAnimation anim = (SocialAnimation)param;
        if (anim == null)
        {
            return;
        }
		// 预览
		CloseFriendInfo info = LoverLogicMain.Instance.CurrLoverInfo;
		if (info != null)
		{
			// Passes the same id for both sides; RefreshAvatar's self/friend mapping splits it
			// into the two animations.
			this.RefreshAvatar(info, anim.Id, anim.Id);
		}
		// 提示花费
		MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.LOVER_MOD_POSE_ID_CONFIRM, this.OnChangeAnimConfirm, anim.Id, anim.Cost);
    }

    /// <summary>
    /// On OK the param is cast to int as the pose id, the pose picker is hidden by event and the
    /// pose is saved. On cancel nothing here reverts the previewed avatar.
    /// </summary>
    private void OnChangeAnimConfirm(bool ok, object param)
    {
        if (ok)
        {
            int poseId = (int)param;
            EventMgr.Instance.FireEvent(EEventType.SocialAnimation_ShowChangePoseUI, false);
            LoverLogicMain.Instance.SavePose(poseId);
        }
    }

    /// <summary>
    /// 触摸玩家身体
    /// </summary>
    private void OnPlayerBodyTouch(object param)
    {
        // Guards run in order: panel visible, own card, part id above zero, own card info known,
        // and a touched player who is not the local player.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        // 必须是自己卡片触发
        if (!LoverLogicMain.Instance.IsSelf)
        {
            return;
        }

        // 触摸玩家控件
        var touchCtrl = (global::PlayerBodyTouchCtrl)param;
        if (null == touchCtrl ||
              0 >= touchCtrl.PartId)
        {
            return;
        }

        // 进入此处肯定为自己卡片，判断自己能否点击自己
        if (GlobalScriptInstanceMgr.selfBusinessCardInfo == null ||
            null == touchCtrl.TouchPlayer ||
            touchCtrl.TouchPlayer.CharId == GlobalScriptInstanceMgr.selfBusinessCardInfo.CharId)
        {
            return;
        }

        // #前端协议CSTouchFriendMsg, 冷却3s
        IniReader iniReader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
        // Cooldown comes from the Friend/TouchTimeLimit ini entry, default 3 seconds. Example: a
        // touch at t=10 sets lastTouchTime to 13, a touch at 12 gives -1 and is dropped, and a
        // touch at 13.5 is sent.
        float cooldown = iniReader.GetFloat("Friend", "TouchTimeLimit", 3f);
        if (Time.realtimeSinceStartup - lastTouchTime < 0f)
        {
            return;
        }
        lastTouchTime = Time.realtimeSinceStartup + cooldown;
        ZenmeTec.CSTouchFriendMsg msg =
            new ZenmeTec.CSTouchFriendMsg();
        msg.Charid = charId;
        msg.TouchPosition = touchCtrl.PartId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);


        // 漫游点击我
        if (null != touchCtrl.TouchPlayer)
        {
			// The message is already sent at this point, so a missing lover info skips only the
			// local sound and reaction.
			CloseFriendInfo friendInfo = LoverLogicMain.Instance.MyLoverInfo;
			if (friendInfo == null)
			{
				return;
			}

            // The touched player's sex picks both the sound and the male or female function, with
            // PlayerSex 0 counting as male.
            bool isMale = touchCtrl.TouchPlayer.PlayerSex == 0;
            TouchAnimation animInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetTouchAnimation(touchCtrl.PartId);
            SoundTools.PlaySound((SOUND_ID)(isMale ? animInfo.MaleSound : animInfo.FemaleSound));

            // 处理漫游点击我的行为(播放动作，表情等)
            PlayerControl playerControl = GlobalScriptInstanceMgr.Instance._PlayerControl;
            DancePlayer doPlayer = playerControl.ControlPlayer;
            DancePlayer touchPlayer = touchCtrl.TouchPlayer;
            HandleTarget handleTarget = new HandleTarget(doPlayer, touchPlayer);

            // Whether the controlled player is VIP picks the VIP or plain function for each sex.
            // isMale then chooses between the two.
            int func = playerControl.ControlPlayer.IsVip() ? animInfo.MaleVIPFunc : animInfo.MaleFunc;
            int funcB = playerControl.ControlPlayer.IsVip() ? animInfo.FemaleVIPFunc : animInfo.FemaleFunc;
			FuncMethods.HandleFuncExec(handleTarget, isMale ? func : funcB, null);
        }
    }
}
