/*
 * Singleton that holds the player's system settings and the text shown beside them. The nested
 * SettingData keeps music and effect volume, a graphics quality from 0 to 2, and a BitArray of
 * on/off switches indexed by ESysSwitch; its setters push each change straight to sound, shaders,
 * frame rate, the music downloader or the server. Init loads the saved string from ConfigDB over
 * the defaults, and CloseSysUI writes it back. SetTitle and SetInfo remember the last message id
 * and rewrite a label only when the id changes.
 */
using System;
using System.Collections;
using UnityEngine;
using ZenmeTec;

public class SysSettingsLogic
{
    public const int MAX_GRAPHICS_QUALITY = 2;

    private bool m_bInit = false;
    /// <summary>
    /// Initial value of each switch, one per ESysSwitch index; its 12 entries also fix the BitArray
    /// length, which caps how many switches ReadConfig accepts.
    /// </summary>
    private static bool[] DefaultSwitch = { false, true, true, true, false, true, false, false, true, false, true, false };
    private SettingData m_SetttingData = new SettingData();

    /// <summary>
    /// MAX means nothing is shown yet, so the first SetTitle or SetInfo with a real id goes
    /// through.
    /// </summary>
    private MESSAGE_ID m_eTitleID = MESSAGE_ID.MAX;
    private MESSAGE_ID m_eInfoID = MESSAGE_ID.MAX;

    int m_iSelVipResId = 0;

    private static readonly SysSettingsLogic g_Instance = new SysSettingsLogic();
    public static SysSettingsLogic Instance
    {
        get
        {
            return g_Instance;
        }
    }

    public void Init()
    {
        m_bInit = true;
        // Entries missing from the saved string keep their defaults; an entry that is present but
        // unparsable becomes 0, because TryParse writes its out field even when it fails.
        m_SetttingData.ReadConfig();
    }

    public bool IsInit
    {
        get { return m_bInit; }
    }

    public bool LimitWeb
    {
        get
        {
            if (SysSettingData != null)
            {
                // LimitWeb reads the Web bit, and its setter goes through SetSwitch, so setting it
                // also sends chat permission to the server.
                return SysSettingData.IsSwitch(ESysSwitch.Web);
            }

            return false;
        }
        set
        {
            if (SysSettingData != null)
            {
                SysSettingData.SetSwitch(ESysSwitch.Web, value);
            }
        }
    }

    public SettingData SysSettingData
    {
        get
        {
            return m_SetttingData;
        }
    }

    #region SettingsUI

