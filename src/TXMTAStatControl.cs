/*
 * Forwards analytics and push-tag calls to an Android Java singleton through AndroidJavaClass. The
 * lazily created Instance calls Init, which leaves tracking off, so the tracking methods return
 * without effect until InitTXMTA sets the flag; SetChannelName and the Pigeon methods call through
 * regardless of it. CallAndroidAPI swallows every exception without logging, so a failed native
 * call shows no error.
 */
using System;
using UnityEngine;

public class TXMTAStatControl
{
    private bool m_bInit = false;
    private long iStarApp = 0L;
    private string strAppKey = "YOUR_APP_KEY";

    private static TXMTAStatControl s_Instance = null;
    public static TXMTAStatControl Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new TXMTAStatControl();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    public void Init()
    {
        m_bInit = false;
    }

    public void TrackError(string error)
    {
        try
        {
            if (!m_bInit)
            {
                return;
            }
            // A fixed version label is put in front of the text before it is sent.
            string szError = "Version : 1.5.0.0. " + error;
            CallAndroidAPI("trackError", szError);
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogErrorEx(e.ToString());
        }
    }

    public void TrackException(string ex)
    {
        try
        {
            if (!m_bInit)
            {
                return;
            }
            string szException = "Version : 1.5.0.0. " + ex;
            CallAndroidAPI("trackException", szException);
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogErrorEx(e.ToString());
        }
    }

    public void InitTXMTA()
    {
        try
        {
            m_bInit = true;
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogErrorEx(e.ToString());
        }
    }

    public void TrackPageViewBegin(string pagename)
    {
        try
        {
            if (!m_bInit)
            {
                return;
            }
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogErrorEx(e.ToString());
        }
    }

    public void TrackPageViewEnd(string pagename)
    {
        try
        {
            if (!m_bInit)
            {
                return;
            }
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogErrorEx(e.ToString());
        }
    }

    public void StartNewSession()
    {
        try
        {
            if (!m_bInit)
            {
                return;
            }
            CallAndroidAPI("startNewSession");
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogErrorEx(e.ToString());
        }
    }

    public void StopSession()
    {
        try
        {
            if (!m_bInit)
            {
                return;
            }
            CallAndroidAPI("stopSession");
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogErrorEx(e.ToString());
        }
    }

    public void TrackCustomEvent(string eventid)
    {
        try
        {
            if (!m_bInit)
            {
                return;
            }
            CallAndroidAPI("trackCustomEvent", eventid);
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogErrorEx(e.ToString());
        }
    }

    public void TrackCustomKeyValueEventBegin(string eventid)
    {
        try
        {
            if (!m_bInit)
            {
                return;
            }
            CallAndroidAPI("trackCustomKeyValueEventBegin", eventid);
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogErrorEx(e.ToString());
        }
    }

    public void TrackCustomKeyValueEventEnd(string eventid)
    {
        try
        {
            if (!m_bInit)
            {
                return;
            }
            CallAndroidAPI("trackCustomKeyValueEventEnd", eventid);
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogErrorEx(e.ToString());
        }
    }

    public void TrackGameUser(string uid, string world, string level)
    {
        try
        {
            if (!m_bInit)
            {
                return;
            }
            CallAndroidAPI("trackGameUser", uid, world, level);
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogErrorEx(e.ToString());
        }
    }

    public void SetChannelName(string channelname)
    {
        try
        {
            // No init check here; the false third argument is passed as-is to setChannel.
            CallAndroidAPI("setChannel", channelname, false);
        }
        catch (Exception e)
        {
            ClientLog.Instance.LogErrorEx(e.ToString());
        }
    }

    public void InitPigeon()
    {
        // Passes the iStarApp and strAppKey fields as the initPigeon arguments.
        CallAndroidAPI("initPigeon", iStarApp, strAppKey);
    }

    public void setPigeonTag(string tag)
    {
        CallAndroidAPI("setPigeonTag", tag);
    }

    public void delPigeonTag(string tag)
    {
        CallAndroidAPI("delPigeonTag", tag);
    }

    public void PigeonRegisterDevice()
    {
        CallAndroidAPI("pigeonRegisterDevice");
    }

    private static void CallAndroidAPI(string apiName, params object[] args)
    {
        try
        {
            // Each call looks up the Java class and its getInstance object afresh and disposes
            // both afterwards.
            using (AndroidJavaClass mtaClass = new AndroidJavaClass("com.fentevan.games.renrenxiuwu.MTA"))
            {
                using (AndroidJavaObject mtaObject = mtaClass.CallStatic<AndroidJavaObject>("getInstance"))
                {
                    // The args go out as the Java method's parameters, so their count and types
                    // must match that method.
                    mtaObject.Call(apiName, args);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    private static T CallAndroidAPI<T>(string apiName, params object[] args)
    {
        try
        {
            using (AndroidJavaClass mtaClass = new AndroidJavaClass("com.fentevan.games.renrenxiuwu.MTA"))
            {
                using (AndroidJavaObject mtaObject = mtaClass.CallStatic<AndroidJavaObject>("getInstance"))
                {
                    return mtaObject.Call<T>(apiName, args);
                }
            }
        }
        catch (Exception)
        {
        }

        // Any failure returns default(T), so a 0, false or null result cannot be told apart from a
        // real one.
        return default(T);
    }
}
