/*
 * Client-side singleton that keeps the local player's lover data and the lover data of whichever
 * character's lover page is being shown, sends lover requests to the server and applies the
 * replies. Each outgoing request (query, add, accept, delete, save relationship, mood words or
 * pose, special days, wedding rings) has a matching On handler that updates the cached fields and
 * fires EventMgr events the lover UI listens to. The "my" fields describe the local player, and
 * the "curr" fields describe the character in currShowCharId. ShowUI sets that id and queries;
 * OnQueryLover then opens the UI, and OnUIDestroy resets the id to zero. Incoming lover requests
 * are queued and shown one message box at a time.
 */
using System;
using System.Collections.Generic;
using ZenmeTec;
using UnityEngine;

public class LoverLogicMain
{
	#region Lover
	/// <summary>
	/// Zero means no lover page is being shown; OpenUI replaces zero with the local player's id.
	/// </summary>
	private long currShowCharId;  //当前显示过得玩家id
    /// <summary>
    /// Null means the local player has no lover; IsHaveLover, IsLover and every Save method depend
    /// on this.
    /// </summary>
    private CloseFriendInfo myLoverInfo;
    private ZenmeTec.SCSpecialDaysMsg mySpecialDayMsg = null;
    /// <summary>
    /// Bit mask from the server's IdHadTaken; bit level-1 set means the ring of that level has been
    /// taken.
    /// </summary>
    private int myWeddingAge = 0;

    /// <summary>
    /// These hold data for the character in currShowCharId and can refer to the same object as
    /// myLoverInfo when that page is the player's own.
    /// </summary>
    private CloseFriendInfo currLoverInfo = null;
    private ZenmeTec.SCLoverInfoMsg currLoverMsg = null;
    private ZenmeTec.SCSpecialDaysMsg currSpecialDayMsg = null;

    /// <summary>
    /// Created on first read of Instance and kept for the rest of the run.
    /// </summary>
    private static LoverLogicMain mInstance = null;
    public static LoverLogicMain Instance
    {
        get
        {
            if (null == mInstance)
            {
                mInstance = new LoverLogicMain();
            }
            return mInstance;
        }
    }

    public bool IsSelf
    {
        // False while the local business card is not loaded, so no page counts as the player's own
        // before then.
        get
        {
            ZenmeTec.BusinessCardInfo info = GlobalScriptInstanceMgr.selfBusinessCardInfo;
            if (info == null)
            {
                return false;
            }
            return (info.CharId == currShowCharId);
        }
    }

	public long CurrShowCharId
	{
		get
		{
			return currShowCharId;
		}
	}

	public ZenmeTec.BusinessCardInfo CurrBusinessCardInfo
	{
		get
		{
			// Own page reads the local card; any other page reads BusinessCardMgr's current card.
			return IsSelf ? GlobalScriptInstanceMgr.selfBusinessCardInfo : BusinessCardMgr.Instance.CurrBusinessCardInfo;
		}
	}

    public bool IsLover(long charId)
    {
        if(null != myLoverInfo)
        {
            return ( myLoverInfo.PlayerBaseInfo.CharId == charId );
        }
        return false;
    }

    public bool IsHaveLover
    {
        get
        {
            return ( null != myLoverInfo );
        }
    }

    public CloseFriendInfo MyLoverInfo
    {
        get
        {
            return myLoverInfo;
        }
    }

    public int MyWeddingAge
    {
        get
        {
            return myWeddingAge;
        }
    }

    public CloseFriendInfo CurrLoverInfo
    {
        get
        {
            return currLoverInfo;
        }
    }

    public ZenmeTec.SCSpecialDaysMsg CurrSpecialDayMsg
    {
        get
        {
            return currSpecialDayMsg;
        }
    }

    public ZenmeTec.SCLoverInfoMsg CurrLoverMsg
    {
        get
        {
            return currLoverMsg;
        }
    }

    /// <summary>
    /// Example: myWeddingAge 5 (binary 101) gives true for level 1 (bit 0), false for level 2 (bit
    /// 1), true for level 3 (bit 2); levels of zero or below return false before any shift.
    /// </summary>
    public bool IsWeddingRingTake(int level)
    {
        if(level <= 0)
        {
            return false;
        }
        return (0 != (this.MyWeddingAge & (1 << (level - 1))));
    }

