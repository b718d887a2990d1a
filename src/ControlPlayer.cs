/*
 * Holds the logged-in player's server profile in a static field and gives bounds-checked access to
 * its flag bits and counter lists. It builds the player's own business card and applies server
 * messages for login, property updates, stature and popularity level. OnRecvUserInfo must store
 * UserInfo first, because every counter accessor and InitCounters read it. Until then the getters
 * return 0 or false and the setters do nothing. RecvUpdateCharProperty writes partial updates into
 * UserInfo, the Bag and the live player. It shows a gain tip only when a value goes up, and then
 * raises refresh events.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;
using System.Collections;

//玩家对象
public class ControlPlayer : DancePlayer
{
	/// <summary>
	/// Shared by all instances; stays null until OnRecvUserInfo receives a non-null message.
	/// </summary>
	static private SCUserInfoMsg s_UserInfo = null;
	static public SCUserInfoMsg UserInfo
	{ get { return s_UserInfo; } set { s_UserInfo = value; } }
	static public Int64 PlayerAccountId { 
		get 
		{
			if (UserInfo == null)
				return 0;

			return UserInfo.AccountId;
		}
	}

	#region Flag&Counter
	BitArray m_Flags = null;

	/// <summary>
	/// Rebuilds the bit array from the flag bytes, reading each byte from its most significant bit.
	/// With Flags = {0xA0}, FlagSize is 8: bit 0 tests 1&lt;&lt;7 (set), bit 1 tests 1&lt;&lt;6
	/// (clear) and bit 2 tests 1&lt;&lt;5 (set), so flags 0 and 2 are true. Every call starts over,
	/// so changes made earlier with SetFlag are lost.
	/// </summary>
	public void InitCounters()
	{
		if (UserInfo == null)
			return;

		if (UserInfo.Flags == null)
			return;

		int FlagSize = UserInfo.Flags.Length * 8;
		int iCharIndex = 0;

		m_Flags = new BitArray(FlagSize);

		for (int i = 0; i < FlagSize; i++)
		{
			iCharIndex = i / 8;   //从左往右的第 iCharIndex 个字节
			bool bFlag = ((UserInfo.Flags[iCharIndex] & (1 << (7 - i % 8))) != 0);
			m_Flags.Set(i, bFlag);
		}
	}

	/// <summary>
	/// Changes only the local bit array, not UserInfo.Flags. Calls made before InitCounters, or
	/// with an id outside the range, are ignored.
	/// </summary>
	public void SetFlag(int iFlagId, bool bParam)
	{
		if (m_Flags == null)
			return;

		if (iFlagId < 0 || iFlagId >= m_Flags.Count)
			return;

		m_Flags.Set(iFlagId, bParam);
	}

	public bool GetFlag(int iFlagId)
	{
		if (m_Flags == null)
			return false;

		if (iFlagId < 0 || iFlagId >= m_Flags.Count)
			return false;

		return m_Flags.Get(iFlagId);
	}

	/// <summary>
	/// The counter setters write straight into the UserInfo lists and ignore any index out of
	/// range. The getters return 0 when the list is missing or the index is out of range, so a
	/// stored 0 looks the same as no data.
	/// </summary>
	static public void Set8BitCounter(int iIndex, byte bValue)
	{
		if (UserInfo == null || UserInfo.ByteCounterList == null)
			return;

		if (iIndex < 0 || iIndex >= UserInfo.ByteCounterList.Count)
			return;

		UserInfo.ByteCounterList[iIndex] = bValue;
	}

	/// <summary>
	/// These Int wrappers only widen the typed counter to int, for callers that need an int.
	/// </summary>
	static public int Get8BitCounterInt(int iIndex)
	{
		return Get8BitCounter(iIndex);
	}

	static public byte Get8BitCounter(int iIndex)
	{
		if (UserInfo == null || UserInfo.ByteCounterList == null)
			return 0;

		if (iIndex < 0 || iIndex >= UserInfo.ByteCounterList.Count)
			return 0;

		return UserInfo.ByteCounterList[iIndex];
	}

	static public void Set16BitCounter(int iIndex, short sValue)
	{
		if (UserInfo == null || UserInfo.ShortCounterList == null)
			return;

		if (iIndex < 0 || iIndex >= UserInfo.ShortCounterList.Count)
			return;

		UserInfo.ShortCounterList[iIndex] = sValue;
	}

	static public int Get16BitCounterInt(int iIndex)
	{
		return Get16BitCounter(iIndex);
	}

	static public short Get16BitCounter(int iIndex)
	{
		if (UserInfo == null || UserInfo.ShortCounterList == null)
			return 0;

		if (iIndex < 0 || iIndex >= UserInfo.ShortCounterList.Count)
			return 0;

		return UserInfo.ShortCounterList[iIndex];
	}

	static public void Set32BitCounter(int iIndex, int iValue)
	{
		if (UserInfo == null || UserInfo.IntCounterList == null)
			return;

		if (iIndex < 0 || iIndex >= UserInfo.IntCounterList.Count)
			return;

		UserInfo.IntCounterList[iIndex] = iValue;
	}

	static public int Get32BitCounter(int iIndex)
	{
		if (UserInfo == null || UserInfo.IntCounterList == null)
			return 0;

		if (iIndex < 0 || iIndex >= UserInfo.IntCounterList.Count)
			return 0;

		return UserInfo.IntCounterList[iIndex];
	}

	/// <summary>
	/// The day-loop counters have getters only here. Their lists are replaced as a whole by
	/// RecvUpdateCharProperty.
	/// </summary>
	static public int GetDayLoop32Counter(int iIndex)
	{
		if (UserInfo == null || UserInfo.IntDayLoopCounterList == null)
			return 0;

		if (iIndex < 0 || iIndex >= UserInfo.IntDayLoopCounterList.Count)
			return 0;

		return UserInfo.IntDayLoopCounterList[iIndex];
	}

	static public int GetDayLoop16CounterInt(int iIndex)
	{
		return GetDayLoop16Counter(iIndex);
	}

	static public short GetDayLoop16Counter(int iIndex)
	{
		if (UserInfo == null || UserInfo.ShortDayLoopCounterList == null)
			return 0;

		if (iIndex < 0 || iIndex >= UserInfo.ShortDayLoopCounterList.Count)
			return 0;

		return UserInfo.ShortDayLoopCounterList[iIndex];
	}

	static public int GetDayLoop8CounterInt(int iIndex)
	{
		return GetDayLoop8Counter(iIndex);
	}

	static public short GetDayLoop8Counter(int iIndex)
	{
		if (UserInfo == null || UserInfo.ByteDayLoopCounterList == null)
			return 0;

		if (iIndex < 0 || iIndex >= UserInfo.ByteDayLoopCounterList.Count)
			return 0;

		return UserInfo.ByteDayLoopCounterList[iIndex];
	}

	#endregion flag

	BusinessCardInfo m_SelfBusinessInfo = null;
	/// <summary>
	/// The card is created once with defaults on first access, and the same object is then reused.
	/// Every read copies the current tag, icon, avatar lists, VIP, stature, riches, cup,
	/// popularity, level and score into it. Fields set elsewhere, such as PraiseTotal, Charm and
	/// Largesse, are not touched here and keep their values across reads.
	/// </summary>
	public BusinessCardInfo selfBusinessCardInfo { get
	{
		if (m_SelfBusinessInfo == null)
		{
			m_SelfBusinessInfo = new BusinessCardInfo();
			m_SelfBusinessInfo.CharId = CharId;
			m_SelfBusinessInfo.Name = PlayerName;
			m_SelfBusinessInfo.Birthday = string.Empty;
			m_SelfBusinessInfo.Sex = PlayerSex;
			m_SelfBusinessInfo.ConstellationId = 0;
			m_SelfBusinessInfo.Location = string.Empty;
			m_SelfBusinessInfo.PopularityTotal = 0;
			m_SelfBusinessInfo.MoodMessage = string.Empty;
			m_SelfBusinessInfo.Level = 0;
			m_SelfBusinessInfo.DynamicCount = 0;
			m_SelfBusinessInfo.DynamicWinCount = 0;
			m_SelfBusinessInfo.TraditionalCount = 0;
			m_SelfBusinessInfo.TraditionalWinCount = 0;
			m_SelfBusinessInfo.BattleCount = 0;
			m_SelfBusinessInfo.BattleWinCount = 0;
			m_SelfBusinessInfo.MoodMessageByVoice = string.Empty;
			m_SelfBusinessInfo.Point = 0;
			m_SelfBusinessInfo.Longitude = 0;
			m_SelfBusinessInfo.Latitude = 0;
			m_SelfBusinessInfo.ModelId = 0;
			m_SelfBusinessInfo.Open = true;
			m_SelfBusinessInfo.LastActivateTime = 0;
			m_SelfBusinessInfo.Height = 0;
			m_SelfBusinessInfo.Weight = 0;
			m_SelfBusinessInfo.GiftTotal = 0;
			m_SelfBusinessInfo.PraiseTotal = 0;
			m_SelfBusinessInfo.Online = true;
		}

		m_SelfBusinessInfo.TagId = TagID;
		m_SelfBusinessInfo.HeadIconId = HeadIconId;
		m_SelfBusinessInfo.AvatarList = GetShowAvatarInfoList();
		m_SelfBusinessInfo.VipAvatarList = GetVipAvatarInfoList();
		m_SelfBusinessInfo.VipDiamond = VipDiamond;
		m_SelfBusinessInfo.Stature = StatureStage;

		m_SelfBusinessInfo.FinancialTotal = Riches;
		m_SelfBusinessInfo.CupTotal = Cup;
		m_SelfBusinessInfo.PopularityTotal = Popularity;
		m_SelfBusinessInfo.Level = Level;
		m_SelfBusinessInfo.Point = Score;

		return m_SelfBusinessInfo; } 
	}
	//当前资料是否开启  
	public bool isSelfLocationOpen { get { return selfBusinessCardInfo.Open; } }

	static private float m_LoginTime = 0;
	static public float LoginTime { get { return m_LoginTime; } set { m_LoginTime = value; } }

	public bool isMarryed
	{
		get
		{
			// Only FriendType value 3 counts as married.
			if (FriendType == 3)
				return true;

			return false;
		}
	}
	/// <summary>
	/// The memory sample is recorded before the null check, so it is taken even for a null message.
	/// UserInfo is stored before the report and the subsystem queries, because the lines after it
	/// read it.
	/// </summary>
	static public void OnRecvUserInfo(SCUserInfoMsg msg)
	{
        
		MemoryUseCheck.Instance.LoginSucessMem = PlatformControl.GetTotalMemory() / 1024;
		if (msg == null)
		{
			return;
		}

		MusicDemoMain.SELECTED_SEX = msg.Sex;

		UserInfo = msg;
		// realtimeSinceStartup is not affected by the time scale, so the login time stays
		// comparable while the game is paused or slowed.
		LoginTime = Time.realtimeSinceStartup;

		GameReport.ReportLoginInfo("dance", UserInfo.AccountId.ToString(),UserInfo.CharId.ToString(),GlobalValue.PlatformId);
		ConfigDB.SaveDataInt(RRM_SAVEDATA.RRM_SAVEDATA_FIRST_LOGIN, 1);

		//选歌
		SelectMuscMgr.Instance.InitMusicData();
		SelectMuscMgr.Instance.Send_QueryMusicLockInfo();
		DiamondMemberMgr.Instance.SendQueryPrice();
		FriendLogicMain.Instance.QueryFriendIdList();
		FriendLogicMain.Instance.QueryFriendVoiceBoxMsgList();
		NoticeSystem.Instance.QueryDynamicList();
		MailLogic.Instance.QueryMailListMsg();
		EventMgr.Instance.FireEvent(EEventType.ControlPlayerLogin, 1);

		MusicMgr.Instance.Init();
		RandSelectMusic.Instance.Init();

		// The chat-power request is sent only when the Web system switch is on.
		if (SysSettingsLogic.Instance.SysSettingData.IsSwitch(ESysSwitch.Web))
		{
			SysSettingsLogic.Instance.SendChatPower(false);
		}

		//社交界面的好友列表
		FriendLogicMain.Instance.TryQueryFriendList();

		PlatformControl.mCanSendToken = true;

		RankingsLogic.Instance.ClearRankMsgCache();
		ClientLogin.SetUserInfo(UserInfo);
		ClientLogin.SaveLastServerInfo();

		ActiveSingIn.Instance.QuerySignInAwards();
		ActiveSingIn.Instance.CanShowSignInUI = true;

		ClientLog.Instance.LogErrorEx("UC Login ===================" + UcChannelLogic.Instance.m_InvokingUcCount.ToString());
		UcChannelLogic.Instance.UC_SumitPlayerInfo(UserInfo.CharId.ToString(), UserInfo.Name, ClientLogin.SelLineGsId, ClientLogin.SelSrvName);
		CheckConversionTacking();
	}

	/// <summary>
	/// Sends at most one conversion message per stored config value. The "check" marker is saved
	/// before sending, so any stored non-empty value stops later sends, even if this send does not
	/// arrive.
	/// </summary>
	private static void CheckConversionTacking()
	{
		string key = ConfigDB.GetConversion();
		if (!string.IsNullOrEmpty(key))
		{
			return;
		}
		ConfigDB.SetConversion("check");
		CSConversionTackingMsg msg = new CSConversionTackingMsg();
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
	}

	public void RecvStatureModify(SCStatureModifyMsg msg)
	{
		if (msg == null)
			return;

		StatureStage = msg.Stature;
	}

	/// <summary>
	/// When the public UI does not exist the gain tip is skipped, but the callers still store the
	/// new value.
	/// </summary>
	static void AddAttr(EAttrType eType, System.Int64 v)
	{
		if (GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI == null)
			return;

		GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI.AddAttrTip(eType, v);
	}

	/// <summary>
	/// Only fields marked in __isset are applied. Each gain is worked out against the old value
	/// before it is overwritten, and a tip appears only for a positive difference. With Gold 100, a
	/// Coupon of 150 shows +50 and stores 150, while a Coupon of 80 shows no tip and stores 80.
	/// </summary>
	static public void RecvUpdateCharProperty(SCUpdateCharPropertyMsg msg)
	{
		if (msg == null)
			return;

		if (msg.__isset.friendType && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
			GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.FriendType = msg.FriendType;

		if (msg.__isset.nonPointIb) 
			Bag.Instance.NoPointDiamond = msg.NonPointIb;

		if (msg.__isset.coupon)
		{
			if (msg.Coupon - Bag.Instance.Gold > 0)
				AddAttr(EAttrType.Coin, msg.Coupon - Bag.Instance.Gold);

			Bag.Instance.Gold = msg.Coupon;
		}

		if (msg.__isset.rechargeIb)
		{
			if (msg.RechargeIb - Bag.Instance.Diamond > 0)
				AddAttr(EAttrType.Diamond, msg.RechargeIb - Bag.Instance.Diamond);

			Bag.Instance.Diamond = msg.RechargeIb;
		}

		if (msg.__isset.freeIb)
		{
			if (msg.FreeIb - Bag.Instance.BindDiamond > 0)
				AddAttr(EAttrType.BindDiamond, msg.FreeIb - Bag.Instance.BindDiamond);

			Bag.Instance.BindDiamond = msg.FreeIb;
		}

		// Fields that belong to the character are skipped when no player exists, but the Bag
		// currencies above are still updated.
		if (null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
		{
			// The card is fetched once, which refreshes it. Praise, charm and largesse are then
			// written into this cached object, which is the one passed with the event below.
			BusinessCardInfo cardInfo = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.selfBusinessCardInfo;

			if (msg.__isset.tagId)
				GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.TagID = msg.TagId;

			if (msg.__isset.popularity)
			{
				long lAddPopularity = msg.Popularity - GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Popularity;
				GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Popularity = msg.Popularity;
				// Update_Popular fires whenever popularity is present in the message, even when it
				// did not go up.
				EventMgr.Instance.FireEvent(EEventType.Update_Popular);

				if (lAddPopularity > 0)
					AddAttr(EAttrType.Popular, lAddPopularity);
			}

			if (msg.__isset.exp)
			{
				int AddExp = msg.Exp - GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Exp;
				if (AddExp > 0)
					AddAttr(EAttrType.Exp, AddExp);

				GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Exp = msg.Exp;
			}

			if (msg.__isset.cup)
			{
				GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Cup = msg.Cup;
			}

			if (msg.__isset.point)
			{
				GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Score = msg.Point;
			}

			if (msg.__isset.praise)
			{
				cardInfo.PraiseTotal = msg.Praise;
			}

			if (msg.__isset.activeVal)
			{
				int AddLivenessExp = msg.ActiveVal - GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.VipLivenessExp;
				if (AddLivenessExp > 0)
					AddAttr(EAttrType.VipLiveness, AddLivenessExp);

				GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.VipLivenessExp = msg.ActiveVal;
			}

			if (msg.__isset.vipRight)
				GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.VIPRight = msg.VipRight;

			if (msg.__isset.bindEmail)
				GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.ScoreBindMail = msg.BindEmail;

			if (msg.__isset.charm)
			{
				int AddCharm = msg.Charm - cardInfo.Charm;
				if (AddCharm > 0)
					AddAttr(EAttrType.Charm, AddCharm);

				cardInfo.Charm = msg.Charm;
			}

			if (msg.__isset.largesse)
			{
				int Addliverse = msg.Largesse - cardInfo.Largesse;
				if (Addliverse > 0)
					AddAttr(EAttrType.Jewels, Addliverse);

				cardInfo.Largesse = msg.Largesse;
			}

			if (msg.__isset.totalRecharge)
			{
				GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.TotalRecharge = msg.TotalRecharge;
			}

			if (msg.__isset.skinColor)
			{
				GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.SkinColor = GetSkinColorFromInt(msg.SkinColor);
			}

			// Fires whenever a player exists, whichever fields the message carried.
			EventMgr.Instance.FireEvent(EEventType.BusinessCardInfo_UpdateBusinessCardInfo, cardInfo);
		}

		// Each counter list that is present replaces the stored list as a whole; it is not merged.
		if (ControlPlayer.UserInfo != null)
		{
			if (msg.__isset.byteCounterList)
			{
				ControlPlayer.UserInfo.ByteCounterList = msg.ByteCounterList;
			}

			if (msg.__isset.shortCounterList)
			{
				ControlPlayer.UserInfo.ShortCounterList = msg.ShortCounterList;
			}

			if (msg.__isset.intCounterList)
			{
				ControlPlayer.UserInfo.IntCounterList = msg.IntCounterList;
			}

			if (msg.__isset.intDayLoopCounterList)
			{
				ControlPlayer.UserInfo.IntDayLoopCounterList = msg.IntDayLoopCounterList;
				EventMgr.Instance.FireEvent(EEventType.Refresh_VIPLIVENESSTASK);
			}

			if (msg.__isset.shortDayLoopCounterList)
			{
				ControlPlayer.UserInfo.ShortDayLoopCounterList = msg.ShortDayLoopCounterList;
			}

			if (msg.__isset.byteDayLoopCounterList)
			{
				ControlPlayer.UserInfo.ByteDayLoopCounterList = msg.ByteDayLoopCounterList;
				EventMgr.Instance.FireEvent(EEventType.Refresh_VIPLIVENESSTASK);
			}

			if (msg.__isset.flags)
			{
				// After the new flag bytes are stored, the bit array is rebuilt, so local SetFlag
				// changes are lost.
				ControlPlayer.UserInfo.Flags = msg.Flags;
				if (null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
				{
					GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.InitCounters();
				}
				EventMgr.Instance.FireEvent(EEventType.UpdateChatProperty);
			}
		}

		// UpdateMoney fires for every non-null message, whether or not a currency changed.
		EventMgr.Instance.FireEvent(EEventType.UpdateMoney);
	}

	/// <summary>
	/// Stores the new level and runs that level's configured Function with this player as the
	/// handler and an empty target list. The level-up UI entry is queued even when no level config
	/// is found.
	/// </summary>
	public void RecvPopularLev(SCPopularityLevelUpMsg msg)
	{
		if (msg == null)
			return;

		ChatPopularityLev = msg.CurrentLevel;

		PopularityLevel level = GlobalScriptInstanceMgr.Instance._DataLoader.GetPopularityLevel(ChatPopularityLev);
		if (level != null)
		{
			List<DancePlayer> TargetList = new List<DancePlayer>();
			HandleTarget handleTarget = new HandleTarget(this, TargetList);
			FuncMethods.HandleFuncExec(handleTarget, level.Function);
		}
		LevUpWithUIMgr.Instance.AddItem(ELevKind.PopularLev, msg);
	}

	static public void Recv_SetCookie(SCSetCookieMsg msg)
	{
	}
}
