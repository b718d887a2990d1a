/*
 * Stores and reads the game's local settings and player records through Unity PlayerPrefs. Each
 * RRM_SAVEDATA value becomes a base key string through FindKey, and every other method builds on
 * that key. Some methods use the base key alone. Others add an account id, a character id or a
 * caller-supplied suffix, so records for different players or items sit under separate keys.
 * Values that PlayerPrefs cannot hold directly, such as longs, dictionaries and multi-field
 * records, are turned into delimited strings on save and parsed back on read. A record can only be
 * read back by code that builds the same key the same way it was saved.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;

#region ConfigDB.Cs
/// <summary>
/// PlayerPrefs存储类型
/// </summary>
public static class ConfigDB
{
    /// <summary>
    /// Base key strings, looked up by RRM_SAVEDATA value used as an array index. Inserting,
    /// removing or reordering an entry shifts the key of every later enum value, so data saved
    /// under the old keys would no longer be found.
    /// </summary>
    static string[] g_SaveDataKey = new string[] {	//必须按照 RRM_SAVEDATA的顺序来存储相应的key
        "RRM_FirstLogin",                           //是否是首次登陆，UserData是也需要保存的
        "RRM_UserData",                             //保存LobieHelper.cs里用到的数据
        "RRM_LastSrvInfo",                          //上次链接的服务器信息
        "RRM_SelfBest",                             //记存用户自己的最佳成绩记录
        "RRM_NeedSendDanceRecord",
        "RRM_LastSelectMusicInfo",
        "RRM_CurrGame_Score",
        "RRM_CurrGame_MaxPerfectCombo",
        "RRM_CurrGame_MaxCombo",
        "RRM_CurrGame_MaxPerfect",
        "RRM_CurrGame_MaxGreat",
        "RRM_CurrGame_MaxGood",
        "RRM_CurrGame_MaxMiss",
        "RRM_OffLine_Score",                        //离线状态下用户可以选择先打歌，然后打歌等待分，6小时就会完成，算一次机会
        "RRM_Get_Offline_Score_Award_Time",         //领取6小时的机会
        "RRM_SIGNIN_DATA",
        "RRM_LastOnline_Avatar",
        "RRM_HelpUI_Flag",                         //保存背景提示信息
        "RRM_GameVolume",                          //背景音量
        "RRM_VoiceVolume",                         //人声音量[这个没用]
        "RRM_EfxVolume",                           //音效音量
        "RRM_GameVolume_Flag",                     //背景音量静音标志
        "RRM_SYSSETTING",                            //系统设置
        "RRM_MATCH_INVITE",                          //保存服务器事件的时候发送邀请倒时数据
        "RRM_SAME_LEV",                              //费服装事件的时候 保存等级相当和退出房间的数据
        "RRM_SAME_MUSIC",                            //费服装事件的时候 保存相同歌曲和退出房间的数据
        "RRM_ContactInfo",                           //保存临时会话
        "RRM_CVPI",
        "RRM_FVPI",
        "RRM_FriendVoiceMsg",                       //保存离线语音消息
        "RRM_FRIEND_DYN",                         //保存我接受到的好友动态
        "RRM_FavoriteMusic",                      //保存我收藏夹里面的音乐数据
        "RRM_TUTORIAL_FLAG",                        //保存UI提示是否已显示过
        "RRM_ActiveNotice_Switch",                      //保存活动公告是否要打开
        "RRM_ActiveNotice_Version",                     //保存活动公告的版本号
        "RRM_MusicLockInfo",                        //音乐是否锁死相关数据,这里主要是初赛节目
        "RRM_PLHR",
        "RRM_PCR",
        "RRM_Data_Version",
        "RRM_Show_Update_Time",
        "RRM_Show_Update_Limit",
        "RRM_Invite_MusicInfo_ID",
        "RRM_Invite_MusicInfo_Mode",
        "RRM_Invite_MusicInfo_Lev",
        "RRM_RankNormalCache",
        "RRM_RankMusicCache",//保存音乐排名界面歌曲ID
        "RRM_RoomListChannel",           // 保存当前房间列表显示频道
        "RRM_RoomListFilter",            // 保存当前房间列表过滤选项
        "RRM_SaveMailInfos",             // 保存用户的邮件
        "RRM_LevelUpDatas",//保存DynamicCoolTime或者是StaticValue等级需求数据
        "RRM_SaveFWQMailStates",         // 保存服务器邮件状态1位为1表示存在、0为不存在
        "RRM_ConsLotteryNotice",
        "RRM_RAND_MUSIC_INFO",
        "RRM_CreateRoomName",
        "RRM_USERGRADE_TIME",            // user_grade界面的上一次打开时间
        "RRM_CRC_VERSION",               // user_grade界面的上一次版本
        "RRM_Conversion",
        "RRM_FPS_Check",
        "RRM_Athletics_HideType",//竞技比赛隐藏信息类型
        "RRM_Athletics_FixedCam",
        "RRM_InviteRoom_HideType",
        "RRM_RechargeInfo",
        "RRM_ScoreMail",
        "RRM_ScoreBindMailCheckCode",
        "RRM_Last_Check_Version",
        "RRM_Last_Updating",
    };

    /// <summary>
    /// Returns the base key for an enum value, or an empty string when the value lies outside the
    /// range strictly between RRM_SAVEDATA_INVAILED and RRM_SAVEDATA_COUNT.
    /// </summary>
    public static string FindKey(RRM_SAVEDATA eType)
    {
        if (eType <= RRM_SAVEDATA.RRM_SAVEDATA_INVAILED || eType >= RRM_SAVEDATA.RRM_SAVEDATA_COUNT)
            return string.Empty;

        return g_SaveDataKey[(int)eType];
    }

    /// <summary>
    /// Saves channel and filter as two separate ints, so each can be read back on its own.
    /// </summary>
    public static void SetRoomListFilter(RoomChannel eChannel, RoomListMgrNew.ERoomFilter eFilter)
    {
        string szKey = FindKey(RRM_SAVEDATA.RRM_ROOM_LIST_CHANNEL);
        PlayerPrefs.SetInt(szKey, (int)eChannel);

        szKey = FindKey(RRM_SAVEDATA.RRM_ROOM_LIST_FILTER);
        PlayerPrefs.SetInt(szKey, (int)eFilter);
    }

    public static string GetConversion()
    {
        string sKey = FindKey(RRM_SAVEDATA.RRM_Conversion);
        return PlayerPrefs.GetString(sKey);
    }

    /// <summary>
    /// PlayerPrefs has no long type, so the time is kept as a decimal string. A missing key gives
    /// an empty string, and unparsable text leaves lTime at 0, so the caller gets 0 in both cases.
    /// </summary>
    public static long GetScoreBindMailCheckCodeTime()
    {
        string sKey = FindKey(RRM_SAVEDATA.RRM_ScoreBindMailCheckCode);
        string strTime = PlayerPrefs.GetString(sKey);
        long lTime = 0;
        long.TryParse(strTime, out lTime);
        return lTime;
    }

    public static void SetScoreBindMailCheckCodeTime(long lTime)
    {
        string sKey = FindKey(RRM_SAVEDATA.RRM_ScoreBindMailCheckCode);
        PlayerPrefs.SetString(sKey, lTime.ToString());
    }

    public static string GetScoreMail()
    {
        string sKey = FindKey(RRM_SAVEDATA.RRM_ScoreMail);
        return PlayerPrefs.GetString(sKey);
    }

    public static void SetScoreMail(string strMail)
    {
        string sKey = FindKey(RRM_SAVEDATA.RRM_ScoreMail);
        PlayerPrefs.SetString(sKey, strMail);
    }

    public static void SetConversion(string strInfo)
    {
        string sKey = FindKey(RRM_SAVEDATA.RRM_Conversion);
        PlayerPrefs.SetString(sKey, strInfo);
    }
    

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so a first run yields the enum values equal
    /// to 0. Stored values above the highest allowed member are clamped down to it; for example, a
    /// stored 99 becomes RoomChannel.FREE.
    /// </summary>
    public static void GetRoomListFilter(ref RoomChannel eChannel, ref RoomListMgrNew.ERoomFilter eFilter)
    {
        string szKey = FindKey(RRM_SAVEDATA.RRM_ROOM_LIST_CHANNEL);
        int i = PlayerPrefs.GetInt(szKey);
        i = i > (int)RoomChannel.FREE ? (int)RoomChannel.FREE : i;
        eChannel = (RoomChannel)i;

        szKey = FindKey(RRM_SAVEDATA.RRM_ROOM_LIST_FILTER);
        i = PlayerPrefs.GetInt(szKey);
        // Same upper clamp for the filter: anything at or above FILTER_INVITING becomes
        // FILTER_INVITING.
        i = i >= (int)RoomListMgrNew.ERoomFilter.FILTER_INVITING ? (int)RoomListMgrNew.ERoomFilter.FILTER_INVITING : i;  //限制范围
        eFilter = (RoomListMgrNew.ERoomFilter)i;
    }

    /// <summary>
    /// The key puts the account id in front of the base key with no separator. GetFavoriteMusic
    /// must build it the same way, and the generic ReadDataString(eType, lAccId) will not find this
    /// entry.
    /// </summary>
    public static void SaveFavoriteMusic(long lAccId, ref string strMusicList)
    {
        string szKey = lAccId.ToString() + FindKey(RRM_SAVEDATA.RRM_FAVORITE);
        PlayerPrefs.SetString(szKey, strMusicList);
    }

    public static void SetRandMusicInfo(string strInfo)
    {
        string szKey = FindKey(RRM_SAVEDATA.RRM_RAND_MUSIC_INFO);
        PlayerPrefs.SetString(szKey, strInfo);
    }

    public static string GetRandMusicInfo()
    {
        string szKey = FindKey(RRM_SAVEDATA.RRM_RAND_MUSIC_INFO);

        return PlayerPrefs.GetString(szKey);
    }

    public static string GetFavoriteMusic(long lAccId)
    {
        string szKey = lAccId.ToString() + FindKey(RRM_SAVEDATA.RRM_FAVORITE);

        return PlayerPrefs.GetString(szKey);
    }

    public static string GetCreateRoomName()
    {
        string sKey = FindKey(RRM_SAVEDATA.RRM_CREATE_ROOM_NAME);
        return PlayerPrefs.GetString(sKey);
    }

    public static void SetCreateRoomName(string strInfo)
    {
        string sKey = FindKey(RRM_SAVEDATA.RRM_CREATE_ROOM_NAME);
        PlayerPrefs.SetString(sKey, strInfo);
    }
                                                                                                        
    /// <summary>
    // 读取保存的歌曲ID 匹配用
    /// </summary>
    public static int GetInviteMatchMusicID()
    {
        // A missing key reads as 0. Zero or negative means no saved song, and the method returns
        // 0.
        string sKey = FindKey(RRM_SAVEDATA.RRM_INVITE_MATCH_MUSICINFO_ID);
        int nID = PlayerPrefs.GetInt(sKey);
        if(nID<=0)
        {
            return 0;
        }
        return nID;
    }

    /// <summary>
    // 保存的歌曲ID 匹配用
    /// </summary>
    public static void SaveInviteMatchMusicID(int nId)
    {
        string sKey = FindKey(RRM_SAVEDATA.RRM_INVITE_MATCH_MUSICINFO_ID);
        PlayerPrefs.SetInt(sKey, nId);
    }
    
    /// <summary>
    // 读取保存的歌曲模式 匹配用
    /// </summary>
    public static EDanceMode GetInviteMatchMusicMode()
    {
        string sKey = FindKey(RRM_SAVEDATA.RRM_INVITE_MATCH_MUSICINFO_MODE);
        int iMode = PlayerPrefs.GetInt(sKey);
        // An unset or non-positive mode falls back to DANCE_MODE_DYNAMIC.
        if (iMode <= 0)
        {
            return EDanceMode.DANCE_MODE_DYNAMIC;
        }
        return (EDanceMode)iMode;
    }
    
    /// <summary>
    // 保存的歌曲模式 匹配用
    /// </summary>
    public static void SaveInviteMatchMusicMode(EDanceMode eMode)
    {
        string sKey = FindKey(RRM_SAVEDATA.RRM_INVITE_MATCH_MUSICINFO_MODE);
        PlayerPrefs.SetInt(sKey, (int)eMode);
    }
    
    /// <summary>
    // 读取保存的歌曲难度 匹配用
    /// </summary>
    public static EMusicLevel GetInviteMatchMusicLev()
    {
        string sKey = FindKey(RRM_SAVEDATA.RRM_INVITE_MATCH_MUSICINFO_LEV);
        int iLev = PlayerPrefs.GetInt(sKey);
        // An unset or non-positive level falls back to EMusicLevel_Easy.
        if (iLev <= 0)
        {
            return EMusicLevel.EMusicLevel_Easy;
        }
        return (EMusicLevel)iLev;
    }

    /// <summary>
    // 保存的歌曲难度 匹配用
    /// </summary>
    public static void SaveInviteMatchMusicLev(EMusicLevel eLev)
    {
        string sKey = FindKey(RRM_SAVEDATA.RRM_INVITE_MATCH_MUSICINFO_LEV);
        PlayerPrefs.SetInt(sKey, (int)eLev);
    }

    /// <summary>
    /// 读取系统设置
    /// </summary>
    public static string ReadSysSetting()
    {
        string szRValue = null;
        string szKey = FindKey(RRM_SAVEDATA.RRM_SETTING);
        
        szRValue = PlayerPrefs.GetString(szKey);
        return szRValue;
    }

    /// <summary>
    /// 保存系统设置
    /// </summary>
    public static void SaveSysSetting( string strValue)
    {
        string szKey = FindKey(RRM_SAVEDATA.RRM_SETTING);
        PlayerPrefs.SetString(szKey, strValue);
    }

    /// <summary>
    /// Serialises the dictionary as "key,value;" pairs. For example, {3:1, 7:0} becomes "3,1;7,0;".
    /// A null dictionary leaves the stored entry untouched. The account id is appended to the base
    /// key with no separator.
    /// </summary>
    public static void SaveMusicLockInfo(long lAccId, Dictionary<short,byte> dic)
    {
        if (dic == null)
            return;

        string strSave = string.Empty;
        foreach(KeyValuePair<short, byte> kvp in dic)
        {
            strSave += kvp.Key.ToString();
            strSave += ',';
            strSave += kvp.Value.ToString();
            strSave += ';';
        }

        string key = FindKey(RRM_SAVEDATA.RRM_MUSIC_LOCK) + lAccId.ToString();
        PlayerPrefs.SetString(key, strSave);
    }

    public static Dictionary<short, byte> ReadMusicLockInfo(long lAccId)
    {
        Dictionary<short, byte> dic = new Dictionary<short, byte>();

        string key = FindKey(RRM_SAVEDATA.RRM_MUSIC_LOCK) + lAccId.ToString();
        string strLoad = PlayerPrefs.GetString(key);
        if(string.IsNullOrEmpty(key))
            return dic;


        char[] delLine = {','};
        char[] delWord = {';'};
        // Splitting on ';' leaves an empty last piece because of the trailing separator. That
        // piece fails the two-field check below and is skipped.
        string[] strLine = strLoad.Split(delWord);
        string[] vals = new string[2];

        foreach(string word in strLine)
        {
            vals = word.Split(delLine);
            if(vals.Length != 2)
                continue;

            short tmpKey = 0;
            byte tmpValue = 0;
            // A pair is added only when the key parses as a short and the value as a byte. Any
            // other pair is dropped silently.
            if (short.TryParse(vals[0], out tmpKey) && byte.TryParse(vals[1], out tmpValue))
                dic.Add(tmpKey, tmpValue);
        }

        return dic;
    }


    // Dance的最佳记录
    public static void SaveSelfBestData(int iMode, int iMusicId, int iLevel, long lAccId, int iGameValue, bool bIsUnlock, EScoreRank eRank)
    {
        string szKey = FindKey(RRM_SAVEDATA.RRM_SAVEDATA_SELFBEST);
        // The key carries account, mode, four-digit music id and level. For example, account 100,
        // mode 1, music 25 and level 2 add "_100_1_0025_2" to the base key. ReadSelfBestData must
        // format the id with "D4" as well.
        szKey += "_" + lAccId.ToString() + "_" + iMode.ToString() + "_" + iMusicId.ToString("D4") + "_" + iLevel.ToString();
        // The value is "score_unlock_rank". For example, 5000, true and rank 3 give "5000_True_3".
        PlayerPrefs.SetString(szKey, iGameValue.ToString() + "_" + bIsUnlock.ToString() + "_" + ((byte)eRank).ToString());
    }

    public static void ReadSelfBestData(int iMode, int iMusicId, long lAccId, int iMusicLvl, ref int iScore, ref bool bIsUnlock, ref EScoreRank eRank)
    {
        string szKey = FindKey(RRM_SAVEDATA.RRM_SAVEDATA_SELFBEST);
        szKey += "_" + lAccId.ToString() + "_" + iMode.ToString() + "_" + iMusicId.ToString("D4") + "_" + iMusicLvl.ToString();
        string szValue = PlayerPrefs.GetString(szKey);
        char[] chSeprater = { '_' };
        // With no stored value, or a value that does not split into exactly three parts, the ref
        // arguments keep whatever the caller passed in. Parse throws if a part is not valid text
        // for its type.
        if (string.IsNullOrEmpty(szValue) == false)
        {
            string[] szNewValue;
            szNewValue = szValue.Split(chSeprater, System.StringSplitOptions.RemoveEmptyEntries);
            if (szNewValue != null && szNewValue.Length == 3)
            {
                iScore = int.Parse(szNewValue[0]);
                bIsUnlock = bool.Parse(szNewValue[1]);
                eRank = (EScoreRank)byte.Parse(szNewValue[2]);
            }

        }
    }

    // 记录好友发来的头像
    public static void SaveLastAvatarDataString(RRM_SAVEDATA eType, long lAccId, byte bSex, byte bModeId, string value)
    {
        string szKey = FindKey(eType);
        szKey += "_" + (lAccId).ToString();
        // Stores "sex_mode_value" under the base key plus "_" and the account id.
        PlayerPrefs.SetString(szKey, bSex.ToString() + "_" + bModeId.ToString() + "_" + value);
    }

    public static ChatContactInfo ReadChatContactInfo(int index, EChatType eType)
    {
        // The suffix is "charId_chatType_index", and SaveDataString adds it after the base key and
        // an underscore. With no controlled player, SelfCharId is 0 and the entries share the 0
        // prefix.
        string szKey = SelfCharId.ToString() + "_" + eType.ToString() + "_" + index.ToString();
        string value = ReadDataString(RRM_SAVEDATA.RRM_CONTACT_INFO, szKey);
        return ChatContactInfo.ParseFromString(value);
    }

    public static void SaveChatContactInfo(ChatContactInfo info,EChatType eType, int index)
    {
        string szKey = SelfCharId.ToString() + "_" + eType.ToString() + "_" + index.ToString();
        string value = ChatContactInfo.SerialToString(info);

        SaveDataString(RRM_SAVEDATA.RRM_CONTACT_INFO, szKey, value);
    }

	// Save data string
	public static void SaveDataString(RRM_SAVEDATA eType, string value)
	{
		PlayerPrefs.SetString(FindKey(eType), value);
	}
	public static void SaveDataInt(RRM_SAVEDATA eType, int value)
	{
		PlayerPrefs.SetInt(FindKey(eType), value);
	}
	/// <summary>
	/// These suffix overloads all build "baseKey_suffix". A record saved with one of them is found
	/// by the ReadDataString, IsHasKey or DeleteKey overload that takes the same suffix.
	/// </summary>
	public static void SaveDataString(RRM_SAVEDATA eType, long lAccId, string value)
	{
		string szKey = FindKey(eType);
		szKey += "_" + (lAccId).ToString();
		PlayerPrefs.SetString(szKey, value);
	}
	public static void SaveDataString(RRM_SAVEDATA eType, string szKeyValue, string value)
	{
		string szKey = FindKey(eType);
		szKey += "_" + szKeyValue;
		PlayerPrefs.SetString(szKey, value);
	}
	public static void SaveDataFloat(RRM_SAVEDATA eType, float value)
	{
		PlayerPrefs.SetFloat(FindKey(eType), value);
	}
	//Read Data string
	public static string ReadDataString(RRM_SAVEDATA eType)
	{
		return PlayerPrefs.GetString(FindKey(eType));
	}
	public static string ReadDataString(RRM_SAVEDATA eType, long lAccId)
	{
		string szKey = FindKey(eType);
		szKey += "_" + (lAccId).ToString();
        return PlayerPrefs.GetString(szKey);
	}
	public static string ReadDataString(RRM_SAVEDATA eType, string szKeyValue)
	{
		string szKey = FindKey(eType);
		szKey += "_" + szKeyValue;
		return PlayerPrefs.GetString(szKey);
	}
	public static int ReadDataInt(RRM_SAVEDATA eType)
	{
		return PlayerPrefs.GetInt(FindKey(eType));
	}
	public static float ReadDataFloat(RRM_SAVEDATA eType)
	{
		return PlayerPrefs.GetFloat(FindKey(eType));
	}
	// Check data string
	public static bool IsHasKey(RRM_SAVEDATA eType)
	{
		return PlayerPrefs.HasKey(FindKey(eType));
	}
	public static bool IsHasKey(RRM_SAVEDATA eType, string szKeyValue)
	{
		string szKey = FindKey(eType);
		szKey += "_" + szKeyValue;
		return PlayerPrefs.HasKey(szKey);
	}

	//Delete Data
	public static void DeleteKey(RRM_SAVEDATA eType)
	{
		PlayerPrefs.DeleteKey(FindKey(eType));
	}
	public static void DeleteKey(RRM_SAVEDATA eType, string szKeyValue)
	{
		string szKey = FindKey(eType);
		szKey += "_" + szKeyValue;
		PlayerPrefs.DeleteKey(szKey);
	}

	/// <summary>
	/// Character id of the locally controlled player, or 0 when the player control or its player is
	/// not yet set.
	/// </summary>
	static long SelfCharId
	{
		get
		{
			if (null == GlobalScriptInstanceMgr.Instance._PlayerControl || null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
				return 0;
			else return GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;
		}
	}

}


#endregion
