/*
 * Supports the channel login flow with a start-button cooldown and a login message sender.
 * StartTimer disables the login start button, and UpdateTimeer counts the remaining time down. At
 * zero it calls ResetTimeer, which re-enables the button and restores the full 10.
 * SendChannelLoginMsg fills in device and version fields on a message the caller builds, then
 * sends it.
 */
using System;
using Random = UnityEngine.Random;
using System.Security.Cryptography;
using LitJson;

public class ChannelCommonControl
{
    static private ChannelCommonControl s_Instance = null;

    static public ChannelCommonControl Instance
    {
        get
        {
            if (null == s_Instance)
            {
                // Init runs once, here, so the first use already starts with the full budget of
                // 10.
                s_Instance = new ChannelCommonControl();
                s_Instance.Init(); 
            }
            return s_Instance;
        }
    }
    float m_fStarBtnTimeLeft;
    bool m_bStarBtnStart;
    public void Init()
    {
        m_bStarBtnStart = false;
        m_fStarBtnTimeLeft = 10f;
    }

    public void ResetTimeer()
    {
        m_bStarBtnStart = false;
        m_fStarBtnTimeLeft = 10f;
        GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.SetStarBtnState(true);
    }

    public void StartTimer()
    {
        // StartTimer does not refill the remaining time; it counts down from whatever Init or
        // ResetTimeer last set.
        m_bStarBtnStart = true;
        GlobalScriptInstanceMgr.Instance._DynamicUI.LoginUI.SetStarBtnState(false);
    }
    public void UpdateTimeer(float t)
    {
        if (m_bStarBtnStart)
        {
            // Example: with t of 0.5 per call, the twentieth call brings 10 down to 0 and resets
            // the button.
            m_fStarBtnTimeLeft -= t;
            if (m_fStarBtnTimeLeft <= 0)
            {
                ResetTimeer();
            }
        }
    }
    public void SendChannelLoginMsg(ZenmeTec.CSChannelUserLoginMsg MsgData)
    {
        MsgData.DeviceId = ClientLogin.GetDeviceUniqueId();

        MsgData.MacId = ClientLogin.GetMacAddr();

        MsgData.DeviceMode = ClientLogin.GetDeciveDetailType();

        MsgData.DeviceType = ClientLogin.GetDeviceType();

        MsgData.DeviceVersion = ClientLogin.GetOSVersion();

        MsgData.Version = GlobalValue.VersionClient;

        MsgData.ResourceVersion = GlobalValue.DataVersion;

        MsgData.Device = PlatformControl.GetPlatformDeviceDesc();

        // Flags a missing F value or the value GetFValueByVersion gives non-SDK builds; the
        // message box appears and the message is still sent with that value.
        if (null == GlobalValue.GameFValue || GlobalValue.GameFValue == "1001")
        {
            MessageBox.Instance.CreateMsgBoxOnlyBtn("FValue Error!", null, null);
        }

        MsgData.FVal = GlobalValue.GameFValue;

        MsgData.GsId = MsgData.GsId;

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(MsgData);
    }
}
