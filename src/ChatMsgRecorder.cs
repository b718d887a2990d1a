/*
 * Holds chat messages on the client. ChatMsgRecord takes its fields from a channel message, a
 * whisper message or another record, or is built from a sender name and text for a given channel.
 * It can be written to a newline-separated string and read back from one. SaveWhisperRecord groups
 * the records of a whisper conversation with one character and counts those still unread.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ZenmeTec;

public class ChatMsgRecord
{
    public long counter;
    public bool unread;	       //是否是未读消息, 默认为false
    public bool reported;      //是否已经报告过
    public byte status;        // 0表示查看他人消息，1表示自己发送的消息
    public string content;     //文字消息内容，为空则soundNameKey为语音消息key
    public string soundNameKey;//语音消息key
    public string fromName;    //消息来自角色名称
    public long fromAccountId; //消息来自角色账户id
    public long fromCharId;    //消息来自角色id
    public byte fromSex; //消息来自角色性别
    public string fromHeaderIcon;//消息来自角色头像的key，在服务器下载时会临时用来存储该名称
    public int fromVip;
    public ECHAT_CHANNEL msgType;//在强请求情况下，接收消息的对象
    public ZenmeTec.PlayerBaseInfo fromPlayer;   // 发送消息的角色信息（非通信信息，通信信息上面各字段也有）
    public float posY;
    public float height;

    public long guildId = 0;

    /// <summary>
    /// unread is left false, so records built this way never count toward newMsgCount.
    /// </summary>
    public ChatMsgRecord(string strWho, string strInfo, ECHAT_CHANNEL channel)
    {
        this.status = 0;

        this.reported = false;
        this.content = strInfo;
        this.soundNameKey = String.Empty;
        this.fromName = strWho;
        this.fromAccountId = 0;
        this.fromCharId = 0;
        this.fromSex = 0;
        this.fromHeaderIcon = "0";
        this.fromVip = 0;

        this.msgType = channel;
        this.fromPlayer = null;

        this.guildId = 0;
    }
    public ChatMsgRecord(ZenmeTec.SCChatMsg msg, bool unread)
    {
        this.unread = unread;
        this.reported = false;
        this.status = 0 ; // 发送消息的不管是否自己，状态都为0

        this.content = msg.Content;
        this.soundNameKey = msg.SoundNameKey;
        this.fromName = msg.FromName;
        this.fromAccountId = msg.FromAccountId ;
        this.fromCharId = msg.FromCharId ;
        this.fromSex = msg.Sex ;
        this.fromHeaderIcon = msg.FromCharHeadIcon ;
        this.fromVip = msg.FromCharVipLevel;
        // Scope is cast directly to the channel enum, so the incoming numbering must match
        // ECHAT_CHANNEL.
        this.msgType = (ECHAT_CHANNEL)msg.Scope;
        this.fromPlayer = msg.FromPlayer;

        this.guildId = msg.GuildId;
    }

    /// <summary>
    /// Copying clears reported and leaves counter, posY and height at their defaults.
    /// </summary>
    public ChatMsgRecord(ChatMsgRecord msg)
    {
        this.unread = msg.unread;
        this.reported = false;
        this.status = msg.status;
        this.content = msg.content;
        this.soundNameKey = msg.soundNameKey;
        this.fromName = msg.fromName;
        this.fromAccountId = msg.fromAccountId;
        this.fromCharId = msg.fromCharId;
        this.fromSex = msg.fromSex;
        this.fromHeaderIcon = msg.fromHeaderIcon;
        this.fromVip = msg.fromVip;
        this.msgType = msg.msgType;
        this.fromPlayer = msg.fromPlayer;
        this.guildId = msg.guildId;
    }

    public ChatMsgRecord(ZenmeTec.SCWhisperMsg msg, bool unread)
    {
        this.unread = unread;
        this.reported = false;
        // Unlike the channel-message constructor, status comes from the message, so self can be
        // true through status here.
        this.status = msg.Status;
        this.content = msg.Content;
        this.soundNameKey = msg.SoundNameKey;
        this.fromName = msg.FromName;
        this.fromAccountId = msg.FromAccountId;
        this.fromCharId = msg.FromCharId;
        this.fromSex = msg.FromSex;
        this.fromHeaderIcon = msg.FromHeaderIcon;
        this.fromVip = msg.FromVipLevel;
        // Whisper records always take the whisper channel and no guild id.
        this.msgType = ECHAT_CHANNEL.CHAT_CHANNEL_WHISPER;
        this.fromPlayer = msg.FromPlayer;
        this.guildId = 0;
    }

    public bool played
    {
        get { return !unread; }
        set { unread = !value; }
    }

    public bool isText
    {
        // A record counts as text whenever it has no sound key, even if content is also empty.
        get { return String.IsNullOrEmpty(soundNameKey); }
    }

    public bool self
    {
        get {
            bool isSelfByAccountId = this.fromAccountId == ControlPlayer.PlayerAccountId;
            bool isSelfByStatus = this.status == 1;
            // Either test is enough, so a record with status 1 counts as the player's own whatever
            // its account id.
            return isSelfByAccountId || isSelfByStatus;
        }
    }

    public bool isGuildRecruit
    {
        get { return guildId > 0; }
    }

    public ECHAT_CHANNEL Channel
    {
        get { return this.msgType; }
        set { this.msgType = value; }
    }

    // 序列化和反序列化
    public override string ToString()
    {
        // Writes ten newline-terminated lines in the order FromString reads them: unread, status,
        // content, sound key, name, account id, char id, sex, head icon, channel number. counter,
        // fromVip, fromPlayer, guildId and the layout fields are not written.
        string szData = String.Empty;

        szData += this.unread.ToString() + "\n";
        szData += status.ToString() + "\n";
        szData += this.content + "\n";
        szData += this.soundNameKey + "\n";
        szData += this.fromName + "\n";
        szData += this.fromAccountId.ToString() + "\n";
        szData += this.fromCharId.ToString() + "\n";
        szData += this.fromSex.ToString() + "\n";
        szData += this.fromHeaderIcon + "\n";
        szData += ((int)this.msgType) + "\n";

        return szData;
    }

    public bool FromString(string szData)
    {
        if (String.IsNullOrEmpty(szData))
        {
            return false;
        }
        string[] strArray = szData.Split('\n');
        // Nine fields are the minimum, and the channel line is optional, defaulting to 0 when
        // absent. A string from ToString splits into eleven parts because of its trailing newline.
        if (strArray == null || strArray.Length < 9)
        {
            return false;
        }

        // A failed TryParse sets the field to its type's default (false or 0) instead of failing
        // the whole parse.
        bool.TryParse(strArray[0], out this.unread);
        byte.TryParse(strArray[1], out status);
        this.content = strArray[2];
        this.soundNameKey = strArray[3];
        this.fromName = strArray[4];
        long.TryParse(strArray[5], out this.fromAccountId);
        long.TryParse(strArray[6], out this.fromCharId);
        byte.TryParse(strArray[7], out this.fromSex);
        this.fromHeaderIcon = strArray[8];
        int ichannel = 0;
        if (strArray.Length > 9)
        {
            int.TryParse(strArray[9], out ichannel);
        }
        this.msgType = (ECHAT_CHANNEL)(ichannel);

        return true;
    }
}

public class SaveWhisperRecord
{
    public long chatCharId;   // 聊天者的角色ID
    public List<ChatMsgRecord> listChatMsgRecord = new List<ChatMsgRecord>();
    public float lastRecvTime;//最后收到消息时间

    public SaveWhisperRecord(long charId)
    {
        this.chatCharId = charId;
    }

    /// <summary>
    /// Recounted on every read by scanning the whole list.
    /// </summary>
    public int newMsgCount
    {
        get
        {
            int count = 0;
            foreach (ChatMsgRecord rec in listChatMsgRecord)
            {
                if (rec.unread)
                    count++;
            }
            return count;
        }
    }
}
