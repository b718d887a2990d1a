/*
 * Fills the info panel of a close-friend card: the relation-name input, both players' profile
 * blocks, the love level and its award icon, the love value and its title, and the special days.
 * Show-detail, friend-info and intimacy events all lead into SetInfo, which redraws every part
 * from the given info plus the current business card. The panel also takes edits: a relation
 * rename goes through a cost prompt before saving, and mood text and voice recordings are saved
 * directly. iconId keeps the loaded award icon so it can be released on reload and destroy.
 */
using System;
using UnityEngine;

/// <summary>
/// 亲友阅历卡信息组
/// </summary>
[AddComponentMenu("rrmusic/Lover/LoverInfoGroup")]
public class LoverInfoGroup : MonoBehaviour
{
    /// <summary>
    /// Base for special-day message ids: day names are counted from 1, so DayName 1 maps to 710 and
    /// DayName 3 to 712.
    /// </summary>
    private const int k_MISSION_MSG_ID_BEGIN = 710;

    private UIInput inputRelation;
    private UILabel txtLevel;
    private UILabel txtLoveVal;
    private UILabel txtValTitle;
    private UILabel txtSpecialDay;

    /// <summary>
    /// Id of the award icon loaded into texGiftIcon, or zero before any load.
    /// </summary>
    private int iconId;
    private UITexture texGiftIcon;
    private GameObject objGiftBtn;

	private LoverBaseInfo cboSelfInfo;
	private LoverBaseInfo cboFriendInfo;
	private UIDraggablePanel dragPanel;

	/// <summary>
	/// 设置信息
	/// </summary>
	/// <param name="info">亲友卡.</param>
	public void SetInfo(CloseFriendInfo info)
	{
		// Needs both the current business card and the friend info; if either is null the whole
		// panel keeps its old content.
		ZenmeTec.BusinessCardInfo cardInfo = LoverLogicMain.Instance.CurrBusinessCardInfo;
		if (cardInfo == null || info == null)
		{
			return;
		}

		if (null != inputRelation)
		{
			if (info.RelationshipSelf == null)
			{
				// Turns a null relation into an empty string on the shared info object, so the
				// friend block below also gets a string. The field is only normalised when the
				// input exists.
				info.RelationshipSelf = string.Empty;
			}
			inputRelation.text = info.RelationshipSelf;
			if (string.IsNullOrEmpty(info.RelationshipSelf))
			{
				inputRelation.defaultText = string.Empty;
			}
			// The relation can only be edited on the player's own card.
			inputRelation.enabled = LoverLogicMain.Instance.IsSelf;
		}

		if (null != cboSelfInfo)
		{
			// The profile blocks are crossed: the self block gets RelationshipFriend and the
			// friend block gets RelationshipSelf.
			cboSelfInfo.SetInfo(true, info.RelationshipFriend, cardInfo.Name, cardInfo.Sex, cardInfo.VipLevel, cardInfo.TagId, cardInfo.GuildName, cardInfo.HeadIconId,
				info.MoodMessageSelf, info.VoiceMessageSelf);
		}

		if (null != cboFriendInfo)
		{
			ZenmeTec.PlayerBaseInfo playerBaseInfo = info.PlayerBaseInfo;
			cboFriendInfo.SetInfo(false, info.RelationshipSelf, playerBaseInfo.Name, playerBaseInfo.Sex, playerBaseInfo.VipLevel, playerBaseInfo.TagId, playerBaseInfo.GuildName, playerBaseInfo.HeadIcon,
				info.MoodMessageFriend, info.VoiceMessageFriend);
		}

		{
			// The level comes from the love value. A null result leaves the level label and award
			// icon as they were.
			LoverExp exp = GlobalScriptInstanceMgr.Instance._DataLoader.GetLoverExpByVal(info.LoveVal);
			if (null != txtLevel && exp != null)
			{
				txtLevel.text = exp.Name;
			}

			// 激活礼物
			if (null != objGiftBtn)
			{
				objGiftBtn.SetActive(LoverLogicMain.Instance.IsSelf);
			}
			if (LoverLogicMain.Instance.IsSelf && exp != null && null != texGiftIcon)
			{
				// Releases the previously loaded icon before loading the new award, so repeated
				// refreshes do not pile up icons.
				if (iconId > 0)
				{
					ItemIconLoader.Instance.Delete(iconId);
				}
				iconId = exp.AwardId;
				ItemIconLoader.Instance.LoadIcon(iconId, texGiftIcon, OnTexLoadCallback);
			}
		}

		if (null != txtValTitle)
        {
            // Uses the married title only when a controlled player exists and is married;
            // otherwise it uses the default title.
            bool isMarryed = false;
            if (null != GlobalScriptInstanceMgr.Instance._PlayerControl && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            {
                if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.isMarryed)
			    {
                    isMarryed = true;
			    }
            }
			MESSAGE_ID msgId = isMarryed ? MESSAGE_ID.LOVER_LOVE_VAL_TITLE_2 : MESSAGE_ID.LOVER_LOVE_VAL_TITLE;
			txtValTitle.text = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(msgId);
        }

		if (null != txtLoveVal)
		{
			txtLoveVal.text = info.LoveVal.ToString();
		}

		// 纪念日
		if (null != txtSpecialDay)
		{
			// Builds one line per non-null day, each ending in a newline. With no message or no
			// days the label is cleared to empty.
			string txtStr = string.Empty;
			ZenmeTec.SCSpecialDaysMsg msg = LoverLogicMain.Instance.CurrSpecialDayMsg;
			if (msg != null)
			{
				if (msg.Days != null)
				{
					for (int i = 0; i < msg.Days.Count; ++i)
					{
						var day = msg.Days[i];
						if (day == null)
						{
							continue;
						}
						int txtMsgId = k_MISSION_MSG_ID_BEGIN + day.DayName - 1;
						DateTime time = MathUtility.TransSrvTimeStampToLocalTime(day.Time);
						string text = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(txtMsgId);
						// Fills the day's message text with the year, month and day of the server
						// timestamp converted to local time.
						text = StringFormat.Format(text, time.Year, time.Month, time.Day);
						txtStr += text + "\n";
					}
				}
			}
			txtSpecialDay.text = txtStr;
		}
	}

