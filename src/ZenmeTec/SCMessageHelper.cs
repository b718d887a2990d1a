/*
 * Builds the empty message object that matches a server message code, so the caller can read the
 * payload into it and pass it to the right handler. A single static method switches on the code,
 * creates a fresh instance of the paired class with its parameterless constructor, and returns it
 * typed as Thrift's TBase, which the caller must cast to reach the fields. Nothing is kept between
 * calls, and each call allocates exactly one new object or none. A code with no case is logged as
 * an error and yields null, so every caller has to test the result before reading into it.
 */
namespace ZenmeTec
{
	using Thrift;
	using Thrift.Collections;
	using Thrift.Protocol;
	using Thrift.Transport;
	/// <summary>
	/// Exposes a single static method and has no fields, so there is no instance state to set up
	/// before calling it.
	/// </summary>
	public class SCMessageHelper
	{
		/// <summary>
		/// The code is a short, so every case label's constant must fit in -32768 to 32767 for the
		/// switch to compile. Any value that matches no label goes to the default branch rather
		/// than throwing.
		/// </summary>
		public static TBase createMessage(short type)
		{
			// Starting at null is what makes the default branch return null, since that branch
			// assigns nothing; C#'s definite-assignment rule would also reject the final return
			// without this initializer.
			TBase msg = null;
			// Cases are compared by value, so their order has no effect on which one runs, and
			// exactly one runs per call. C# rejects two labels with the same constant value, which
			// guarantees each code maps to at most one class; the reverse is not checked, so one
			// class could be listed under two codes without any error.
			switch (type) 
			{
				// Every case builds its object with no arguments, so each message class needs a
				// parameterless constructor, and the object's fields hold only their defaults
				// until the caller reads the payload into it.
				case SCMessageType.SC_SYNC_MARK_INFO_MSG:
				{
					msg = new SCSyncMarkInfoMsg();
					break;
				}
				// Because every call allocates, the caller owns the returned object outright; no
				// instance is reused between messages, so a reference kept to one message is never
				// overwritten by a later one.
				case SCMessageType.SC_BAG_ITEMS_INFO_MSG:
				{
					msg = new SCBagItemsInfoMsg();
					break;
				}
				case SCMessageType.SC_BODY_ITEMS_INFO_MSG:
				{
					msg = new SCBodyItemsInfoMsg();
					break;
				}
				// Pairing a code with the wrong class is not detected here: the method returns
				// whatever class the case names, and nothing in it compares the payload with that
				// class.
				case SCMessageType.SC_OPER_RESULT_MSG:
				{
					msg = new SCOperResultMsg();
					break;
				}
				// Case labels require compile-time constants, so the SCMessageType members used
				// here have to stay const; turning one into static readonly would stop this switch
				// from compiling.
				case SCMessageType.SC_USER_INFO_MSG:
				{
					msg = new SCUserInfoMsg();
					break;
				}
				case SCMessageType.SC_APP_PURCHASE_INFOS_MSG:
				{
					msg = new SCAppPurchaseInfosMsg();
					break;
				}
				// The break ends the case; C# does not allow a case section to fall through into
				// the next, so deleting it stops the build rather than running the following case.
				case SCMessageType.SC_START_DANCE_MSG:
				{
					msg = new SCStartDanceMsg();
					break;
				}
				case SCMessageType.SC_DANCE_STATUS_MSG:
				{
					msg = new SCDanceStatusMsg();
					break;
				}
				case SCMessageType.SC_RESTART_DANCE_MSG:
				{
					msg = new SCRestartDanceMsg();
					break;
				}
				// The result is typed TBase, so a handler reaches the chat fields only after
				// casting, for example (SCChatMsg)msg; casting to the wrong class throws
				// InvalidCastException, while the as operator yields null instead.
				case SCMessageType.SC_CHAT_MSG:
				{
					msg = new SCChatMsg();
					break;
				}
				case SCMessageType.SC_WHISPER_MSG:
				{
					msg = new SCWhisperMsg();
					break;
				}
				// The braces give each case its own scope, so a local added inside one case block
				// can't clash with a local of the same name in another.
				case SCMessageType.SC_EXIT_ROOM_MSG:
				{
					msg = new SCExitRoomMsg();
					break;
				}
				case SCMessageType.SC_RETURN_DANCE_ROOM_MSG:
				{
					msg = new SCReturnDanceRoomMsg();
					break;
				}
				case SCMessageType.SC_SYNC_DANCE_INFO_MSG:
				{
					msg = new SCSyncDanceInfoMsg();
					break;
				}
				case SCMessageType.SC_DANCE_MARK_RESULT_MSG:
				{
					msg = new SCDanceMarkResultMsg();
					break;
				}
				// Like every other case, this one only creates the object; whatever the ping calls
				// for has to be done by the caller after reading it.
				case SCMessageType.SC_SERVER_PING_MSG:
				{
					msg = new SCServerPingMsg();
					break;
				}
				case SCMessageType.SC_START_PREPARE_DANCE_MSG:
				{
					msg = new SCStartPrepareDanceMsg();
					break;
				}
				case SCMessageType.SC_CREATE_NEW_CHAR_MSG:
				{
					msg = new SCCreateNewCharMsg();
					break;
				}
				case SCMessageType.SC_CREATE_CHAR_RESULT_MSG:
				{
					msg = new SCCreateCharResultMsg();
					break;
				}
				case SCMessageType.SC_NEW_CHAR_RAND_NAME_MSG:
				{
					msg = new SCNewCharRandNameMsg();
					break;
				}
				case SCMessageType.SC_TEMP_USER_BIND_RES_MSG:
				{
					msg = new SCTempUserBindResMsg();
					break;
				}
				case SCMessageType.SC_UPDATE_CHAR_PROPERTY_MSG:
				{
					msg = new SCUpdateCharPropertyMsg();
					break;
				}
				case SCMessageType.SC_SYSTEM_INFO_MSG:
				{
					msg = new SCSystemInfoMsg();
					break;
				}
				case SCMessageType.SC_ADD_BAG_ITEMS_MSG:
				{
					msg = new SCAddBagItemsMsg();
					break;
				}
				case SCMessageType.SC_DELETE_ITEM_MSG:
				{
					msg = new SCDeleteItemMsg();
					break;
				}
				case SCMessageType.SC_UPDATE_ITEM_INFO_MSG:
				{
					msg = new SCUpdateItemInfoMsg();
					break;
				}
				case SCMessageType.SC_FAVORITE_AVATARS_INFO_MSG:
				{
					msg = new SCFavoriteAvatarsInfoMsg();
					break;
				}
				case SCMessageType.SC_MUSIC_RECORD_INFO_MSG:
				{
					msg = new SCMusicRecordInfoMsg();
					break;
				}
				case SCMessageType.SC_SERVER_INFO_MSG:
				{
					msg = new SCServerInfoMsg();
					break;
				}
				case SCMessageType.SC_NEW_LOGIN_AWARD_MSG:
				{
					msg = new SCNewLoginAwardMsg();
					break;
				}
				case SCMessageType.SC_GET_LOGIN_AWARD_INFO_RESULT_MSG:
				{
					msg = new SCGetLoginAwardInfoResultMsg();
					break;
				}
				case SCMessageType.SC_GET_LOGIN_AWARD_RESULT_MSG:
				{
					msg = new SCGetLoginAwardResultMsg();
					break;
				}
				case SCMessageType.SC_GET_OFFLINE_COUPON_RESULT_MSG:
				{
					msg = new SCGetOfflineCouponResultMsg();
					break;
				}
				case SCMessageType.SC_SEND_FEED_BACK_RESULT_MSG:
				{
					msg = new SCSendFeedBackResultMsg();
					break;
				}
				case SCMessageType.SC_GAME_NOTICE_MSG:
				{
					msg = new SCGameNoticeMsg();
					break;
				}
				case SCMessageType.SC_USER_PRIZE_INFOS_MSG:
				{
					msg = new SCUserPrizeInfosMsg();
					break;
				}
				case SCMessageType.SC_BECOME_FRIEND_MSG:
				{
					msg = new SCBecomeFriendMsg();
					break;
				}
				case SCMessageType.SC_FRIEND_LIST_MSG:
				{
					msg = new SCFriendListMsg();
					break;
				}
				case SCMessageType.SC_SHOW_BUSINESS_CARD_INFO_RESULT_MSG:
				{
					msg = new SCShowBusinessCardInfoResultMsg();
					break;
				}
				case SCMessageType.SC_DELETE_FRIEND_MSG:
				{
					msg = new SCDeleteFriendMsg();
					break;
				}
				case SCMessageType.SC_FRIEND_CHAR_ID_LIST_MSG:
				{
					msg = new SCFriendCharIdListMsg();
					break;
				}
				case SCMessageType.SC_ONLINE_FRIEND_LIST_MSG:
				{
					msg = new SCOnlineFriendListMsg();
					break;
				}
				case SCMessageType.SC_FRIEND_DANCE_ROOM_INFOS_MSG:
				{
					msg = new SCFriendDanceRoomInfosMsg();
					break;
				}
				case SCMessageType.SC_JOIN_DANCE_ROOM_MSG:
				{
					msg = new SCJoinDanceRoomMsg();
					break;
				}
				case SCMessageType.SC_UPDATE_ROOM_MUSIC_MSG:
				{
					msg = new SCUpdateRoomMusicMsg();
					break;
				}
				case SCMessageType.SC_ADD_ROOM_MEMBER_MSG:
				{
					msg = new SCAddRoomMemberMsg();
					break;
				}
				case SCMessageType.SC_DANCE_ROOM_NOTICE_MSG:
				{
					msg = new SCDanceRoomNoticeMsg();
					break;
				}
				case SCMessageType.SC_INVITE_PLAYER_INFOS_MSG:
				{
					msg = new SCInvitePlayerInfosMsg();
					break;
				}
				case SCMessageType.SC_INVITED_JOIN_DANCE_ROOM_MSG:
				{
					msg = new SCInvitedJoinDanceRoomMsg();
					break;
				}
				case SCMessageType.SC_SEARCH_INVITE_PLAYER_INFOS_MSG:
				{
					msg = new SCSearchInvitePlayerInfosMsg();
					break;
				}
				case SCMessageType.SC_EXIT_INVITE_ROOM_MSG:
				{
					msg = new SCExitInviteRoomMsg();
					break;
				}
				case SCMessageType.SC_UPDATE_ROOM_LOCK_STATE_MSG:
				{
					msg = new SCUpdateRoomLockStateMsg();
					break;
				}
				case SCMessageType.SC_PREPARE_DANCE_STATUS_MSG:
				{
					msg = new SCPrepareDanceStatusMsg();
					break;
				}
				case SCMessageType.SC_ROOM_LOAD_MUSIC_PROCESS_MSG:
				{
					msg = new SCRoomLoadMusicProcessMsg();
					break;
				}
				case SCMessageType.SC_BEGIN_LOAD_MUSIC_MSG:
				{
					msg = new SCBeginLoadMusicMsg();
					break;
				}
				case SCMessageType.SC_GM_ACTIVITY_LIST_MSG:
				{
					msg = new SCGMActivityListMsg();
					break;
				}
				case SCMessageType.SC_BEGIN_COUNT_DOWN_MSG:
				{
					msg = new SCBeginCountDownMsg();
					break;
				}
				case SCMessageType.SC_ROOM_ACTION_MSG:
				{
					msg = new SCRoomActionMsg();
					break;
				}
				case SCMessageType.SC_QUICK_DANCE_ENTER_INFO_MSG:
				{
					msg = new SCQuickDanceEnterInfoMsg();
					break;
				}
				// This code and SC_GET_GM_ACTIVITY_PRIZE_MSG further down are two distinct codes
				// paired with two distinct classes whose names differ only by the Result suffix;
				// editing one case leaves the other unchanged.
				case SCMessageType.SC_GET_GM_ACTIVITY_PRIZE_RESULT_MSG:
				{
					msg = new SCGetGMActivityPrizeResultMsg();
					break;
				}
				case SCMessageType.SC_NEW_GM_PRIZES_MSG:
				{
					msg = new SCNewGMPrizesMsg();
					break;
				}
				case SCMessageType.SC_CONVERSATION_LIST_MSG:
				{
					msg = new SCConversationListMsg();
					break;
				}
				case SCMessageType.SC_VOICE_MAIL_LIST_MSG:
				{
					msg = new SCVoiceMailListMsg();
					break;
				}
				// Each arriving message of this kind allocates a new object, so a code the server
				// sends many times during a dance produces one allocation per message.
				case SCMessageType.SC_BATTLE_DANCE_SYNC_INFO_MSG:
				{
					msg = new SCBattleDanceSyncInfoMsg();
					break;
				}
				case SCMessageType.SC_BATTLE_DANCE_PART_RESULT_INFO_MSG:
				{
					msg = new SCBattleDancePartResultInfoMsg();
					break;
				}
				case SCMessageType.SC_MALL_ITEMS_INFO_MSG:
				{
					msg = new SCMallItemsInfoMsg();
					break;
				}
				case SCMessageType.SC_MALL_VERSION_MSG:
				{
					msg = new SCMallVersionMsg();
					break;
				}
				case SCMessageType.SC_MALL_INFOS_MSG:
				{
					msg = new SCMallInfosMsg();
					break;
				}
				case SCMessageType.SC_SEND_VOICE_MAIL_RESULT_MSG:
				{
					msg = new SCSendVoiceMailResultMsg();
					break;
				}
				case SCMessageType.SC_NOTIFICATION_LIST_MSG:
				{
					msg = new SCNotificationListMsg();
					break;
				}
				case SCMessageType.SC_BATTLE_DANCE_INPUT_INFO_MSG:
				{
					msg = new SCBattleDanceInputInfoMsg();
					break;
				}
				case SCMessageType.SC_MUSIC_LOCK_INFO_MSG:
				{
					msg = new SCMusicLockInfoMsg();
					break;
				}
				case SCMessageType.SC_UNLOCK_MUSIC_MSG:
				{
					msg = new SCUnlockMusicMsg();
					break;
				}
				case SCMessageType.SC_ADD_FRIEND_NOTIFY_MSG:
				{
					msg = new SCAddFriendNotifyMsg();
					break;
				}
				case SCMessageType.SC_RANDOM_CHARACTER_MSG:
				{
					msg = new SCRandomCharacterMsg();
					break;
				}
				case SCMessageType.SC_ACTIVITY_NOTICE_MSG:
				{
					msg = new SCActivityNoticeMsg();
					break;
				}
				case SCMessageType.SC_VIP_PRICE_MSG:
				{
					msg = new SCVIPPriceMsg();
					break;
				}
				case SCMessageType.SC_BECOME_VIP_MSG:
				{
					msg = new SCBecomeVIPMsg();
					break;
				}
				case SCMessageType.SC_EXPIRE_VIP_MSG:
				{
					msg = new SCExpireVIPMsg();
					break;
				}
				case SCMessageType.SC_VIP_GIFT_MSG:
				{
					msg = new SCVIPGiftMsg();
					break;
				}
				case SCMessageType.SC_VIP_AVATAR_LIST_MSG:
				{
					msg = new SCVIPAvatarListMsg();
					break;
				}
				case SCMessageType.SC_SAVE_BUSINESS_CARD_INFO_OK_MSG:
				{
					msg = new SCSaveBusinessCardInfoOKMsg();
					break;
				}
				case SCMessageType.SC_BATTLE_DANCE_TEAM_INFO_MSG:
				{
					msg = new SCBattleDanceTeamInfoMsg();
					break;
				}
				case SCMessageType.SC_RANK_LIST_MSG:
				{
					msg = new SCRankListMsg();
					break;
				}
				// The constant here has no _MSG suffix and the class name ends in CharList, so a
				// search built from the usual naming pattern will miss this pair.
				case SCMessageType.SC_QUICK_MATCH_CHAR_LIST:
				{
					msg = new SCQuickMatchCharList();
					break;
				}
				case SCMessageType.SC_PUT_ON_SUCCESS_MSG:
				{
					msg = new SCPutOnSuccessMsg();
					break;
				}
				case SCMessageType.SC_COMPLETE_COURSE_TASK_RESULT_MSG:
				{
					msg = new SCCompleteCourseTaskResultMsg();
					break;
				}
				case SCMessageType.SC_MUSIC_HIGH_SCORE_MSG:
				{
					msg = new SCMusicHighScoreMsg();
					break;
				}
				// An exception thrown by a constructor is not caught here; it passes straight to
				// the caller, which then gets no object, and the default branch's log line is not
				// written.
				case SCMessageType.SC_PIC_ACTION_RESULT_MSG:
				{
					msg = new SCPicActionResultMsg();
					break;
				}
				case SCMessageType.SC_PICTURES_MSG:
				{
					msg = new SCPicturesMsg();
					break;
				}
				case SCMessageType.SC_PIC_UPLOAD_OK_MSG:
				{
					msg = new SCPicUploadOkMsg();
					break;
				}
				case SCMessageType.SC_USE_ITEM_RESULT_MSG:
				{
					msg = new SCUseItemResultMsg();
					break;
				}
				case SCMessageType.SC_EXPAND_BAG_RESULT_MSG:
				{
					msg = new SCExpandBagResultMsg();
					break;
				}
				case SCMessageType.SC_STATURE_MODIFY_MSG:
				{
					msg = new SCStatureModifyMsg();
					break;
				}
				case SCMessageType.SC_DONATE_OK_MSG:
				{
					msg = new SCDonateOkMsg();
					break;
				}
				case SCMessageType.SC_RECIVE_MAIL_MSG:
				{
					msg = new SCReciveMailMsg();
					break;
				}
				case SCMessageType.SC_MY_DONATES_MSG:
				{
					msg = new SCMyDonatesMsg();
					break;
				}
				case SCMessageType.SC_MY_GIFTS_MSG:
				{
					msg = new SCMyGiftsMsg();
					break;
				}
				case SCMessageType.SC_GET_REWARD_BY_MAIL_OK_MSG:
				{
					msg = new SCGetRewardByMailOkMsg();
					break;
				}
				case SCMessageType.SC_SIT_DOWN_MSG:
				{
					msg = new SCSitDownMsg();
					break;
				}
				case SCMessageType.SC_STAND_UP_MSG:
				{
					msg = new SCStandUpMsg();
					break;
				}
				case SCMessageType.SC_REPLACE_LEADER_MSG:
				{
					msg = new SCReplaceLeaderMsg();
					break;
				}
				case SCMessageType.SC_MAKE_WISH_OK_MSG:
				{
					msg = new SCMakeWishOkMsg();
					break;
				}
				case SCMessageType.SC_WISH_LIST_MSG:
				{
					msg = new SCWishListMsg();
					break;
				}
				case SCMessageType.SC_DEL_WISH_OK_MSG:
				{
					msg = new SCDelWishOkMsg();
					break;
				}
				case SCMessageType.SC_OVER_WISH_OK_MSG:
				{
					msg = new SCOverWishOkMsg();
					break;
				}
				case SCMessageType.SC_QUERY_BIND_3RD_INFO_RESULT_MSG:
				{
					msg = new SCQueryBind3rdInfoResultMsg();
					break;
				}
				case SCMessageType.SC_BIND3RD_ACCOUNT_RESULT_MSG:
				{
					msg = new SCBind3rdAccountResultMsg();
					break;
				}
				case SCMessageType.SC_ACTIVE_USE_CODE_RESULT_MSG:
				{
					msg = new SCActiveUseCodeResultMsg();
					break;
				}
				// The constant is spelled SMSINVATE while the class uses Invite, so the two names
				// don't match as text; search for each spelling separately.
				case SCMessageType.SC_GET_SMSINVATE_CODE_MSG:
				{
					msg = new SCGetSMSInviteCodeMsg();
					break;
				}
				case SCMessageType.SC_USE_SMSINVITE_CODE_MSG:
				{
					msg = new SCUseSMSInviteCodeMsg();
					break;
				}
				case SCMessageType.SC_LOTTERY_RESULT_MSG:
				{
					msg = new SCLotteryResultMsg();
					break;
				}
				case SCMessageType.SC_POPULARITY_LEVEL_UP_MSG:
				{
					msg = new SCPopularityLevelUpMsg();
					break;
				}
				case SCMessageType.SC_INPUT_ROOM_PASSWORD_MSG:
				{
					msg = new SCInputRoomPasswordMsg();
					break;
				}
				case SCMessageType.SC_NEW_MAIL_MSG:
				{
					msg = new SCNewMailMsg();
					break;
				}
				case SCMessageType.SC_SHOW_MAIL_INFO_MSG:
				{
					msg = new SCShowMailInfoMsg();
					break;
				}
				case SCMessageType.SC_LEVEL_UP_MSG:
				{
					msg = new SCLevelUpMsg();
					break;
				}
				case SCMessageType.SC_DEL_MAIL_OK_MSG:
				{
					msg = new SCDelMailOkMsg();
					break;
				}
				case SCMessageType.SC_GET_GM_ACTIVITY_INFO_MSG:
				{
					msg = new SCGetGMActivityInfoMsg();
					break;
				}
				case SCMessageType.SC_GET_GM_ACTIVITY_PRIZE_MSG:
				{
					msg = new SCGetGMActivityPrizeMsg();
					break;
				}
				case SCMessageType.SC_NEW_AWARD_NOTIFICATION_MSG:
				{
					msg = new SCNewAwardNotificationMsg();
					break;
				}
				case SCMessageType.SC_GENERATE_ORDER_MSG:
				{
					msg = new SCGenerateOrderMsg();
					break;
				}
				case SCMessageType.SC_RECHARGE_SUCC_ORDER_LIST_MSG:
				{
					msg = new SCRechargeSuccOrderListMsg();
					break;
				}
				case SCMessageType.SC_SET_COOKIE_MSG:
				{
					msg = new SCSetCookieMsg();
					break;
				}
				case SCMessageType.SC_SELF_BIND_3RD_INFO_MSG:
				{
					msg = new SCSelfBind3rdInfoMsg();
					break;
				}
				// SC_BIND_USER_NAME_MSG here and SC_BIND_USER_NAME_RES_MSG later are separate
				// codes, each with its own class.
				case SCMessageType.SC_BIND_USER_NAME_MSG:
				{
					msg = new SCBindUserNameMsg();
					break;
				}
				case SCMessageType.SC_BEGIN_SHOW_MSG:
				{
					msg = new SCBeginShowMsg();
					break;
				}
				case SCMessageType.SC_ACCEPT_COURSE_TASK_MSG:
				{
					msg = new SCAcceptCourseTaskMsg();
					break;
				}
				case SCMessageType.SC_REFRESH_DAILY_COURSE_TASK_RESULT_MSG:
				{
					msg = new SCRefreshDailyCourseTaskResultMsg();
					break;
				}
				case SCMessageType.SC_CHANGE_AVATAR_MSG:
				{
					msg = new SCChangeAvatarMsg();
					break;
				}
				case SCMessageType.SC_CONSTELLATION_ITEMS_MSG:
				{
					msg = new SCConstellationItemsMsg();
					break;
				}
				case SCMessageType.SC_CONSTELLATION_SWAP_ITEM_MSG:
				{
					msg = new SCConstellationSwapItemMsg();
					break;
				}
				case SCMessageType.SC_REQ_CONSTELLATION_LOTTERY_MSG:
				{
					msg = new SCReqConstellationLotteryMsg();
					break;
				}
				case SCMessageType.SC_SHELVE_COURSE_TASK_RESULT_MSG:
				{
					msg = new SCShelveCourseTaskResultMsg();
					break;
				}
				case SCMessageType.SC_SYNC_COURSE_TASK_PROCESS_MSG:
				{
					msg = new SCSyncCourseTaskProcessMsg();
					break;
				}
				case SCMessageType.SC_ACTIVE_COURSE_TASK_RESULT_MSG:
				{
					msg = new SCActiveCourseTaskResultMsg();
					break;
				}
				case SCMessageType.SC_QUERY_MUSIC_ACTIVITY_MSG:
				{
					msg = new SCQueryMusicActivityMsg();
					break;
				}
				case SCMessageType.SC_UPDATE_MUSIC_RANK_INFO_MSG:
				{
					msg = new SCUpdateMusicRankInfoMsg();
					break;
				}
				// Creating this object does not end anything by itself; the method returns it
				// exactly as it returns every other message.
				case SCMessageType.SC_EXIT_CLIENT_MSG:
				{
					msg = new SCExitClientMsg();
					break;
				}
				case SCMessageType.SC_ADD_ACTION_LIST_MSG:
				{
					msg = new SCAddActionListMsg();
					break;
				}
				case SCMessageType.SC_CHECK_CLIENT_VERSION_MSG:
				{
					msg = new SCCheckClientVersionMsg();
					break;
				}
				case SCMessageType.SC_HOT_MUSIC_LIST_MSG:
				{
					msg = new SCHotMusicListMsg();
					break;
				}
				case SCMessageType.SC_BUY_SINGLE_ITEM_SUCC_MSG:
				{
					msg = new SCBuySingleItemSuccMsg();
					break;
				}
				case SCMessageType.SC_GENERATE_TRADITIONAL_INPUT_MSG:
				{
					msg = new SCGenerateTraditionalInputMsg();
					break;
				}
				case SCMessageType.SC_SERVER_MESSAGE_MSG:
				{
					msg = new SCServerMessageMsg();
					break;
				}
				case SCMessageType.SC_DELETED_BY_FRIEND_MSG:
				{
					msg = new SCDeletedByFriendMsg();
					break;
				}
				case SCMessageType.SC_NEXT_COURSE_MSG:
				{
					msg = new SCNextCourseMsg();
					break;
				}
				case SCMessageType.SC_VIP_ACTIVITY_TASK_LIST_MSG:
				{
					msg = new SCVipActivityTaskListMsg();
					break;
				}
				case SCMessageType.SC_VIP_PRIZE_INFO_MSG:
				{
					msg = new SCVipPrizeInfoMsg();
					break;
				}
				case SCMessageType.SC_VIP_GET_PRIZE_INFO_MSG:
				{
					msg = new SCVipGetPrizeInfoMsg();
					break;
				}
				case SCMessageType.SC_ACTIVE_LEVEL_UP_MSG:
				{
					msg = new SCActiveLevelUpMsg();
					break;
				}
				case SCMessageType.SC_LOCAL_TOKEN_MSG:
				{
					msg = new SCLocalTokenMsg();
					break;
				}
				case SCMessageType.SC_DONTE_GIFT_MSG:
				{
					msg = new SCDonteGiftMsg();
					break;
				}
				case SCMessageType.SC_VIP_ALMIRAH_LIST_MSG:
				{
					msg = new SCVipAlmirahListMsg();
					break;
				}
				case SCMessageType.SC_VIP_ALMIRAH_VERSION_MSG:
				{
					msg = new SCVipAlmirahVersionMsg();
					break;
				}
				case SCMessageType.SC_DANCE_INPUT_STATUS_MSG:
				{
					msg = new SCDanceInputStatusMsg();
					break;
				}
				case SCMessageType.SC_WORLD_NOTICE_MSG:
				{
					msg = new SCWorldNoticeMsg();
					break;
				}
				case SCMessageType.SC_SELL_ITEM_PRICE_MSG:
				{
					msg = new SCSellItemPriceMsg();
					break;
				}
				case SCMessageType.SC_GET_KEY_ACTIVE_MSG:
				{
					msg = new SCGetKeyActiveMsg();
					break;
				}
				case SCMessageType.SC_SET_VIP_DECAL_RESULT_MSG:
				{
					msg = new SCSetVipDecalResultMsg();
					break;
				}
				case SCMessageType.SC_SYNC_BODY_AVATAR_MSG:
				{
					msg = new SCSyncBodyAvatarMsg();
					break;
				}
				case SCMessageType.SC_FRIEND_ONLINE_STATUS_MSG:
				{
					msg = new SCFriendOnlineStatusMsg();
					break;
				}
				// The constant name has a double underscore before PROCESS and the class joins
				// CountDown into one word, so neither name can be derived from the other.
				case SCMessageType.SC_ROOM_COUNT_DOWN__PROCESS_MSG:
				{
					msg = new SCRoomCountDownProcessMsg();
					break;
				}
				case SCMessageType.SC_SYNC_DANCE_PROCESS_MSG:
				{
					msg = new SCSyncDanceProcessMsg();
					break;
				}
				case SCMessageType.SC_GET_CONSTELLATION_IDS_MSG:
				{
					msg = new SCGetConstellationIdsMsg();
					break;
				}
				case SCMessageType.SC_VIP_LEVEL_PRIZE_MSG:
				{
					msg = new SCVipLevelPrizeMsg();
					break;
				}
				case SCMessageType.SC_VIP_GET_LEVEL_PRIZE_MSG:
				{
					msg = new SCVipGetLevelPrizeMsg();
					break;
				}
				case SCMessageType.SC_VIP_LEVEL_UP_MSG:
				{
					msg = new SCVipLevelUpMsg();
					break;
				}
				case SCMessageType.SC_URL_INFO_MSG:
				{
					msg = new SCUrlInfoMsg();
					break;
				}
				case SCMessageType.SC_APP_STORE_RATE_MSG:
				{
					msg = new SCAppStoreRateMsg();
					break;
				}
				case SCMessageType.SC_VIP_QUERY_RED_PRIZE_MSG:
				{
					msg = new SCVipQueryRedPrizeMsg();
					break;
				}
				case SCMessageType.SC_ACTIVITY_UPDATE_MSG:
				{
					msg = new SCActivityUpdateMsg();
					break;
				}
				case SCMessageType.SC_VIP_PRIZE_UPDATE_MSG:
				{
					msg = new SCVipPrizeUpdateMsg();
					break;
				}
				case SCMessageType.SC_ASK_CAN_WATCH_MSG:
				{
					msg = new SCAskCanWatchMsg();
					break;
				}
				case SCMessageType.SC_GUILD_LIST_RESULT_MSG:
				{
					msg = new SCGuildListResultMsg();
					break;
				}
				case SCMessageType.SC_MY_GUILD_INFO_RESULT_MSG:
				{
					msg = new SCMyGuildInfoResultMsg();
					break;
				}
				case SCMessageType.SC_GUILD_MEM_LIST_RESULT_MSG:
				{
					msg = new SCGuildMemListResultMsg();
					break;
				}
				case SCMessageType.SC_APPLY_LIST_RESULT_MSG:
				{
					msg = new SCApplyListResultMsg();
					break;
				}
				case SCMessageType.SC_GUILD_MEMBER_JOIN_MSG:
				{
					msg = new SCGuildMemberJoinMsg();
					break;
				}
				case SCMessageType.SC_GUILD_MEMBER_QUIT_MSG:
				{
					msg = new SCGuildMemberQuitMsg();
					break;
				}
				case SCMessageType.SC_RECHARGE_RESULT_MSG:
				{
					msg = new SCRechargeResultMsg();
					break;
				}
				// Constant and class here share the spelling Excharnge, while the next case uses
				// Exchange; search with both spellings to find every collect-exchange message.
				case SCMessageType.SC_COLLECT_EXCHARNGE_ACTIVITY_INFO_MSG:
				{
					msg = new SCCollectExcharngeActivityInfoMsg();
					break;
				}
				case SCMessageType.SC_GET_COLLECT_EXCHANGE_PRIZE_RESULT_MSG:
				{
					msg = new SCGetCollectExchangePrizeResultMsg();
					break;
				}
				case SCMessageType.SC_APPLY_GUILD_RESULT_MSG:
				{
					msg = new SCApplyGuildResultMsg();
					break;
				}
				case SCMessageType.SC_GUILD_TRANSFER_LEADER_MSG:
				{
					msg = new SCGuildTransferLeaderMsg();
					break;
				}
				case SCMessageType.SC_GUILD_UPDATE_MEMBER_STATUS_MSG:
				{
					msg = new SCGuildUpdateMemberStatusMsg();
					break;
				}
				// The cases are not sorted by value or by name, so to check whether a code is
				// handled, search for its constant rather than looking for where it would fall in
				// order.
				case SCMessageType.SC_LOVERS_MODE_INIT_MSG:
				{
					msg = new SCLoversModeInitMsg();
					break;
				}
				case SCMessageType.SC_LOVERS_GAME_MSG:
				{
					msg = new SCLoversGameMsg();
					break;
				}
				case SCMessageType.SC_SYNC_TEAM_INFO_MSG:
				{
					msg = new SCSyncTeamInfoMsg();
					break;
				}
				case SCMessageType.SC_NEAR_CHARACTER_MSG:
				{
					msg = new SCNearCharacterMsg();
					break;
				}
				case SCMessageType.SC_POP_LEVEL_PRIZE_TIP_MSG:
				{
					msg = new SCPopLevelPrizeTipMsg();
					break;
				}
				case SCMessageType.SC_TOUCHING_RECORDS_MSG:
				{
					msg = new SCTouchingRecordsMsg();
					break;
				}
				case SCMessageType.SC_WEDDING_STEP_MSG:
				{
					msg = new SCWeddingStepMsg();
					break;
				}
				case SCMessageType.SC_ADD_CLOSE_FRIEND_REQUEST_MSG:
				{
					msg = new SCAddCloseFriendRequestMsg();
					break;
				}
				case SCMessageType.SC_ADD_CLOSE_FRIEND_RESULT_MSG:
				{
					msg = new SCAddCloseFriendResultMsg();
					break;
				}
				case SCMessageType.SC_COMPOSE_ACTIVITY_MSG:
				{
					msg = new SCComposeActivityMsg();
					break;
				}
				case SCMessageType.SC_COMPOSE_ACTIVITY_DETAIL_MSG:
				{
					msg = new SCComposeActivityDetailMsg();
					break;
				}
				case SCMessageType.SC_ASK_WEDDING_WITNESS_MSG:
				{
					msg = new SCAskWeddingWitnessMsg();
					break;
				}
				// Both names here use the spelling Vesion, so they match each other but not a
				// search for Version.
				case SCMessageType.SC_COMPOSE_ACTIVITY_VESION_MSG:
				{
					msg = new SCComposeActivityVesionMsg();
					break;
				}
				case SCMessageType.SC_DANCE_BURST_MSG:
				{
					msg = new SCDanceBurstMsg();
					break;
				}
				case SCMessageType.SC_CLOSE_FRIENDS_LIST_MSG:
				{
					msg = new SCCloseFriendsListMsg();
					break;
				}
				case SCMessageType.SC_DELETE_CLOSE_FRIEND_RESULT_MSG:
				{
					msg = new SCDeleteCloseFriendResultMsg();
					break;
				}
				case SCMessageType.SC_DELETE_CLOSE_FRIEND_NOTIFY_MSG:
				{
					msg = new SCDeleteCloseFriendNotifyMsg();
					break;
				}
				case SCMessageType.SC_GET_ACTIVITY_COURSE_TASK_RESULT_MSG:
				{
					msg = new SCGetActivityCourseTaskResultMsg();
					break;
				}
				case SCMessageType.SC_SAVE_RELATIONSHIP_RESULT_MSG:
				{
					msg = new SCSaveRelationshipResultMsg();
					break;
				}
				case SCMessageType.SC_SAVE_MOOD_MESSAGE_RESULT_MSG:
				{
					msg = new SCSaveMoodMessageResultMsg();
					break;
				}
				case SCMessageType.SC_UPDATE_GUILD_PROPERTY_MSG:
				{
					msg = new SCUpdateGuildPropertyMsg();
					break;
				}
				case SCMessageType.SC_WEDDING_BLESS_COUNT_MSG:
				{
					msg = new SCWeddingBlessCountMsg();
					break;
				}
				case SCMessageType.SC_SAVE_POSE_RESULT_MSG:
				{
					msg = new SCSavePoseResultMsg();
					break;
				}
				case SCMessageType.SC_SYNC_TOUCH_HEART_PROCESS_MSG:
				{
					msg = new SCSyncTouchHeartProcessMsg();
					break;
				}
				case SCMessageType.SC_BE_MY_LOVER_REQUEST_MSG:
				{
					msg = new SCBeMyLoverRequestMsg();
					break;
				}
				case SCMessageType.SC_BE_LOVERS_RESULT_MSG:
				{
					msg = new SCBeLoversResultMsg();
					break;
				}
				case SCMessageType.SC_UPDATE_GUILD_BASE_INFO_MSG:
				{
					msg = new SCUpdateGuildBaseInfoMsg();
					break;
				}
				case SCMessageType.SC_SPECIAL_DAYS_MSG:
				{
					msg = new SCSpecialDaysMsg();
					break;
				}
				case SCMessageType.SC_LOVER_INFO_MSG:
				{
					msg = new SCLoverInfoMsg();
					break;
				}
				case SCMessageType.SC_GUILD_LEVEL_UP_MSG:
				{
					msg = new SCGuildLevelUpMsg();
					break;
				}
				case SCMessageType.SC_POINT_ORDER_MSG:
				{
					msg = new SCPointOrderMsg();
					break;
				}
				case SCMessageType.SC_EMAIL_CHECK_CODE_MSG:
				{
					msg = new SCEmailCheckCodeMsg();
					break;
				}
				case SCMessageType.SC_BIND_EMAIL_MSG:
				{
					msg = new SCBindEmailMsg();
					break;
				}
				case SCMessageType.SC_POINT_ORDER_ID_MSG:
				{
					msg = new SCPointOrderIdMsg();
					break;
				}
				case SCMessageType.SC_POINT_ORDER_CHECK_MSG:
				{
					msg = new SCPointOrderCheckMsg();
					break;
				}
				case SCMessageType.SC_ADD_COUPLE_EFFECT_MSG:
				{
					msg = new SCAddCoupleEffectMsg();
					break;
				}
				case SCMessageType.SC_CANCEL_COUPLE_EFFECT_MSG:
				{
					msg = new SCCancelCoupleEffectMsg();
					break;
				}
				case SCMessageType.SC_POINT_ORDER_APPEAL_MSG:
				{
					msg = new SCPointOrderAppealMsg();
					break;
				}
				case SCMessageType.SC_TAKE_RING_MSG:
				{
					msg = new SCTakeRingMsg();
					break;
				}
				case SCMessageType.SC_YEARS_OF_MARRIED_MSG:
				{
					msg = new SCYearsOfMarriedMsg();
					break;
				}
				case SCMessageType.SC_CURRENT_INTIMACY_MSG:
				{
					msg = new SCCurrentIntimacyMsg();
					break;
				}
				// Deleting a case does not break the build; its code then takes the default path
				// and yields null, so the removal shows up only at run time.
				case SCMessageType.SC_SERVER_POINT_LIMIT_MSG:
				{
					msg = new SCServerPointLimitMsg();
					break;
				}
				case SCMessageType.SC_SLOT_PRIZE_POOL_MSG:
				{
					msg = new SCSlotPrizePoolMsg();
					break;
				}
				case SCMessageType.SC_SLOT_DO_DRAW_MSG:
				{
					msg = new SCSlotDoDrawMsg();
					break;
				}
				case SCMessageType.SC_LIMIT_SALE_ACTIVITY_MSG:
				{
					msg = new SCLimitSaleActivityMsg();
					break;
				}
				case SCMessageType.SC_LIMIT_SALE_ACTIVITY_ITEM_MSG:
				{
					msg = new SCLimitSaleActivityItemMsg();
					break;
				}
				case SCMessageType.SC_LIMIT_SALE_ACTIVITY_BUY_MSG:
				{
					msg = new SCLimitSaleActivityBuyMsg();
					break;
				}
				case SCMessageType.SC_BIND_USER_NAME_RES_MSG:
				{
					msg = new SCBindUserNameResMsg();
					break;
				}
				case SCMessageType.SC_USER_CHAR_LIST_MSG:
				{
					msg = new SCUserCharListMsg();
					break;
				}
				case SCMessageType.SC_GUILD_TASK_LIST_MSG:
				{
					msg = new SCGuildTaskListMsg();
					break;
				}
				case SCMessageType.SC_ACCEPT_GUILD_TASK_MSG:
				{
					msg = new SCAcceptGuildTaskMsg();
					break;
				}
				case SCMessageType.SC_FINISH_GUILD_TASK_MSG:
				{
					msg = new SCFinishGuildTaskMsg();
					break;
				}
				case SCMessageType.SC_TAKE_GUILD_REWARD_MSG:
				{
					msg = new SCTakeGuildRewardMsg();
					break;
				}
				case SCMessageType.SC_GUILD_ACCEPT_TASK_IDS_MSG:
				{
					msg = new SCGuildAcceptTaskIdsMsg();
					break;
				}
				case SCMessageType.SC_ALL_GUILD_REWARDS_MSG:
				{
					msg = new SCAllGuildRewardsMsg();
					break;
				}
				case SCMessageType.SC_GUILD_SYNC_COURSE_TASK_PROCESS_MSG:
				{
					msg = new SCGuildSyncCourseTaskProcessMsg();
					break;
				}
				case SCMessageType.SC_USE_ITEM_CONDITION_MSG:
				{
					msg = new SCUseItemConditionMsg();
					break;
				}
				case SCMessageType.SC_SIGN_IN_AWARDS_MSG:
				{
					msg = new SCSignInAwardsMsg();
					break;
				}
				case SCMessageType.SC_SIGN_IN_STATE_MSG:
				{
					msg = new SCSignInStateMsg();
					break;
				}
				case SCMessageType.SC_SIGN_IN_RESULT_MSG:
				{
					msg = new SCSignInResultMsg();
					break;
				}
				case SCMessageType.SC_GET_TIMING_LOTTERY_MSG:
				{
					msg = new SCGetTimingLotteryMsg();
					break;
				}
				case SCMessageType.SC_START_FREE_LOTTERY_MSG:
				{
					msg = new SCStartFreeLotteryMsg();
					break;
				}
				case SCMessageType.SC_GET_FREE_LOTTERY_COUNT_MSG:
				{
					msg = new SCGetFreeLotteryCountMsg();
					break;
				}
				case SCMessageType.SC_PERIOD_ADD_POWER_RESULT_MSG:
				{
					msg = new SCPeriodAddPowerResultMsg();
					break;
				}
				case SCMessageType.SC_POWER_NOT_ENOUGH_MSG:
				{
					msg = new SCPowerNotEnoughMsg();
					break;
				}
				case SCMessageType.SC_DIAMOND_NOT_ENOUGH_FOR_POWER_MSG:
				{
					msg = new SCDiamondNotEnoughForPowerMsg();
					break;
				}
				case SCMessageType.SC_CHAR_AND_POPULARITY_REWARDS_MSG:
				{
					msg = new SCCharAndPopularityRewardsMsg();
					break;
				}
				case SCMessageType.SC_HAS_POWER_REWARD_MSG:
				{
					msg = new SCHasPowerRewardMsg();
					break;
				}
				case SCMessageType.SC_TAKE_POWER_REWARD_RESULT_MSG:
				{
					msg = new SCTakePowerRewardResultMsg();
					break;
				}
				case SCMessageType.SC_CHAPTER_INFO_RESULT_MSG:
				{
					msg = new SCChapterInfoResultMsg();
					break;
				}
				case SCMessageType.SC_TREA_BOX_RESULT_MSG:
				{
					msg = new SCTreaBoxResultMsg();
					break;
				}
				// A new server message needs both a constant and a case like this one; with only
				// the constant, its code still goes to default, is logged, and yields null.
				case SCMessageType.SC_CHAPTER_BUY_TIMES_RESULT_MSG:
				{
					msg = new SCChapterBuyTimesResultMsg();
					break;
				}
				// Reached for any code no label matches, including codes the server sends that
				// this client has no class for. The branch logs and then lets the method return
				// normally, so an unknown code never throws from here; it becomes a null result.
				default:
				{
					// The short is appended in decimal by string concatenation, so an unmatched
					// code of -1 would be logged as Unknown msg type: -1.
					ClientLog.Instance.LogError("Unknown msg type: " + type);
					break;
				}
			}
			// The single return serves every branch: a case's new object, or null from default. A
			// caller should test for null before reading into the result, since calling a method
			// on null throws NullReferenceException.
			return msg;
		}
	}
}
