/*
 * Fills the close-friend info panel from a CloseFriendInfo through SetInfo: the relation text,
 * both sides' profile groups, the intimacy level name, the love value and the level's gift icon.
 * SetInfo runs on the ShowDetail, UpdateFriendInfo and UpdatePlayerIntimacy events. Edits to the
 * relation and mood inputs go to CloseFriendLogicMain, with the relation change saved only after a
 * cost confirmation. Controls are found by path in Awake and their submit callbacks are wired in
 * Start. Events registered in Awake are removed in OnDestroy, along with the loaded icon.
 */
using ZenmeTec;
using UnityEngine;

[AddComponentMenu("rrmusic/CloseFriend/CloseFriendInfoGroup")]
public class CloseFriendInfoGroup : MonoBehaviour
{
	private UIInput inputRelation;

	private UILabel txtLevel;

	private UILabel txtLoveVal;

	/// <summary>
	/// Id of the item icon last requested from ItemIconLoader, kept so it can be deleted before the
	/// next load and in OnDestroy; 0 means none has been loaded yet.
	/// </summary>
	private int iconId;

	private UITexture texGiftIcon;

	private GameObject objGiftBtn;

	private CloseFriendBaseInfo cboSelfInfo;

	private CloseFriendBaseInfo cboFriendInfo;

	private UIDraggablePanel dragPanel;

	public void SetInfo(CloseFriendInfo info)
	{
		BusinessCardInfo currBusinessCardInfo = CloseFriendLogicMain.Instance.CurrBusinessCardInfo;
		// Nothing is updated unless both the current business card and a record exist, so a failed
		// lookup in the event handlers leaves the panel as it was.
		if (currBusinessCardInfo == null || info == null)
		{
			return;
		}
		if (null != this.inputRelation)
		{
			// A null relation is replaced by an empty string on the record itself, and an empty
			// relation also clears the input's placeholder text.
			if (info.RelationshipSelf == null)
			{
				info.RelationshipSelf = string.Empty;
			}
			this.inputRelation.text = info.RelationshipSelf;
			if (string.IsNullOrEmpty(info.RelationshipSelf))
			{
				this.inputRelation.defaultText = string.Empty;
			}
			// Editing is enabled only when IsSelf is true; otherwise the text is display-only.
			this.inputRelation.enabled = CloseFriendLogicMain.Instance.IsSelf;
		}
		if (null != this.cboSelfInfo)
		{
			// The self group is handed the friend-side relationship and the friend group the
			// self-side one, each alongside that side's own mood and voice message.
			this.cboSelfInfo.SetInfo(true, info.RelationshipFriend, currBusinessCardInfo.Name, currBusinessCardInfo.Sex, currBusinessCardInfo.VipLevel, currBusinessCardInfo.TagId, currBusinessCardInfo.GuildName, currBusinessCardInfo.HeadIconId, info.MoodMessageSelf, info.VoiceMessageSelf);
		}
		if (null != this.cboFriendInfo)
		{
			PlayerBaseInfo playerBaseInfo = info.PlayerBaseInfo;
			this.cboFriendInfo.SetInfo(false, info.RelationshipSelf, playerBaseInfo.Name, playerBaseInfo.Sex, playerBaseInfo.VipLevel, playerBaseInfo.TagId, playerBaseInfo.GuildName, playerBaseInfo.HeadIcon, info.MoodMessageFriend, info.VoiceMessageFriend);
		}
		// The level name and the gift come from the BestFriendExp row matched by LoveVal; when no
		// row matches, the level text and the gift icon keep their old content.
		BestFriendExp bestFriendExpByVal = GlobalScriptInstanceMgr.Instance._DataLoader.GetBestFriendExpByVal(info.LoveVal);
		if (null != this.txtLevel && bestFriendExpByVal != null)
		{
			this.txtLevel.text = bestFriendExpByVal.Name;
		}
		if (null != this.objGiftBtn)
		{
			this.objGiftBtn.SetActive(CloseFriendLogicMain.Instance.IsSelf);
		}
		if (CloseFriendLogicMain.Instance.IsSelf && bestFriendExpByVal != null && null != this.texGiftIcon)
		{
			// The previous icon is deleted before its id is overwritten, so only one icon is held
			// at a time.
			if (this.iconId > 0)
			{
				ItemIconLoader.Instance.Delete(this.iconId);
			}
			this.iconId = bestFriendExpByVal.AwardId;
			ItemIconLoader.Instance.LoadIcon(this.iconId, this.texGiftIcon, this.OnTexLoadCallback, null);
		}
		if (null != this.txtLoveVal)
		{
			this.txtLoveVal.text = info.LoveVal.ToString();
		}
	}

