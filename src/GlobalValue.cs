/*
 * Holds process-wide client settings in static fields: upload server ids, the channel code and
 * platform id, the data version, Android asset settings, and a server clock estimated from one
 * received server time. The clock stores only the offset between server time and whole seconds
 * since startup, and adds the current startup time back on each read.
 */
using UnityEngine;
using System;
using ZenmeTec;

/*
 * 客户端全局数据
 * 1. 为减少代码耦合度提供
 * 2. 主要使用在服务器未传送数据协议或数据关系不明确的情况下
 */
public class GlobalValue
{
    public const bool RECORD_CHAT = false;
    private static int m_ServerSysTime;
    private static DateTime m_ServerSysDateTime;
    private static int m_RecvServerTime;

    // 声音与图片服务器分离需要服务器id
    static string m_szVoiceUploadServerId = "1";
    static string m_szPictureUploadServerId = "1";

    // 游戏来源和渠道Id
    static string m_szGameFValue = "1001";
    static string m_szPlatformId = "fentevan.com";
    static string m_szDomain = string.Empty;

    //  数据文件的版本
    static short m_iDataVersion = 1;

    static string m_AndroidGLString = string.Empty;
    static string m_AndroidDataFolder = "AssetBundlesAndroid";

    private static void CheckServerSysTime()
    {
        m_ServerSysTime = m_RecvServerTime + (int)Time.realtimeSinceStartup;
    }
    public static int RecvServerTime
    {
        set
        {
            // Stores server time minus whole seconds since startup. A value of 1000000 received at
            // 20.7 s keeps 999980, and a read at 65.3 s then yields 1000045. A value not above the
            // elapsed seconds, such as 0, is ignored and the old offset is kept.
            if (value > (int)Time.realtimeSinceStartup) m_RecvServerTime = (value - (int)Time.realtimeSinceStartup);
        }
    }

    public static int ServerSysTime
    {
        get
        {
            CheckServerSysTime();
            return m_ServerSysTime;
        }
        set
        {
            // Unlike RecvServerTime, this setter has no guard, so any value, including 0 or a
            // negative, resets the offset.
            m_RecvServerTime = value - (int)Time.realtimeSinceStartup;
            m_ServerSysTime = value;
        }
    }

    public static DateTime ServerSysDateTime
    {
        get
        {
            CheckServerSysTime();
            // Recomputed from the clock on every read, which overwrites whatever the setter
            // stored.
            m_ServerSysDateTime = MathUtility.TransSrvTimeStampToLocalTime(m_ServerSysTime);
            return m_ServerSysDateTime;
        }
        set
        {
            m_ServerSysDateTime = value;
        }
    }

    public static string VoiceUploadServerId
    {
        get { return m_szVoiceUploadServerId; }
        set { m_szVoiceUploadServerId = value; }
    }

    public static string PictureUploadServerId
    {
        get { return m_szPictureUploadServerId; }
        set { m_szPictureUploadServerId = value; }
    }

    public static string GameFValue
    {
        get { return m_szGameFValue; }
        set
        {
            // Null or empty values are ignored here and in PlatformId and Domain, so the previous
            // value stays; for this property that is initially "1001".
            if (!string.IsNullOrEmpty(value))
            {
                m_szGameFValue = value;
            }
        }
    }

    public static string PlatformId
    {
        get { return m_szPlatformId; }
        set
        {
            if (!string.IsNullOrEmpty(value))
            {
                m_szPlatformId = value;
            }
        }
    }

    public static string Domain
    {
        get { return m_szDomain; }
        set
        {
            if (!string.IsNullOrEmpty(value))
            {
                m_szDomain = value;
            }
        }
    }

    // 客户端版本号
    public static string VersionClient
    {
        get { return "1.5.0.0"; }
    }

    public static short DataVersion
    {
        get { return m_iDataVersion; }
        set
        {
            m_iDataVersion = value;
        }
    }

    public static bool CanUseQuickStart()
    {
        return true;
    }

    public static string AndroidGLString
    {
        get { return m_AndroidGLString; }
        set { m_AndroidGLString = value; }
    }

    public static string AndroidDataFolder
    {
        get { return m_AndroidDataFolder; }
        set { m_AndroidDataFolder = value; }
    }
}