    #region Unity

    void Awake()
    {
        txtLoveVal = NGUITools.FindChildComponent<UILabel>(gameObject, "InfoPanel/InfoList/1CloseRelationG/HeartGrounp/LoveVal");
        txtValTitle = NGUITools.FindChildComponent<UILabel>(gameObject, "InfoPanel/InfoList/1CloseRelationG/HeartGrounp/LabelCloseVelueTitle");
        txtLevel = NGUITools.FindChildComponent<UILabel>(gameObject, "InfoPanel/InfoList/1CloseRelationG/HeartGrounp/FontClose");
        inputRelation = NGUITools.FindChildComponent<UIInput>(gameObject, "InfoPanel/InfoList/1CloseRelationG/Relation/Input");
        txtSpecialDay = NGUITools.FindChildComponent<UILabel>(gameObject, "InfoPanel/InfoList/2CloseMissionG/SpecialDayGroup/Label");

        texGiftIcon = NGUITools.FindChildComponent<UITexture>(gameObject, "InfoPanel/InfoList/1CloseRelationG/HeartGrounp/GiftBtn/Background");
        objGiftBtn = NGUITools.FindChild(gameObject, "InfoPanel/InfoList/1CloseRelationG/HeartGrounp/GiftBtn");

        cboSelfInfo = NGUITools.FindChildComponent<LoverBaseInfo>(gameObject, "InfoPanel/InfoList/1CloseRelationG/MyGroup");
        cboFriendInfo = NGUITools.FindChildComponent<LoverBaseInfo>(gameObject, "InfoPanel/InfoList/1CloseRelationG/FriendGroup");
        dragPanel = NGUITools.FindChildComponent<UIDraggablePanel>(gameObject, "InfoPanel");

        EventMgr.Instance.RegisterEvent(EEventType.Lover_ShowDetail, OnShowDetail);
        EventMgr.Instance.RegisterEvent(EEventType.Lover_RecordVoiceMessage, OnRecordVoiceMessage);
		EventMgr.Instance.RegisterEvent(EEventType.Lover_UpdateFriendInfo, OnUpdateFriendInfo);
		EventMgr.Instance.RegisterEvent(EEventType.Lover_MoveInfoToTop, OnMoveInfoToTop);
		EventMgr.Instance.RegisterEvent(EEventType.UpdatePlayerIntimacy, OnUpdatePlayerIntimacy);
    }

