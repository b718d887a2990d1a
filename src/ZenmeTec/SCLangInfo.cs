/*
 * Defines the numeric codes the server uses for errors, success notices and social notifications,
 * as short constants in one shared number space. Nothing here is computed or stored at run time:
 * C# copies each const value into every expression that uses it at compile time, and a received
 * code matches one of these names only by equality with its value. Prefixes such as ERR_, SYS_, or
 * none at all carry no numeric meaning, so the value alone identifies the case.
 */
namespace ZenmeTec
{
	using Thrift;
	using Thrift.Collections;
	using Thrift.Protocol;
	using Thrift.Transport;
	/// <summary>
	/// Holds only constants, so there is nothing to instantiate; members are read through the class
	/// name, e.g. SCLangInfo.ERR_PASSWD_INVALID, which evaluates to 1.
	/// </summary>
	internal class SCLangInfo
	{
		
		/// <summary>
		/// Numbering starts at zero, so 0 is a real code here rather than an empty or success
		/// value; a test such as code != 0 would treat a connection timeout as no code at all.
		/// </summary>
		public const short ERR_CONN_TIMEOUT = 0;
		public const short ERR_PASSWD_INVALID = 1;
		public const short ERR_SERVER_NOT_OPEN = 2;
		public const short ERR_PLAYER_IS_ONLINE = 3;
		public const short ERR_PLAYER_FULL = 4;
		public const short ERR_CANT_LOGIN = 5;
		public const short ERR_ILLEGAL_INFO = 6;
		public const short ERR_ACCOUNT_LOCKED = 7;
		public const short ERR_NETWORK_DELAY = 8;
		public const short ERR_FORCE_KICKOF = 9;
		public const short ERR_ALREADY_BIND = 10;
		public const short ERR_HAS_CHAR = 11;
		public const short ERR_BIND_FAIL = 12;
		public const short ERR_ILEGAL_USER = 13;
		public const short ERR_CANT_RECHARGE_FOR_TEMP_USER = 14;
		public const short ERR_CANT_RECHARGE_FOR_BLACK_USER = 15;
		public const short ERR_RECHARGE_FAIL = 16;
		public const short ERR_RECHARGE_SUCC_WHILE_FREEZE = 17;
		public const short ERR_CANT_BUY_FOR_FULL = 18;
		public const short ERR_CANT_BUY_NOT_ENOUGH_MONEY = 19;
		public const short ERR_BAGIMTE_NOT_EXIST = 20;
		public const short ERR_SERVER_MAINTENANCE = 21;
		public const short ERR_CANT_CHAT_NOT_ENOUGH_MONEY = 22;
		public const short ERR_CANT_CHAT_TARGET_CANT_FIND = 23;
		public const short ERR_MUSIC_NOT_EXIST = 24;
		public const short ERR_ACTIVITY_GET_CONTINUE_LOGIN_AWARD_REPEAT = 25;
		public const short ERR_ACTIVITY_OFFLINE_SCORE_ENOUGH = 26;
		public const short ERR_ACTIVITY_OFFLINE_SCORE_LIMIT = 27;
		public const short ERR_CANT_PRIZE_FOR_BAG_FULL = 28;
		/// <summary>
		/// Success codes sit in the same sequence as the errors around them (28 is an error, 29 a
		/// success), so a handler cannot tell success from failure by numeric range and has to
		/// match the exact value.
		/// </summary>
		public const short SYS_APP_PURCHASE_SUCC = 29;
		public const short SYS_BUY_MARKET_ITEM_SUCC = 30;
		public const short SYS_BUY_IB_ITEM_SUCC = 31;
		public const short SYS_BUY_COUPON_ITEM_SUCC = 32;
		public const short ERR_STATE_NOT_ALLOWED = 33;
		public const short ERR_FAIL_OPER = 34;
		public const short ERR_IAP_NOT_CHANGED = 35;
		public const short SYS_APP_PURCHASE_COUPON_SUCC = 36;
		/// <summary>
		/// From here the names drop the ERR_ prefix, but the numbering runs on from 36 to 37 in the
		/// same space, so these values must not collide with the ones above.
		/// </summary>
		public const short NO_DANCE_ROOM_FOR_RAND_JOIN = 37;
		public const short CANT_JOIN_NO_DANCE_ROOM = 38;
		public const short CANT_JOIN_LOCKED_DANCE_ROOM = 39;
		public const short CANT_JOIN_FULL_DANCE_ROOM = 40;
		public const short CANT_JOIN_BUSY_DANCE_ROOM = 41;
		public const short KICK_OUT_DANCE_ROOM = 42;
		public const short WAIT_LOAD_MUSIC = 43;
		public const short ROOM_MEMBER_DISCONN = 44;
		public const short ROOM_MEMBER_EXIT = 45;
		public const short ROOM_LEADER_EXIT = 46;
		public const short CANT_INVITE_ALREADY_IN_ROOM = 47;
		public const short CANT_INVITE_OVER_LIMIT = 48;
		public const short CANT_INVITE_TARGET_OFFLINE = 49;
		public const short CANT_INVITE_DUP_INVITE = 50;
		public const short CANT_INVITE_FOR_REJECT = 51;
		public const short CANT_JOIN_FULL_INVITE_ROOM = 52;
		public const short CANT_START_IN_CD_TIME = 53;
		public const short CANT_START_STILL_LOAD_MUSIC = 54;
		public const short FRIEND_ADD_REPEAT = 55;
		public const short REPORT_TIME_IN_DELAY = 56;
		public const short REPORT_OVER_TIMES = 57;
		public const short REPORT_CHAT_SUCC = 58;
		public const short REPORT_CHAT_FAIL = 59;
		public const short CHAT_BAN_CANCEL = 60;
		public const short CHAT_BAN_SUCC = 61;
		public const short CHAT_BAN_STATE = 62;
		public const short VOICE_MAIL_DAY_LIMIT = 63;
		public const short VOICE_MAIL_FRIEND_LIMIT = 64;
		public const short MATCH_FAIL = 65;
		public const short FRIEND_LIMIT = 66;
		public const short RANDOM_QUERY_LIMIT = 67;
		public const short CANT_START_NOT_ENOUGH_TEAM = 68;
		public const short IS_NOT_VIP = 69;
		public const short VIP_EXPIRE_TO_WEEK = 70;
		public const short VIP_EXPIRE_TO_DAY = 71;
		public const short ALREADY_BIND_3RD_ACCOUNT = 72;
		public const short SIT_FAIL = 73;
		public const short ERR_ROOM_PASSWD_INVALID = 74;
		public const short INVITE_ROOM_CANT_WATCH = 75;
		public const short ERR_LOTTERY_BAG_SPACE_ENOUGH = 76;
		/// <summary>
		/// The value 77 is not assigned: the sequence goes from 76 to 78, so a received 77 matches
		/// none of these names.
		/// </summary>
		public const short MUSIC_LOCK_INFO_SET_OK = 78;
		public const short NOT_FOUND_WISH = 79;
		public const short LIMIT_WISH_ITEM = 80;
		public const short NOT_FOUND_MAIL = 81;
		public const short REQUEST_HELP_WISH_OK = 82;
		public const short CAN_NOT_DEL_MAIL = 83;
		public const short SELECTED_RIGHT_VALITETIME = 84;
		public const short LIMIT_MAX_PIC = 85;
		public const short LIMIT_SHELVE_COURSE = 86;
		public const short ERR_BAG_NOT_ENOUGH = 87;
		public const short SUCCESS_EXCHANGE_CONSITEM_MONEY = 88;
		public const short ERR_OTHER_NOT_ININVITEROOM = 89;
		public const short COURSE_COMPLETE = 90;
		public const short SUCCESS_UPDATE_MUSIC_RANK = 91;
		public const short ERR_NOT_ENOUGH_MONEY = 92;
		public const short CREATE_FREE_ROOM_LEVEL_NOT_ENOUGH = 93;
		/// <summary>
		/// Values 94 to 98 are skipped before this one and 101 after the next, so the codes can't
		/// serve as dense array indices without leaving gaps.
		/// </summary>
		public const short ITEMID_IS_NOT_EXIST = 99;
		public const short ITEM_IS_NOT_EXIST = 100;
		public const short ERR_ITEM_CANT_RENEW = 102;
		public const short NOTICE_LOTTERY = 103;
		public const short NOTICE_CONSTELLATION_LOTTERY = 104;
		public const short SUCCESS_DROPEGG_LOTTERY_NOTIFI = 111;
		public const short SUCCESS_CONSTELLATIONLOTTERY_NOTIFI = 112;
		/// <summary>
		/// The notification codes jump to the 800s; they still fit well inside the short range,
		/// which ends at 32767.
		/// </summary>
		public const short NOTIFICATION_ADD_FRIEND = 800;
		public const short NOTIFICATION_GIFT = 801;
		public const short NOTIFICATION_SELF_RANK = 802;
		public const short NOTIFICATION_SELF_DANCE = 803;
		public const short NOTIFICATION_PIC_LIKE = 804;
		public const short ADD_CLOSE_FRIEND = 818;
		public const short REFUSE_ADD_CLOSE_FRIEND = 819;
		public const short FRIEND_NOT_ONLINE = 820;
		public const short DELETE_CLOSE_FRIEND = 821;
		public const short TOUCH_FRIEND = 822;
		public const short CLOSE_FRIEND_NOT_ONLINE = 823;
		public const short BE_MY_LOVER = 824;
		public const short REFUSE_TO_BE_LOVERS = 825;
		public const short AGREE_TO_BE_CLOSE_FRIEND = 826;
		public const short AGREE_TO_BE_LOVERS = 827;
		public const short DELETE_LOVER = 828;
		/// <summary>
		/// These codes, 184 to 189, are declared after 828 although they are smaller; declaration
		/// order has no effect, since only the values are compared.
		/// </summary>
		public const short INVITE_CLOSE_FRIEND_LEVEL_TOO_LOW = 184;
		public const short INVITE_CLOSE_FRIEND_INTIMACY_TOO_LOW = 185;
		public const short INVITE_CLOSE_FRIEND_AMOUNT_TOO_MANY = 186;
		public const short INVITE_LOVER_LEVEL_TOO_LOW = 187;
		public const short INVITE_LOVER_INTIMACY_TOO_LOW = 188;
		public const short HAD_LOVER = 189;
		public const short RECEIVE_AWARD = 216;
		/// <summary>
		/// C# accepts two constants with the same value without complaint, so a new code must be
		/// checked by hand against every value here, including the out-of-order groups at 184 to
		/// 189 and 216; 829 to 831 are not assigned.
		/// </summary>
		public const short INTIMACY_COMMON_AND_CLOSE_FRIEND_GIFT_TIMES = 832;
		public const short INTIMACY_LOVERS_GIFT_TIMES = 833;
		public const short INTIMACY_COUPLES_GIFT_TIMES = 834;
	}
}
