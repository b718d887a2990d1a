//聊天数据
using System;
using ZenmeTec;
using UnityEngine;

/// <summary>
/// 联系人 临时类
/// 该类仅用于本地保存联系人信息进行读取
/// </summary>
public class ChatContactInfo
{
    /// <summary>
    /// Leaves every field at its declared default: charId 0, a null name, photo "1" and an empty
    /// guild name.
    /// </summary>
    public ChatContactInfo()
    {

    }
    /// <summary>
    /// Sets every field except lastChatDate, online and inRoom, which keep their defaults;
    /// ParseFromString assigns lastChatDate after calling this.
    /// </summary>
    public ChatContactInfo(long charId, byte sex, string name, string photo, bool newMsg, float newMsgTime,
        int iVipName, int iVipHead, int iVipLevel, int iTagId, string szGuildName)
    {
        this.charId = charId;
        this.sex = sex;
        this.name = name;
        this.photo = photo;
        this.newMsg = newMsg;
        this.newMsgTime = newMsgTime;

        this.iVipName = iVipName;
        this.iVipHead = iVipHead;
        this.iVipLevel = iVipLevel;
        this.iTagId = iTagId;

        this.szGuildName = szGuildName;
    }
    public long charId;
    public byte sex = 0;
    public string name;
    public string photo = "1";
    public bool newMsg = false;
    public float newMsgTime = 0;
    public DateTime lastChatDate;
    public string szGuildName = string.Empty;   // 公会名
    
    public int iVipHead = 0;
    public int iVipName = 0;
    public int iVipLevel = 0;
    public int iTagId = 0;

    public bool online = false;     // 在线状态
    public bool inRoom = false;     // 同房间状态

    /// <summary>
    /// Sort comparison with three ordered keys: online contacts come first, then those
    /// FriendLogicMain reports as friends, then larger newMsgTime first. It returns 0 only when all
    /// three tie. Example: both online, both friends, a.newMsgTime 12.5 and b.newMsgTime 3.0 gives
    /// -1, so a sorts ahead of b.
    /// </summary>
    public static int CompareLimit(ChatContactInfo a, ChatContactInfo b)
    {
        if (null == a || null == b)
        {
            return -1;
        }
        if (a.online && !b.online)
        {
            return -1;
        }
        else if(!a.online && b.online)
        {
            return 1;
        }

        // Friendship is looked up only after online status has tied.
        bool bAFriend = FriendLogicMain.Instance.HaveThisFriend(a.charId);
        bool bBFriend = FriendLogicMain.Instance.HaveThisFriend(b.charId);
        if (bAFriend && !bBFriend)
        {
            return -1;
        }
        else if(!bAFriend && bBFriend)
        {
            return 1;
        }


        if (a.newMsgTime > b.newMsgTime)
        {
            return -1;
        }
        else if (a.newMsgTime < b.newMsgTime)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Reads the Base64 text that SerialToString writes and splits it on ':' into charId, sex,
    /// name, photo, date, iVipName, iVipHead, iVipLevel, iTagId and guild name. At least four
    /// fields are required. Any trailing fields that are absent keep their defaults, so shorter
    /// strings still load.
    /// </summary>
    public static ChatContactInfo ParseFromString(string strInfo)
    {
        strInfo = StringFormat.Base64ToString(strInfo);

        if (string.IsNullOrEmpty(strInfo))
        {
            return null;
        }
        string[] strs = strInfo.Split(new char[] { ':' });
        if (null == strs || strs.Length < 4)  
        {
            return null;
        }
        long charID = -1;
        // If parsing fails, TryParse overwrites the -1 initial value with 0.
        long.TryParse(strs[0], out charID);
        byte nSex = 0;
        byte.TryParse(strs[1], out nSex);

        // A date that is absent or cannot be parsed falls back to today's date. Example:
        // "42:1:Bob:3" yields lastChatDate equal to today.
        DateTime outTime = DateTime.Now.Date;
        if (strs.Length <= 4 || !DateTime.TryParse(strs[4], out outTime))
        {
            outTime = DateTime.Now.Date;
        }

        int iVipName = 0;
        int iVipHead = 0;
        int iVipLevel = 0;
        int iTagId = 0;
        string szGuildName = string.Empty;

        if (strs.Length > 5)
        {
            int.TryParse(strs[5], out iVipName);
        }
        if (strs.Length > 6)
        {
            int.TryParse(strs[6], out iVipHead);
        }
        if (strs.Length > 7)
        {
            int.TryParse(strs[7], out iVipLevel);
        }
        if (strs.Length > 8)
        {
            int.TryParse(strs[8], out iTagId);
        }
        if (strs.Length > 9)
        {
            szGuildName = UnescapeField(strs[9]);
        }

        // newMsg and newMsgTime are not stored, so they always restart as false and 0.
        ChatContactInfo retInfo = new ChatContactInfo(charID, nSex, UnescapeField(strs[2]), strs[3], false, 0, iVipName, iVipHead, iVipLevel,  iTagId, szGuildName);
        retInfo.lastChatDate = outTime;
        return retInfo;
    }
    public static string SerialToString(ChatContactInfo info)
    {
        // Contacts that are null, have a non-positive charId or have an empty name serialize to an
        // empty string.
        if (null == info || info.charId <= 0 || string.IsNullOrEmpty(info.name))
        {
            return string.Empty;
        }

        // ToShortDateString drops the time of day, so lastChatDate round-trips only as a date.
        string strInfo = StringFormat.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}:{8}:{9}",
            info.charId, info.sex, EscapeField(info.name), info.photo, info.lastChatDate.ToShortDateString(),
            info.iVipName, info.iVipHead, info.iVipLevel, info.iTagId, EscapeField(info.szGuildName));

        return StringFormat.StringToBase64(strInfo);
    }

    /// <summary>
    /// '%' is replaced before ':' so that a literal "%3A" in the input becomes "%253A" and cannot
    /// later decode to ':'. Example: "a:b%" becomes "a%3Ab%25".
    /// </summary>
    private static string EscapeField(string s)
    {
        if (string.IsNullOrEmpty(s))
        {
            return s;
        }
        return s.Replace("%", "%25").Replace(":", "%3A");
    }

    /// <summary>
    /// Reverses EscapeField in the opposite order. Example: "%253A" has no "%3A" match in the first
    /// Replace, so the second Replace turns it back into the literal "%3A".
    /// </summary>
    private static string UnescapeField(string s)
    {
        if (string.IsNullOrEmpty(s))
        {
            return s;
        }
        return s.Replace("%3A", ":").Replace("%25", "%");
    }
}

/// <summary>
/// 玩家在线状态
/// </summary>
public class PlayerOnlineState
{
    //构造
    public PlayerOnlineState(long playerCharId, bool onlineState)
    {
        charId = playerCharId;
        online = onlineState;
    }

    public long charId;
    public bool online = false;        //是否在线
}

/// <summary>
/// 更新消息
/// </summary>
public class UpdateContact
{
    /// <summary>
    /// Pairs a contact with the chat type it applies to.
    /// </summary>
    public UpdateContact(ChatContactInfo info, EChatType type)
    {
        Info = info;
        eType = type;
    }
    public ChatContactInfo Info;
    public EChatType eType;
}