    /// <summary>
    /// 切换类型
    /// </summary>
    /// <param name="eType"></param>
    public void SwitchType(ESysSettingsType eType)
    {
        // About shows a not-open tip but still switches the page; the other listed types pass
        // straight through, and any unlisted value returns without touching the UI.
        switch (eType)
        {
            case ESysSettingsType.Vip:
                break;
            case ESysSettingsType.About:
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.FUNC_IS_NOT_OPEN, 2);
                break;
            case ESysSettingsType.Normal:
                break;
            case ESysSettingsType.OfficialForum:
                break;
            case ESysSettingsType.OfficialWeb:
                break;
            case ESysSettingsType.Help:
                break;
            default:
                return;
        }

        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI.SwitchSettingsType(eType);
        }
    }

    #endregion

    /// <summary>
    /// 关闭设置UI
    /// </summary>
    public void CloseSysUI()
    {
        // Notifies the main UI, saves the settings, and only then recreates the main game UI.
        EventMgr.Instance.FireEvent(EEventType.MainUI_UpdateSysSetting, true);
        m_SetttingData.SaveConfig();
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.GAMEMAIN, GUIBase.EUIShowType.Main);
    }

    /// <summary>
    /// 打开设置UI
    /// </summary>
    public void OpenSysUI()
    {
        if (null == GlobalScriptInstanceMgr.Instance._DynamicUI)
        {
            return;
        }

        // All open UI is destroyed before the settings screen is created as a PopMain window.
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);

        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.SYSSETTINGS, GUIBase.EUIShowType.PopMain);
    }

    /// <summary>
    /// 公共UI
    /// </summary>
    public void PublicUIParam()
    {
        // Registers Return as the public UI back callback, so the back button destroys the
        // settings UI.
        PublicUIMgr.Instance.SetPublicUIParam(Return, null, true);
    }

    /// <summary>
    /// 公共UI返回
    /// </summary>
    void Return()
    {
        // 关闭
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.SYSSETTINGS);
    }

    /// <summary>
    /// 获取当前客户端的帧率
    /// </summary>
    /// <returns></returns>
    public int GetCurrFps()
    {
        // Power saving gives 30 fps and otherwise 60, matching the rate SetSwitch sets unless
        // VersionShowFPS forces 200.
        if (m_SetttingData.IsSwitch(ESysSwitch.Power))
        {
            return 30;
        }

        return 60;
    }

    /// <summary>
    /// 设置左边主体
    /// </summary>
    /// <param name="id"></param>
    public void SetTitle(MESSAGE_ID id)
    {
        // A repeat call with the current id returns before touching the label, even if the
        // settings UI has since been recreated.
        if (id == m_eTitleID)
        {
            return;
        }
        m_eTitleID = id;
        string szTXT = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(id);
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI != null
            && GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI.NormalUI != null)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI.NormalUI.TitleLabel = szTXT;
        }
    }

    /// <summary>
    /// 在批量下乐的时候改变info状态
    /// </summary>
    public void UpdateDownloadInfo()
    {
        // Acts only while the batch-on text is shown; clearing the cached id forces SetInfo to
        // recompute the estimate with the current NeedDownloadCount.
        if (m_eInfoID != MESSAGE_ID.BATCH_ON)
        {
            return;
        }
        m_eInfoID = MESSAGE_ID.MAX;
        SetInfo(MESSAGE_ID.BATCH_ON);
    }

    /// <summary>
    /// 设置左边详细
    /// </summary>
    /// <param name="id"></param>
    public void SetInfo(MESSAGE_ID id)
    {
        if (id == m_eInfoID)
        {
            return;
        }
        m_eInfoID = id;
        string szTXT = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(id);
        string szWriteTxt = szTXT;
        // 特殊处理
        if (m_eInfoID == MESSAGE_ID.BATCH_ON && !string.IsNullOrEmpty(szTXT))
        {
            // Takes each song as 3.5 × 1024 KB and gives whole minutes at 100 KB/s and 50 KB/s: 10
            // songs is 35840 KB, giving 5 and 11 minutes after truncation. The text is formatted
            // with string.Format directly, so a template that does not fit throws here.
            float fDownloadSizeKB = MusicMgr.Instance.NeedDownloadCount * 3.5f * 1024f;
            szWriteTxt = string.Format(szTXT, MusicMgr.Instance.NeedDownloadCount, (int)(fDownloadSizeKB / 100.0f / 60.0f /*100KB/s*/), (int)(fDownloadSizeKB / 50.0f / 60.0f /*50KB/s*/));
        }

        if (GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI != null
            && GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI.NormalUI != null)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI.NormalUI.InfoLabel = szWriteTxt;
        }
    }

    public void SendChatPower(bool bCanRecvChat)
    {
        ClientLog.Instance.LogErrorEx("Recv World Chat Msg : " + bCanRecvChat.ToString());

        CSSettingsMsg msg = new CSSettingsMsg();

        // Zero means every chat kind is allowed; the WorldChat value is set as a mask bit only
        // when world chat is refused.
        short shortSetting = 0;
        if (bCanRecvChat)
        {
        }
        else
        {
            shortSetting |= ((short)((int)ECharSettingType.WorldChat));
        }

        msg.CharSwitch = shortSetting;

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// 是否是最低画面品质
    /// </summary>
    /// <returns></returns>
    public bool IsLowGraphicsQuality()
    {
        return 0 == SysSettingData.GraphicsQuality;
    }

    /// <summary>
    /// 是否是中等画面品质
    /// </summary>
    /// <returns></returns>
    public bool IsMiddleGraphicsQuality()
    {
        return 1 == SysSettingData.GraphicsQuality;
    }

    /// <summary>
    /// 是否是最高画面品质
    /// </summary>
    /// <returns></returns>
    public bool IsHighGraphicsQuality()
    {
        return MAX_GRAPHICS_QUALITY == SysSettingData.GraphicsQuality;
    }

    /// <summary>
    /// 设置画面品质
    /// </summary>
    /// <param name="iQuality"></param>
    public void SetGraphicsQuality(int iQuality)
    {
        // The setter clamps, so passing 5 stores 2 and -1 stores 0.
        SysSettingData.GraphicsQuality = iQuality;
    }

    public class SettingData
    {
        /// <summary>
        /// Separator between the "id:value" entries of the saved settings string.
        /// </summary>
        const string BIG_SPLIT = ";";
        private float m_fMusicVolume = 1.0f;
        public float MusicVolume
        {
            get { return m_fMusicVolume; }
            set
            {
                m_fMusicVolume = value;
                SoundTools.SetGameVolume(m_fMusicVolume);
            }
        }
        private float m_fEffectVolume = 1.0f;
        /// <summary>
        /// Effect volume remembered when power saving turns on, so it can be restored when power
        /// saving turns off.
        /// </summary>
        private float m_fPowerEffectVolume = 1.0f;
        public float EffectVolume
        {
            get { return m_fEffectVolume; }
            set
            {
                m_fEffectVolume = value;
                SoundTools.SetSoundVol(m_fEffectVolume);
            }
        }

        private int m_iGraphicsQuality = MAX_GRAPHICS_QUALITY;
        /// <summary>
        /// 画面品质
        /// </summary>
        public int GraphicsQuality
        {
            get { return m_iGraphicsQuality; }
            set
            {
                // The shader reset runs only when the clamped value really changes and a
                // controlled player exists.
                int iQuality = Mathf.Clamp(value, 0, MAX_GRAPHICS_QUALITY);
                bool bChange = m_iGraphicsQuality != iQuality;
                m_iGraphicsQuality = iQuality;

                if (bChange && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
                {
                    GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.ResetMaterialShader();
                }
            }
        }

        /// <summary>
        /// Built from DefaultSwitch, so each SettingData starts with its own copy of the default
        /// bits.
        /// </summary>
        private BitArray m_SettingArray = new BitArray(DefaultSwitch);
        public SettingData()
        {

        }
        public bool IsSwitch(ESysSwitch eType)
        {
            // Indexes the bits by the enum value; a value at or beyond the array length throws.
            return m_SettingArray.Get((int)eType);
        }

        public void SetSwitch(ESysSwitch eType, bool bSwitch)
        {
            // The bit is stored before the side effects below run.
            m_SettingArray.Set((int)eType, bSwitch);

            switch (eType)
            {
                case ESysSwitch.Power:
                    // Volume handling runs only while the normal settings panel exists; otherwise
                    // only the bits and the frame rate change. Example: with effect volume 0.7,
                    // turning power saving on saves 0.7 and sets 0, and turning it off restores
                    // 0.7.
                    if (GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI.NormalUI != null)
                    {
                        if (bSwitch)
                        {
                            m_fPowerEffectVolume = m_fEffectVolume;
                        }
                        EffectVolume = bSwitch ? 0.0f : m_fPowerEffectVolume;
                        GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI.NormalUI.EfxVolumeValue = bSwitch ? 0.0f : m_fEffectVolume;
                    }
                    // These bits are written directly rather than through SetSwitch, so turning
                    // power saving off does not start a download.
                    m_SettingArray.Set((int)(ESysSwitch.RefreshMusicList), !bSwitch);
                    m_SettingArray.Set((int)(ESysSwitch.BatchMusicDownload), !bSwitch);
                    int fpsNum = bSwitch ? 30 : 60;
                    // VersionShowFPS overrides the power setting with 200.
                    Application.targetFrameRate = CommonDefines.VersionShowFPS() ? 200 : fpsNum;
                    break;
                case ESysSwitch.Web:
                    // The Web bit is inverted on sending: an on switch tells the server that chat
                    // cannot be received.
                    SysSettingsLogic.Instance.SendChatPower(!bSwitch);
                    break;
                case ESysSwitch.BatchMusicDownload:
                    if (bSwitch)
                    {
                        MusicMgr.Instance.DownloadOne();
                    }
                    break;
            }
        }

        public void SaveConfig()
        {
            // Builds one "id:value;" entry per setting, with ids taken from ESysSettingStruct; the
            // switches entry is the id, a colon, the bit count, a comma, then one "1," or "0," per
            // bit and a closing ";".
            string szValue = string.Empty;

            // MusicVolume
            szValue += ((int)ESysSettingStruct.MusicVolume).ToString() + ":";
            // The floats are written with the current culture, and ReadConfig parses them with the
            // current culture as well.
            szValue += MusicVolume;
            szValue += ";";
            // MusicVolume End

            // EffectVolumme
            szValue += ((int)ESysSettingStruct.EffectVolumme).ToString() + ":";
            szValue += EffectVolume;
            szValue += ";";
            // EffectVolumme End

            // Sys_Attr
            szValue += ((int)ESysSettingStruct.Sys_Attr).ToString() + ":";
            szValue += m_SettingArray.Length.ToString();
            szValue += ",";
            for (int iSwitch = 0; iSwitch < m_SettingArray.Length; iSwitch++)
            {
                if (m_SettingArray.Get(iSwitch))
                {
                    szValue += "1,";
                }
                else
                {
                    szValue += "0,";
                }
            }
            szValue += ";";
            // Sys_Attr End

            // GraphicsQuality
            szValue += ((int)ESysSettingStruct.GraphicsQuality).ToString() + ":";
            szValue += GraphicsQuality;
            szValue += ";";
            // GraphicsQuality End

            ConfigDB.SaveSysSetting(szValue);
        }

        public void ReadConfig()
        {
            string szValue = string.Empty;
            string szResult = ConfigDB.ReadSysSetting();
            string[] szSettingSplitArray = szResult.Split(BIG_SPLIT.ToCharArray());

            foreach (string szS in szSettingSplitArray)
            {
                if (string.IsNullOrEmpty(szS)) continue;

                // Only entries whose type is a single digit followed by ':' are read; any other
                // shape is skipped.
                if (szS.Length < 2) continue;
                if (szS[1] != ':') continue;

                int iType = 0;
                if (!Int32.TryParse(szS[0].ToString(), out iType)) continue;

                ESysSettingStruct eEnum = (ESysSettingStruct)iType;

                switch (eEnum)
                {
                    case ESysSettingStruct.MusicVolume:
                        szValue = szS.Substring(2, szS.Length - 2);
                        // Reading into the field bypasses the setter, so the loaded volume is not
                        // pushed to SoundTools here.
                        float.TryParse(szValue, out m_fMusicVolume);
                        break;
                    case ESysSettingStruct.EffectVolumme:
                        szValue = szS.Substring(2, szS.Length - 2);
                        float.TryParse(szValue, out m_fEffectVolume);
                        break;
                    case ESysSettingStruct.Sys_Attr:
                        {
                            int iSwitchCount = 0;
                            szValue = szS.Substring(2, szS.Length - 2);
                            string[] szSwitchSplitArray = szValue.Split(new char[] { ',' });
                            if (szSwitchSplitArray.Length < 1) break;
                            if (!Int32.TryParse(szSwitchSplitArray[0], out iSwitchCount)) break;
                            // A saved count larger than the array drops the whole switches entry;
                            // the empty piece after the final comma fails TryParse and is skipped.
                            if (iSwitchCount > m_SettingArray.Count) break;

                            int iBitValue = -1;
                            for (int iSwitch = 1; iSwitch < szSwitchSplitArray.Length; iSwitch++)
                            {
                                if (!Int32.TryParse(szSwitchSplitArray[iSwitch], out iBitValue)) continue;

                                // The SaveZivi bit always loads as false, whatever value was
                                // saved.
                                if (((int)ESysSwitch.SaveZivi) == (iSwitch - 1))
                                {
                                    m_SettingArray.Set(iSwitch - 1, false);
                                }
                                else
                                {
                                    m_SettingArray.Set(iSwitch - 1, (1 == iBitValue));
                                }
                            }
                        }
                        break;
                    case ESysSettingStruct.GraphicsQuality:
                        szValue = szS.Substring(2, szS.Length - 2);
                        // The value goes straight into the field, skipping the setter's clamp and
                        // shader reset.
                        Int32.TryParse(szValue, out m_iGraphicsQuality);
                        break;
                }
            }
        }
    }
}