    void Start()
    {
        if (null != inputRelation)
        {
            // Submitting the relation text opens a cost prompt instead of saving at once.
            inputRelation.onSubmit = OnRelationSubmit;
        }

        // 心情留言
        if (null != cboSelfInfo && null != cboSelfInfo.InputMessage)
        {
            cboSelfInfo.InputMessage.onSubmit = OnMoodSubmit;
        }
    }

    void OnDestroy()
    {
        // Releases the last loaded award icon along with the component.
        ItemIconLoader.Instance.Delete(iconId);

        EventMgr.Instance.UnRegisterEvent(EEventType.Lover_ShowDetail, OnShowDetail);
        EventMgr.Instance.UnRegisterEvent(EEventType.Lover_RecordVoiceMessage, OnRecordVoiceMessage);
		EventMgr.Instance.UnRegisterEvent(EEventType.Lover_UpdateFriendInfo, OnUpdateFriendInfo);
		EventMgr.Instance.UnRegisterEvent(EEventType.Lover_MoveInfoToTop, OnMoveInfoToTop);
		EventMgr.Instance.UnRegisterEvent(EEventType.UpdatePlayerIntimacy, OnUpdatePlayerIntimacy);
    }

    #endregion

    private void OnShowDetail(object param)
    {
		// Non-positive ids are ignored. Otherwise the id is not used further, and the panel
		// redraws from CurrLoverInfo.
		long charId = (long)param;
		if (charId <= 0)
		{
			return;
		}
        CloseFriendInfo info = LoverLogicMain.Instance.CurrLoverInfo;
		SetInfo(info);
    }

    private void OnTexLoadCallback(object param)
    {
        if (null != texGiftIcon)
        {
            texGiftIcon.MakePixelPerfect();
        }
    }

    private void OnRelationSubmit(string text)
    {
        int cost = 0;
        BaseCfg cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg();
        if (cfg != null && cfg.BestFriend != null)
        {
            // Cost falls back to 0 when the base config or its BestFriend section is missing, and
            // the prompt is still shown.
            cost = cfg.BestFriend.BestFriendNameCost;
        }
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.LOVER_MOD_RELATION_CONFIRM, OnChangeRelationConfirm, text, cost);
    }

    private void OnChangeRelationConfirm(bool ok, object param)
    {
        if (ok)
        {
            // On OK the param is saved as the new relation. On cancel nothing is saved and nothing
            // here resets the input.
            string txt = (string)param;
            LoverLogicMain.Instance.SaveRelationship(txt);
        }
    }

	/// <summary>
	/// 留言（录音文件名）
	/// </summary>
    private void OnRecordVoiceMessage(object param)
    {
        string text = (string)param;
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
		// Voice and text messages share one save call. Each path fills only its own argument and
		// passes null for the other.
		LoverLogicMain.Instance.SaveMoodWordsMsg(null, text);
    }

	/// <summary>
	/// 心情输入
	/// </summary>
	private void OnMoodSubmit(string text)
    {
		LoverLogicMain.Instance.SaveMoodWordsMsg(text, null);
    }

	/// <summary>
	/// 更新亲友卡信息
	/// </summary>
	private void OnUpdateFriendInfo(object param)
	{
        CloseFriendInfo info = (CloseFriendInfo)param;
		if (info == null)
		{
			return;
		}

		this.SetInfo(info);
	}

    /// <summary>
    /// 礼物消息提示上移
    /// </summary>
    private void OnMoveInfoToTop(object param)
    {
        if (null != dragPanel)
        {
            // Calls RestrictWithoutBoundsV(false) on the scrolling info panel.
            dragPanel.RestrictWithoutBoundsV(false);
        }
    }

	// 更新亲密度
	private void OnUpdatePlayerIntimacy(object param)
	{
		// Intimacy changes redraw only the player's own card, using MyLoverInfo instead of the
		// event data.
		if (!LoverLogicMain.Instance.IsSelf)
		{
			return;
		}

		PlayerIntimacy playerIntimacy = (PlayerIntimacy)param;
        this.SetInfo(LoverLogicMain.Instance.MyLoverInfo);
	}
}