	private void Awake()
	{
		this.txtLoveVal = NGUITools.FindChildComponent<UILabel>(base.gameObject, "InfoPanel/InfoList/1CloseRelationG/CloseGiftGrounp/LoveVal");
		this.txtLevel = NGUITools.FindChildComponent<UILabel>(base.gameObject, "InfoPanel/InfoList/1CloseRelationG/CloseGiftGrounp/FontClose");
		this.inputRelation = NGUITools.FindChildComponent<UIInput>(base.gameObject, "InfoPanel/InfoList/1CloseRelationG/Relation/Input");
		this.texGiftIcon = NGUITools.FindChildComponent<UITexture>(base.gameObject, "InfoPanel/InfoList/1CloseRelationG/CloseGiftGrounp/GiftBtn/Background");
		this.objGiftBtn = NGUITools.FindChild(base.gameObject, "InfoPanel/InfoList/1CloseRelationG/CloseGiftGrounp/GiftBtn");
		this.cboSelfInfo = NGUITools.FindChildComponent<CloseFriendBaseInfo>(base.gameObject, "InfoPanel/InfoList/1CloseRelationG/MyGroup");
		this.cboFriendInfo = NGUITools.FindChildComponent<CloseFriendBaseInfo>(base.gameObject, "InfoPanel/InfoList/1CloseRelationG/FriendGroup");
		this.dragPanel = NGUITools.FindChildComponent<UIDraggablePanel>(base.gameObject, "InfoPanel");
		EventMgr.Instance.RegisterEvent(EEventType.CloseFriend_ShowDetail, new HandleEvent(this.OnShowDetail));
		EventMgr.Instance.RegisterEvent(EEventType.CloseFriend_RecordVoiceMessage, new HandleEvent(this.OnRecordVoiceMessage));
		EventMgr.Instance.RegisterEvent(EEventType.CloseFriend_UpdateFriendInfo, new HandleEvent(this.OnUpdateFriendInfo));
		EventMgr.Instance.RegisterEvent(EEventType.CloseFriend_MoveInfoToTop, new HandleEvent(this.OnMoveInfoToTop));
		EventMgr.Instance.RegisterEvent(EEventType.UpdatePlayerIntimacy, new HandleEvent(this.OnUpdatePlayerIntimacy));
	}

	private void Start()
	{
		if (null != this.inputRelation)
		{
			this.inputRelation.onSubmit = new UIInput.OnSubmit(this.OnRelationSubmit);
		}
		if (null != this.cboSelfInfo && null != this.cboSelfInfo.InputMessage)
		{
			this.cboSelfInfo.InputMessage.onSubmit = new UIInput.OnSubmit(this.OnMoodSubmit);
		}
	}

	private void OnDestroy()
	{
		ItemIconLoader.Instance.Delete(this.iconId);
		EventMgr.Instance.UnRegisterEvent(EEventType.CloseFriend_ShowDetail, new HandleEvent(this.OnShowDetail));
		EventMgr.Instance.UnRegisterEvent(EEventType.CloseFriend_RecordVoiceMessage, new HandleEvent(this.OnRecordVoiceMessage));
		EventMgr.Instance.UnRegisterEvent(EEventType.CloseFriend_UpdateFriendInfo, new HandleEvent(this.OnUpdateFriendInfo));
		EventMgr.Instance.UnRegisterEvent(EEventType.CloseFriend_MoveInfoToTop, new HandleEvent(this.OnMoveInfoToTop));
		EventMgr.Instance.UnRegisterEvent(EEventType.UpdatePlayerIntimacy, new HandleEvent(this.OnUpdatePlayerIntimacy));
	}

	private void OnShowDetail(object param)
	{
		long num = (long)param;
		if (num <= 0L)
		{
			return;
		}
		CloseFriendInfo closeFriendInfo = CloseFriendLogicMain.Instance.GetCloseFriendInfo(num);
		this.SetInfo(closeFriendInfo);
	}

	private void OnTexLoadCallback(object param)
	{
		if (null != this.texGiftIcon)
		{
			this.texGiftIcon.MakePixelPerfect();
		}
	}

	private void OnRelationSubmit(string text)
	{
		// The cost shown in the dialog falls back to 0 when the base config or its BestFriend
		// section is missing; the typed text goes along as the dialog param.
		int num = 0;
		BaseCfg baseCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg();
		if (baseCfg != null && baseCfg.BestFriend != null)
		{
			num = baseCfg.BestFriend.BestFriendNameCost;
		}
		MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.CLOSE_FRIEND_MOD_RELATION_CONFIRM, new MessageBox.MsgBoxCallback(this.OnChangeRelationConfirm), text, new object[]
		{
			num
		});
	}

	private void OnChangeRelationConfirm(bool ok, object param)
	{
		if (!ok)
		{
			return;
		}
		// The param is the submitted relation string from OnRelationSubmit, saved for the GUI's
		// selected friend.
		string relation = (string)param;
		CloseFriendLogicMain.Instance.SaveRelationship(GUICloseFriend.CurrSelectCloseFriendId, relation);
	}

	private void OnRecordVoiceMessage(object param)
	{
		string message = (string)param;
		// Null or empty recordings are ignored; the message is saved as the voice part, with null
		// for the mood text.
		if (string.IsNullOrEmpty(message))
		{
			return;
		}
		CloseFriendLogicMain.Instance.SaveMoodWordsMsg(GUICloseFriend.CurrSelectCloseFriendId, null, message);
	}

	private void OnMoodSubmit(string text)
	{
		// Mood text goes in the mood slot with a null voice message, the reverse of
		// OnRecordVoiceMessage.
		CloseFriendLogicMain.Instance.SaveMoodWordsMsg(GUICloseFriend.CurrSelectCloseFriendId, text, null);
	}

	private void OnUpdateFriendInfo(object param)
	{
		CloseFriendInfo info = (CloseFriendInfo)param;
		if (info == null)
		{
			return;
		}
		this.SetInfo(info);
	}

	private void OnMoveInfoToTop(object param)
	{
		if (null != this.dragPanel)
		{
			// Runs on CloseFriend_MoveInfoToTop, which CloseFriendBtnEvent fires.
			this.dragPanel.RestrictWithoutBoundsV(false, false);
		}
	}

	private void OnUpdatePlayerIntimacy(object param)
	{
		if (!CloseFriendLogicMain.Instance.IsSelf)
		{
			return;
		}
		PlayerIntimacy playerIntimacy = (PlayerIntimacy)param;
		// Only the event's charId is used; the panel is rebuilt from the stored record rather than
		// from the event's val.
		this.SetInfo(CloseFriendLogicMain.Instance.GetCloseFriendInfo(playerIntimacy.charId));
	}
}