    /// <summary>
    /// The UI is not opened here; OnQueryLover opens it once the reply for this id arrives.
    /// </summary>
    public void ShowUI(long charId)
    {
        currShowCharId = charId;
        QueryLover(charId);
    }

    public void CloseUI()
    {
        GUILover ui = GlobalScriptInstanceMgr.Instance._DynamicUI.LoverUI;
        if (null != ui && ui.IsActive())
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.LoverUI);
        }
    }

    /// <summary>
    /// With no page chosen yet, this defaults to the player's own page and copies the cached own
    /// lover and special-day data into the curr fields.
    /// </summary>
    public void OpenUI()
    {
        if (!ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.Lover))
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNC_IS_NOT_OPEN, 2.0f);
            return;
        }
        if(this.currShowCharId == 0 && GlobalScriptInstanceMgr.selfBusinessCardInfo != null)
        {
            this.currShowCharId = GlobalScriptInstanceMgr.selfBusinessCardInfo.CharId;
            this.currLoverInfo = this.MyLoverInfo;
            this.currSpecialDayMsg = this.mySpecialDayMsg;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.LoverUI, GUIBase.EUIShowType.PopChild);
    }

    public void OnUIInit()
    {
        // currLoverInfo can still be null here if no lover reply has been applied.
        EventMgr.Instance.FireEvent(EEventType.Lover_UpdateFriendInfo, this.currLoverInfo);
    }

    public void OnUIDestroy()
    {
        // With the id at zero, later lover replies no longer reopen the UI, and IsSelf turns
        // false.
        currShowCharId = 0;
    }

    /// <summary>
    /// Needs the local business card; without it nothing is sent. Also asks for the wedding-ring
    /// mask, which ShowUI does not.
    /// </summary>
    public void QueryLover()
    {
        BusinessCardInfo info = GlobalScriptInstanceMgr.selfBusinessCardInfo;
        if(info != null)
        {
            QueryLover(info.CharId);
            QueryWeddingAge();
        }
    }

    public void QueryLover(long charId)
    {
        CSLoverInfoMsg msg = new CSLoverInfoMsg();
        msg.CharId = charId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
        // Each lover query is paired with a special-days query for the same character.
        QuerySpecialDay(charId);
    }

    /// <summary>
    /// The reply is stored and Lover_LoverMsg fired before checking whose it is. A reply for the
    /// local player replaces both myLoverInfo and currLoverInfo with one new object, even if
    /// another page is shown; a reply for the shown character replaces only currLoverInfo; any
    /// other reply stops here.
    /// </summary>
    public void OnQueryLover(ZenmeTec.SCLoverInfoMsg msg)
    {
        if(null == msg || null == msg.LoverInfo)
        {
            return;
        }
        this.currLoverMsg = msg;
        EventMgr.Instance.FireEvent(EEventType.Lover_LoverMsg, msg);

        BusinessCardInfo info = GlobalScriptInstanceMgr.selfBusinessCardInfo;
        if (info == null)
        {
            return;
        }
        if (info.CharId == msg.CharId)
        {
            myLoverInfo = new CloseFriendInfo();
            currLoverInfo = MyLoverInfo;
            NoticeSystem.Instance.DeleteDynamic(msg.CharId, NotificationType.BE_MY_LOVER);
        }
        else if (currShowCharId == msg.CharId)
        {
            currLoverInfo = new CloseFriendInfo();
        }
        else
        {
            return;
        }
        // In the own branch both fields point to this object, so one Copy updates both.
        currLoverInfo.Copy(msg.LoverInfo);
        EventMgr.Instance.FireEvent(EEventType.Lover_UpdateFriendInfo, currLoverInfo);
        // Opens the UI only between ShowUI or OpenUI and OnUIDestroy.
        if (currShowCharId != 0)
        {
            this.OpenUI();
        }
    }

    public void AddLover(long charId)
    {
        CSBeMyLoverMsg msg = new CSBeMyLoverMsg();
        msg.CharId = charId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void AgreeLover(long charId, bool agree)
    {
        // Requests are ignored while a lover exists. Accepting one also drops every other queued
        // request.
        if (this.IsHaveLover)
        {
            return;
        }
        if(agree)
        {
            this.listAddLoverRequest.Clear();
        }
        CSAcceptLoverMsg msg = new CSAcceptLoverMsg();
        msg.CharId = charId;
        msg.Agreed = agree;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void OnAddLover(ZenmeTec.SCBeLoversResultMsg msg)
    {
        if (null == msg || null == GlobalScriptInstanceMgr.selfBusinessCardInfo)
        {
            return;
        }
        // REFUSE, SELF_HAS_LOVER and OTHER_HAS_LOVER show a tip with the other player's name and
        // stop; any other result is treated as success.
        switch(msg.Result)
        {
            case (sbyte)ZenmeTec.SCBeLoversResultMsg_Result.REFUSE:
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.LOVER_ADD_REFUSE, 2.0f, msg.Name);
                return;
            }
            case (sbyte)ZenmeTec.SCBeLoversResultMsg_Result.SELF_HAS_LOVER:
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.LOVER_ADD_SELF_HAS_LOVER, 2.0f, msg.Name);
                return;
            }
            case (sbyte)ZenmeTec.SCBeLoversResultMsg_Result.OTHER_HAS_LOVER:
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.LOVER_ADD_OTHER_HAS_LOVER, 2.0f, msg.Name);
                return;
            }
            default:
            {
                break;
            }
        }
        if(null == msg.Info || null == msg.Info.PlayerBaseInfo)
        {
            return;
        }

        EventMgr.Instance.FireEvent(EEventType.Lover_BecomLover, msg.Info.PlayerBaseInfo.CharId);
        if (null != this.listAddLoverRequest)
        {
            this.listAddLoverRequest.Clear();
        }

        // The new lover is removed from the local close-friend and friend lists.
        CloseFriendLogicMain.Instance.DelCloseFriendSimulate(msg.Info.PlayerBaseInfo.CharId);
        FriendLogicMain.Instance.DelFriendSimulate(msg.Info.PlayerBaseInfo.CharId);

        myLoverInfo = new CloseFriendInfo();
        myLoverInfo.Copy(msg.Info);
        // Special days are re-queried for the local player; OnQuerySpecialDay stores them only now
        // that myLoverInfo is set.
        QuerySpecialDay(GlobalScriptInstanceMgr.selfBusinessCardInfo.CharId);
        if(this.IsSelf)
        {
            EventMgr.Instance.FireEvent(EEventType.Lover_UpdateFriendInfo, this.MyLoverInfo);
        }
        if(myLoverInfo != null)
        {
            NoticeSystem.Instance.DeleteDynamic(myLoverInfo.PlayerBaseInfo.CharId, NotificationType.BE_MY_LOVER);
        }
        // A locally built reply makes CurrLoverMsg reflect the new lover without waiting for a
        // server query.
        currLoverMsg = new SCLoverInfoMsg();
        currLoverMsg.CharId = GlobalScriptInstanceMgr.selfBusinessCardInfo.CharId;
        currLoverMsg.LoverInfo = myLoverInfo;

        // If the friend panel is on the lover page but the lover UI has no object, the page is
        // rebuilt.
        if (FriendLogicMain.Instance.CurrentFriendPage == EFriendUIPage.Lover)
        {
            GUILover ui = GlobalScriptInstanceMgr.Instance._DynamicUI.LoverUI;
            if (ui == null || !ui.IsHaveUIObject())
            {
                FriendLogicMain.Instance.ShowLoverPage();
            }
        }
    }

    /// <summary>
    /// Pending lover requests in arrival order; the head is the one shown in the message box.
    /// </summary>
    private List<SCBeMyLoverRequestMsg> listAddLoverRequest = new List<SCBeMyLoverRequestMsg>();
    public void RecvAddLoverRequest(ZenmeTec.SCBeMyLoverRequestMsg msg)
    {
        if (null == msg)
        {
            return;
        }
        this.listAddLoverRequest.Add(msg);
        TryPostAddLoverRequest();
    }
    /// <summary>
    /// True while a message box for the head request is open, so a second box is not stacked.
    /// </summary>
    private bool bPostAddLoverRequest = false;
    private void TryPostAddLoverRequest()
    {
        // Inside the dance room nothing is shown and requests stay queued until the next
        // RecvAddLoverRequest or answer callback runs this again.
        if (bPostAddLoverRequest == false && listAddLoverRequest.Count > 0 && (MusicDemoMain.InDanceRoom == false))
        {
            bPostAddLoverRequest = true;
            MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.LOVER_ADD_REQUEST, TryPostAddLoverRequestCallBack, listAddLoverRequest[0].CharId, listAddLoverRequest[0].Name);
        }
    }
    /// <summary>
    /// obj is the CharId passed to the box. The answer is sent, the head removed and the next
    /// request shown.
    /// </summary>
    private void TryPostAddLoverRequestCallBack(bool bOK, object obj)
    {
        bPostAddLoverRequest = false;
        Int64 CharId = (Int64)obj;
        AgreeLover(CharId, bOK);
        // Accepting may already have cleared the list inside AgreeLover, so the head is removed
        // only if one remains.
        if (listAddLoverRequest.Count > 0)
            listAddLoverRequest.RemoveAt(0);
        TryPostAddLoverRequest();
    }

    public void DelLover()
    {
        if (!IsHaveLover)
        {
            return;
        }
        // The lover is removed through the close-friend delete message.
        CSDeleteCloseFriendMsg msg = new CSDeleteCloseFriendMsg();
        msg.CharId = MyLoverInfo.PlayerBaseInfo.CharId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void OnDelLover(ZenmeTec.SCDeleteCloseFriendResultMsg msg)
    {
        if (null == msg)
        {
            return;
        }
        // The delete reply and the delete notify message both end in DeleteLoverImpl.
        DeleteLoverImpl();
    }

    public void OnDelLoverNotify(ZenmeTec.SCDeleteCloseFriendNotifyMsg msg)
    {
        if (null == msg)
        {
            return;
        }
        DeleteLoverImpl();
    }

    /// <summary>
    /// Clears only myLoverInfo; currLoverInfo and mySpecialDayMsg keep their old values. On the
    /// friend panel's lover page a no-info tip is shown.
    /// </summary>
    private void DeleteLoverImpl()
    {
        if(this.myLoverInfo != null)
        {
            NoticeSystem.Instance.DeleteDynamic(myLoverInfo.PlayerBaseInfo.CharId, NotificationType.BE_MY_LOVER);
        }
        this.myLoverInfo = null;
        this.CloseUI();
        if(FriendLogicMain.Instance.CurrentFriendPage == EFriendUIPage.Lover)
        {
            EventMgr.Instance.FireEvent(EEventType.Friend_ShowNoInfoTip, true);
        }
    }

    public void SaveRelationship(string message)
    {
        if (!IsHaveLover)
        {
            return;
        }
        CSSaveRelationshipMsg msg = new CSSaveRelationshipMsg();
        msg.ToCharId = MyLoverInfo.PlayerBaseInfo.CharId;
        msg.Relationship = message;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void OnSaveRelationship(ZenmeTec.SCSaveRelationshipResultMsg msg)
    {
        // msg.IsSelf picks which side's relationship text receives Result; the UI event fires only
        // when the player's own page is shown.
        if (null == msg || !IsHaveLover)
        {
            return;
        }
        CloseFriendInfo info = MyLoverInfo;

        if (null != info)
        {
            if (msg.IsSelf)
            {
                info.RelationshipSelf = msg.Result;
            }
            else
            {
                info.RelationshipFriend = msg.Result;
            }
            if (this.IsSelf)
            {
                EventMgr.Instance.FireEvent(EEventType.Lover_UpdateFriendInfo, info);
            }
        }
    }

    public void SaveMoodWordsMsg(string text, string soundKey)
    {
        if(!IsHaveLover)
        {
            return;
        }
        CSSaveMoodWordsMsg msg = new CSSaveMoodWordsMsg();
        msg.ToCharId = MyLoverInfo.PlayerBaseInfo.CharId;
        // A null text leaves TextWords unset and an empty sound key leaves SoundId unset.
        if(text != null)
        {
            msg.TextWords = text;
        }
        if(!string.IsNullOrEmpty(soundKey))
        {
            msg.SoundId = soundKey;
        }
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void OnSaveMoodWordsMsg(ZenmeTec.SCSaveMoodMessageResultMsg msg)
    {
        if(null == msg || !IsHaveLover)
        {
            return;
        }
        CloseFriendInfo info = MyLoverInfo;
        if(null != info)
        {
            if(msg.IsSelf)
            {
                // The __isset flags decide which fields change, so a field missing from the reply
                // keeps its previous value.
                if(msg.__isset.textWords)
                {
                    info.MoodMessageSelf = msg.TextWords;
                }
                if(msg.__isset.soundId)
                {
                    info.VoiceMessageSelf = msg.SoundId;
                }
            }
            else
            {
                if(msg.__isset.textWords)
                {
                    info.MoodMessageFriend = msg.TextWords;
                }
                if(msg.__isset.soundId)
                {
                    info.VoiceMessageFriend = msg.SoundId;
                }
            }
            if(this.IsSelf)
            {
                EventMgr.Instance.FireEvent(EEventType.Lover_UpdateFriendInfo, info);
            }
        }
    }

    public void SavePose(int poseId)
    {
        if (!IsHaveLover)
        {
            return;
        }
        CSSavePoseMsg msg = new CSSavePoseMsg();
        msg.ToCharId = MyLoverInfo.PlayerBaseInfo.CharId;
        msg.PoseId = poseId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void OnSavePose(ZenmeTec.SCSavePoseResultMsg msg)
    {
        if (null == msg || !IsHaveLover)
        {
            return;
        }
        CloseFriendInfo info = MyLoverInfo;
        if(info != null)
        {
            // Whichever side saved, the pose id is written to both PoseIdSelf and PoseIdFriend.
            if(msg.IsSelf)
            {
                info.PoseIdSelf = msg.PoseId;
                info.PoseIdFriend = msg.PoseId;
            }
            else
            {
                info.PoseIdSelf = msg.PoseId;
                info.PoseIdFriend = msg.PoseId;
            }
            if(this.IsSelf)
            {
                EventMgr.Instance.FireEvent(EEventType.Lover_UpdateFriendInfo, info);
            }
        }
    }

    public void TryGetLoverGift()
    {
        // Requires a lover with PlayerBaseInfo; otherwise nothing is sent.
        if(this.MyLoverInfo == null || this.MyLoverInfo.PlayerBaseInfo == null)
        {
            return;
        }
        CSGetCloseFriendGiftMsg sendMsg = new CSGetCloseFriendGiftMsg();
        sendMsg.CharId = this.MyLoverInfo.PlayerBaseInfo.CharId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendMsg);
    }

    public void QuerySpecialDay(long charId)
    {
        CSSpecialDaysMsg msg = new CSSpecialDaysMsg();
        msg.CharId = charId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// A reply can be stored as both currSpecialDayMsg and mySpecialDayMsg when the shown page is
    /// the player's own. Lover_LoverSpecialDay fires for every non-null reply, including ones
    /// neither field keeps.
    /// </summary>
    public void OnQuerySpecialDay(ZenmeTec.SCSpecialDaysMsg msg)
    {
        if (null == msg )
        {
            return;
        }
        if (this.currShowCharId == msg.CharId)
        {
            currSpecialDayMsg = msg;
        }
        if (this.IsHaveLover 
            && null != GlobalScriptInstanceMgr.selfBusinessCardInfo
            && msg.CharId == GlobalScriptInstanceMgr.selfBusinessCardInfo.CharId)
        {
            mySpecialDayMsg = msg;
        }
        EventMgr.Instance.FireEvent(EEventType.Lover_LoverSpecialDay, msg);
    }

    public void QueryWeddingAge()
    {
        // The message carries no character id.
        CSYearsOfMarriedMsg msg = new CSYearsOfMarriedMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void OnQueryWeddingAge(SCYearsOfMarriedMsg msg)
    {
        if(msg == null )
        {
            return;
        }
        this.myWeddingAge = msg.IdHadTaken;
        EventMgr.Instance.FireEvent(EEventType.Lover_UpdateWeddingAge, this.myWeddingAge);
    }

    public void TakeWeddingRing(int ringId)
    {
        CSTakeRingMsg msg = new CSTakeRingMsg();
        msg.RingId = ringId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// The reply is only checked for null; the mask is re-queried so the taken ring shows as taken.
    /// </summary>
    public void OnTakeWeddingRing(SCTakeRingMsg msg)
    {
        if (msg == null)
        {
            return;
        }
        QueryWeddingAge();
    }

    public void OnCurrentIntimacy( int val, long charId )
    {
        // Intimacy values for anyone other than the current lover are ignored.
        if (!IsLover(charId))
        {
            return;
        }

        if (this.myLoverInfo != null)
        {
            this.myLoverInfo.LoveVal = val;
            EventMgr.Instance.FireEvent(EEventType.UpdatePlayerIntimacy, new PlayerIntimacy(charId, val));
        }
    }
    #endregion
}
