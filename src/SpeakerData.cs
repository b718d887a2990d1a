/*
 * Holds one voice message's name key, its length and its speaker type. The key is a set of fields
 * joined by '_': date, time, character id, voice type, upload server id and length.
 * MakeSoundNameKey builds the key, ParseSoundNameKey reads one field by enum position, and the
 * SoundNameKey setter fills TimeLen from the length field. Equality and hashing use only the key.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using ZenmeTec;

public class SpeakerData : IEquatable<SpeakerData>
{
    private string      sndKey;
    private float       timeLen = 0f;
    private ESpeakerType speakerType = ESpeakerType.Other;
    private string      m_szSoundName = string.Empty;

    public SpeakerData(string SndData, ESpeakerType type)
    {
        SoundNameKey = SndData;
        speakerType = type;
    }

    /// <summary>
    /// The same splitter is used to build and parse keys, so field positions depend on no field
    /// containing '_'.
    /// </summary>
    public static readonly char[] SOUND_FILE_INFO_SPLITTER = { '_' }; 
    public float TimeLen
    {
        get{
            return timeLen;
        }
        set{
            timeLen = value;
        }
    }

    public ESpeakerType SpeakerType
    {
        get{
            return speakerType;
        }
        set{
            speakerType = value;
        }
    }

    public string SoundNameKey
    {
        get
        {
            return m_szSoundName;
        }
        // null or empty stores the value and leaves TimeLen unchanged. Otherwise the length field
        // is parsed once at least six parts exist. For example, "a_b_c_d_e_3.50" gives 3.5. A
        // non-numeric field sets TimeLen to 0 through TryParse.
        set
        {
            m_szSoundName = value;
            if (string.IsNullOrEmpty(m_szSoundName))
            {
                return;
            }
            string[] sStrings = m_szSoundName.Split(SpeakerData.SOUND_FILE_INFO_SPLITTER);
            if ((int)SOUND_NAME_KEY.LENGTH < sStrings.Length)
            {
                float.TryParse(sStrings[(int)SpeakerData.SOUND_NAME_KEY.LENGTH], out timeLen);
            }
        }
    }

    /// <summary>
    /// Each ordinal is a field's position in the split key. COUNT_MAX equals the number of fields,
    /// 6.
    /// </summary>
    public enum SOUND_NAME_KEY
    {
        DATE = 0,
        TIME,
        ACCOUNTID,
        TYPE,
        SERVERID,
        LENGTH,
        COUNT_MAX
    }

    /// <summary>
    /// The voice type is written as its byte value, and the length with format "{0:F2}". For
    /// example, 3.456 gives "3.46" as the last field.
    /// </summary>
    public static string MakeSoundNameKey( float fTimeLen, CommonHeader.EVOICE_TYPE VoiceType )
    {
        //建立语音文件名   // 日期_时间_UserID_Type_UploadServerId_Len
        string strTimeLen = StringFormat.Format("{0:F2}", fTimeLen);
        string szSplitter = new string(SOUND_FILE_INFO_SPLITTER);


        //资源更新的时候统一使用这个服务器时间//放心,差不多的，10来秒误差，无关紧要
        DateTime recTime = GlobalValue.ServerSysDateTime;  

        string szNameKey = recTime.ToString("yyyyMMdd")
                // 使用8位年月日 这样他们就可以一起发送通知消息
                        + szSplitter
                        + recTime.ToString("HHmmss")
                        + szSplitter
                        + GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;    //本地有文件名重复问题

        //记录语音类型
        szNameKey += szSplitter;
        szNameKey += ((byte)VoiceType).ToString();

        //上传服务器Id
        szNameKey += szSplitter + GlobalValue.VoiceUploadServerId;

        //文件长度
        szNameKey += szSplitter + strTimeLen;

        return szNameKey;
    }
    
    /// <summary>
    /// Returns empty for a null or empty name, or for a position beyond the parts. For example,
    /// COUNT_MAX on a six-part key returns empty.
    /// </summary>
    public static string ParseSoundNameKey( string szSoundName, SpeakerData.SOUND_NAME_KEY Key )
    {
        if( string.IsNullOrEmpty( szSoundName ) )
        {
            return string.Empty;
        }
        string[] sStrings = szSoundName.Split( SpeakerData.SOUND_FILE_INFO_SPLITTER );
        if( (int)Key < sStrings.Length )
        {
            return sStrings[(int)Key];
        }
        else
        {
            return string.Empty;
        }
    }
    
    /// <summary>
    /// The ".bytes" suffix matches the pattern SoundRecord uses when counting and clearing old
    /// files.
    /// </summary>
    public static string MakeAudioFileName( string soundNameKey )
    {
        string audioFileName = soundNameKey + ".bytes";

        return audioFileName;
    }

    /// <summary>
    /// Speaker type and length are ignored, so two instances with the same key are equal.
    /// </summary>
    public bool Equals( SpeakerData other )
    {
        if( null == other )
        {
            return false;
        }
        return this.SoundNameKey.Equals( other.SoundNameKey );
    }

    public override bool Equals( object other )
    {
        if( null == other )
        {
            return false;
        }
        SpeakerData tmp = other as SpeakerData;
        return Equals( tmp );
    }

    public override int GetHashCode()
    {
        return this.SoundNameKey.GetHashCode();
    }
}
