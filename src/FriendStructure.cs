/*
 * Data classes for the friend system. FriendVoiceMsg is one voice mailbox entry that round-trips
 * through a six-line text form. FriendInfo wraps a player's BusinessCardInfo with relation data,
 * packed flag bits and the friend-list sort order. FriendInfo keeps its own online field next to
 * the card's Online, and its Online setter updates both.
 */
using System;

//语音信箱数据结构
public class FriendVoiceMsg
{
    public long conId;      //语音信箱id
    public long charId;     //发送者角色id，conId与charid组合起来是唯一标识
    public int  timeStamp;  //语音时间戳
    public string voiceKey; //语音标识符，向文件系统查询语音文件的唯一键
    public bool played;     //是否已经播放
    public string photo = "0";     //发送者的头像Id

    public FriendVoiceMsg()
    {
    }
    /// <summary>
    /// True for messages sent by the local player.
    /// </summary>
    public bool self
    {
        get
        {
            return (charId == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId);
        }
    }


    //按语音发送时间排序，越晚分数越高
    public static int CompareDate(FriendVoiceMsg m1, FriendVoiceMsg m2)
    {
        return m1.timeStamp - m2.timeStamp;
    }

    //序列化成字符串
    //这种格式是为了解析时能够肯定content里面不会包含有这个格式的语句。可以无歧义的转换到string，如果消息内含有相同格式的内容，修改content的内容即可
    public static string SerialToString(FriendVoiceMsg msg)
    {
        if (msg == null)
        {
            return string.Empty;
        }
        int value = msg.played ? 1 : 0;
        return StringFormat.Format("{0}\n{1:X}\n{2:X}\n{3:X}\n{4:X}\n{5}",
            msg.voiceKey, msg.conId, msg.charId, msg.timeStamp, value, msg.photo);
    }

    //从字符串中解析
    public static FriendVoiceMsg ParseFromString(string szMsg)
    {
        if (string.IsNullOrEmpty(szMsg))
        {
            return null;
        }

        // A newline inside voiceKey or photo changes the line count, so such text parses to null.
        string[] strList = szMsg.Split(new char[] { '\n' });
        if (strList == null || (strList.Length != 6))
        {
            return null;
        }
        FriendVoiceMsg msg = new FriendVoiceMsg();

        msg.voiceKey = strList[0];
        // A field that fails to parse is left at 0 rather than rejecting the message. Negative
        // values written by X as two's complement parse back with HexNumber.
        Int64.TryParse(strList[1], System.Globalization.NumberStyles.HexNumber, null, out msg.conId);
        Int64.TryParse(strList[2], System.Globalization.NumberStyles.HexNumber, null, out msg.charId);
        Int32.TryParse(strList[3], System.Globalization.NumberStyles.HexNumber, null, out msg.timeStamp);

        int s = 0;
        Int32.TryParse(strList[4], System.Globalization.NumberStyles.HexNumber, null, out s);
        // Any nonzero hex value counts as played.
        msg.played = (s == 0) ? false : true;
        msg.photo = strList[5];

        return msg;
    }
}

//玩家的好友信息
public class FriendInfo
{
    //属性位域
    private const short FRIEND_FLAG = 1;
    /// <summary>
    /// Each flag is one bit of attribute; each setter ORs in or masks out only its own bit.
    /// </summary>
    private const short VOICE_FLAG  = 2;
    private const short DYNAMIC_FLAG = 4;
    private const short TEMP_VOICE_FLAG = 8;

    public bool twoWay = false;         // 好友关系
    public int intimacy = 0;            // 亲密度
    private bool online = false;        // 在线标记
    public bool inRoom = false;         // 是否在房间中
    public int usrCount = 0;            // 视频聊天ID
    private short attribute = 0;        // 属性
    //玩家名片信息;
    private ZenmeTec.BusinessCardInfo businessCardInfo = new ZenmeTec.BusinessCardInfo();
    public float lastQueryBusinessCardTime = -10f;
    
    public FriendInfo()
    {
    }
    /// <summary>
    /// Fills the card created by the field initializer through its Copy instead of keeping the
    /// passed reference. A null card leaves the default card in place.
    /// </summary>
    public FriendInfo(ZenmeTec.BusinessCardInfo cardInfo)
    {
        if (cardInfo == null)
        {
            return;
        }
        businessCardInfo.Copy(cardInfo);
    }

    /// <summary>
    /// Unlike the constructor and Copy, the setter replaces the card reference itself.
    /// </summary>
    public ZenmeTec.BusinessCardInfo BusinessCardInfo			
    {
        get
        {
            return businessCardInfo;
        }
        set
        {
            businessCardInfo = value;
        }
    }

    public bool Online
    {
        get
        {
            return online;
        }
        set
        {
            online = value;
            businessCardInfo.Online = value;
        }
    }

    public bool InRoom
    {
        get
        {
            return inRoom;
        }
        set
        {
            inRoom = value;
        }
    }

    public bool isPhotoValid
    {
        get
        {
            // Null, empty and "0" all count as no photo.
            return !string.IsNullOrEmpty(businessCardInfo.HeadIconId) && businessCardInfo.HeadIconId != "0";
        }
    }

    public bool isFriend
    {
        get { return ((attribute & FRIEND_FLAG) != 0); }
        // For example, with attribute 1, setting isVoice true gives 3; then setting isFriend false
        // gives 2.
        set { attribute = (value == true) ? (short)(attribute | FRIEND_FLAG) : (short)(attribute & (~FRIEND_FLAG)); }
    }
    public bool isVoice
    {
        get { return ((attribute & VOICE_FLAG) != 0); }
        set { attribute = (value == true) ? (short)(attribute | VOICE_FLAG) : (short)(attribute & (~VOICE_FLAG)); }
    }
	public bool isDynamic    //动态好友
	{
		get { return ((attribute & DYNAMIC_FLAG) != 0); }
        set { attribute = (value == true) ? (short)(attribute | DYNAMIC_FLAG) : (short)(attribute & (~DYNAMIC_FLAG)); }
	}
    public bool isTempVoice  //临时好友
    {
        get { return ((attribute & TEMP_VOICE_FLAG) != 0); }
        set { attribute = (value == true) ? (short)(attribute | TEMP_VOICE_FLAG) : (short)(attribute & (~TEMP_VOICE_FLAG)); }
    }

    /// <summary>
    /// Copies the card, online, usrCount and inRoom. twoWay, intimacy, the flag bits and
    /// lastQueryBusinessCardTime keep their current values.
    /// </summary>
    public void Copy(FriendInfo f)
    {
        if (f == null)
        {
            return;
        }

        businessCardInfo.Copy(f.businessCardInfo);

        online = f.online;
        usrCount = f.usrCount;
        inRoom = f.inRoom;
    }

    //好友列表排序
    public static int FriendListCompare(FriendInfo a, FriendInfo b)
    {
        if (a == null || b == null)
        {
            return -1;
        }

        //在线的好友靠前
        if (a.online && !b.online)
        {
            return -1;
        }
        else if (!a.online && b.online)
        {
            return 1;
        }

        //其次亲密度高的靠前
        int re = a.intimacy - b.intimacy;
        if (re > 0)
        {
            return -1;
        }
        else if (re < 0)
        {
            return 1;
        }

        //最后是人气多的靠前
        long lRe = a.BusinessCardInfo.PopularityTotal - b.BusinessCardInfo.PopularityTotal;
        if (lRe > 0)
        {
            return -1;
        }
        else if (lRe < 0)
        {
            return 1;
        }

        return 0;
    }

}
