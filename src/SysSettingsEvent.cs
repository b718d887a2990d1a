/*
 * Event handlers for the system settings screen; each forwards to the SysSettingsLogic singleton,
 * which owns the setting data and the title and info texts. Slider change handlers write the value
 * into SettingData and refresh the percent text, while the left and right step buttons only set a
 * new slider position through GUISysSettings and store nothing themselves. Switch buttons flip one
 * bit in SettingData, show the matching title and info, and mirror the new state on the normal
 * panel. The update check is throttled by a timestamp kept per component instance.
 */
using UnityEngine;

public class SysSettingsEvent : MonoBehaviour
{
    /// <summary>
    /// Settings page this widget selects when SwitchType runs; public so each instance can carry
    /// its own value.
    /// </summary>
    public ESysSettingsType eType;
    public ESysSwitch mSwitch = ESysSwitch.Max;

    /// <summary>
    /// Real time before which OnCheckUpdate ignores clicks; the starting 0 lets the first click
    /// through.
    /// </summary>
    float mLastCheckTime = 0;

    /// <summary>
    /// 退出
    /// </summary>
    void OnClose()
    {
        // Destroys the settings UI directly and does not itself call CloseSysUI or SaveConfig.
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.SYSSETTINGS);
    }

    /// <summary>
    /// 打开
    /// </summary>
    void OnOpen()
    {
        SysSettingsLogic.Instance.OpenSysUI();
    }

    /// <summary>
    /// 切换类型
    /// </summary>
    void SwitchType()
    {
        SysSettingsLogic.Instance.SwitchType(eType);
    }

    //========SettingsUI========

    /// <summary>
    /// 背景音乐滑动条
    /// </summary>
    /// <param name="fValue"></param>
    void OnMusicSliderChange(float fValue)
    {
        // SetTitle and SetInfo skip work when the id matches the one already shown, so repeated
        // slider events do not reload the text.
        SysSettingsLogic.Instance.SetTitle(MESSAGE_ID.MUSIC_TITLE);
        SysSettingsLogic.Instance.SetInfo(MESSAGE_ID.MUSIC_INFO);

        // The MusicVolume setter applies the volume through SoundTools at once, not only when the
        // settings are saved.
        SysSettingsLogic.Instance.SysSettingData.MusicVolume = fValue;

        GUISysSettings sysUI = GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI;
        if (null != sysUI)
        {
            sysUI.SetGameVolumePercentText(fValue);
        }
    }

    /// <summary>
    /// 背景滑动条左键
    /// </summary>
    void OnMusicSliderButtonLeft()
    {
        float fValue = SysSettingsLogic.Instance.SysSettingData.MusicVolume;
        // Steps down by a tenth and clamps at 0; for example 0.05 becomes -0.05 and is then set to
        // 0.
        fValue -= 0.1f;
        if (fValue < 0)
        {
            fValue = 0;
        }
        GUISysSettings sysUI = GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI;
        if (null != sysUI)
        {
            // Only moves the slider; the stored volume is left as it was by this handler.
            sysUI.SetGameVolumeSliderValue(fValue);
        }
    }

    /// <summary>
    /// 背景滑动条右键
    /// </summary>
    void OnMusicSliderButtonRight()
    {
        float fValue = SysSettingsLogic.Instance.SysSettingData.MusicVolume;
        fValue += 0.1f;
        if (fValue > 1)
        {
            fValue = 1;
        }
        GUISysSettings sysUI = GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI;
        if (null != sysUI)
        {
            sysUI.SetGameVolumeSliderValue(fValue);
        }
    }

    /// <summary>
    /// 音效滑动条
    /// </summary>
    /// <param name="fValue"></param>
    void OnVoiceSliderChange(float fValue)
    {

        SysSettingsLogic.Instance.SetTitle(MESSAGE_ID.SOUND_TITLE);
        SysSettingsLogic.Instance.SetInfo(MESSAGE_ID.SOUND_INFO);

        // The EffectVolume setter applies the sound volume immediately, just as MusicVolume does
        // for music.
        SysSettingsLogic.Instance.SysSettingData.EffectVolume = fValue;

        GUISysSettings sysUI = GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI;
        if (null != sysUI)
        {
            sysUI.SetEfxVolumePercentText(fValue);
        }
    }

    /// <summary>
    /// 音效滑动条左键
    /// </summary>
    void OnVoiceSliderButtonLeft()
    {
        float fValue = SysSettingsLogic.Instance.SysSettingData.EffectVolume;
        fValue -= 0.1f;
        if (fValue < 0)
        {
            fValue = 0;
        }

        GUISysSettings sysUI = GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI;
        if (null != sysUI)
        {
            sysUI.SetEfxVolumeSliderValue(fValue);
        }
    }

    /// <summary>
    /// 音效滑动条右键
    /// </summary>
    void OnVoiceSliderButtonRight()
    {
        float fValue = SysSettingsLogic.Instance.SysSettingData.EffectVolume;
        fValue += 0.1f;
        if (fValue > 1)
        {
            fValue = 1;
        }

        GUISysSettings sysUI = GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI;
        if (null != sysUI)
        {
            sysUI.SetEfxVolumeSliderValue(fValue);
        }
    }

    /// <summary>
    /// 画面品质滑动条
    /// </summary>
    /// <param name="fValue"></param>
    void OnGraphicSliderChange(float fValue)
    {
        SysSettingsLogic.Instance.SetTitle(MESSAGE_ID.GRAPHICS_TITLE);
        SysSettingsLogic.Instance.SetInfo(MESSAGE_ID.GRAPHICS_INFO);

        // Maps the 0 to 1 slider onto quality 0 to 2 by rounding: 0.3 gives 0.6 and quality 1, 0.8
        // gives 1.6 and quality 2. The divisor and multiplier of 2 here and in the step buttons
        // match MAX_GRAPHICS_QUALITY only while it is 2.
        int iQuality = Mathf.RoundToInt(fValue * 2);
        SysSettingsLogic.Instance.SysSettingData.GraphicsQuality = iQuality;
    }

    /// <summary>
    /// 画面品质滑动条左键
    /// </summary>
    void OnGraphicsSliderButtonLeft()
    {
        // Converts the stored quality back to a slider position and steps by
        // 1/MAX_GRAPHICS_QUALITY: quality 2 gives 1.0, minus 0.5 gives 0.5, which rounds back to
        // quality 1 in OnGraphicSliderChange.
        float fValue = SysSettingsLogic.Instance.SysSettingData.GraphicsQuality / 2.0f;
        float fStep = 1.0f / SysSettingsLogic.MAX_GRAPHICS_QUALITY;
        fValue -= fStep;
        if (fValue < 0)
        {
            fValue = 0;
        }
        GUISysSettings sysUI = GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI;
        if (null != sysUI)
        {
            sysUI.SetGraphicsSliderValue(fValue);
        }
    }

    /// <summary>
    /// 画面品质滑动条右键
    /// </summary>
    void OnGraphicsSliderButtonRight()
    {
        float fValue = SysSettingsLogic.Instance.SysSettingData.GraphicsQuality / 2.0f;
        float fStep = 1.0f / SysSettingsLogic.MAX_GRAPHICS_QUALITY;
        fValue += fStep;
        if (fValue > 1.0f)
        {
            fValue = 1.0f;
        }

        GUISysSettings sysUI = GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI;
        if (null != sysUI)
        {
            sysUI.SetGraphicsSliderValue(fValue);
        }
    }

    /// <summary>
    /// 批量下载按钮
    /// </summary>
    void OnClickBatchDownload()
    {
        // Toggles the stored bit; SetSwitch also starts one music download when the switch turns
        // on.
        bool bSwitch = !SysSettingsLogic.Instance.SysSettingData.IsSwitch(ESysSwitch.BatchMusicDownload);
        SysSettingsLogic.Instance.SysSettingData.SetSwitch(ESysSwitch.BatchMusicDownload, bSwitch);

        if (bSwitch)
        {
            SysSettingsLogic.Instance.SetTitle(MESSAGE_ID.BATCH_TITLE);
            SysSettingsLogic.Instance.SetInfo(MESSAGE_ID.BATCH_ON);
        }
        else
        {
            SysSettingsLogic.Instance.SetTitle(MESSAGE_ID.BATCH_TITLE);
            SysSettingsLogic.Instance.SetInfo(MESSAGE_ID.BATCH_OFF);
        }

        if (GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI.NormalUI != null)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI.NormalUI.SetSwitch(ESysSwitch.BatchMusicDownload, bSwitch);
        }
    }

    /// <summary>
    /// 可否接收聊天按钮
    /// </summary>
    void OnClickWeb()
    {
        // SetSwitch sends the inverted value to the server as chat permission, so turning Web on
        // sends false.
        bool bSwitch = !SysSettingsLogic.Instance.SysSettingData.IsSwitch(ESysSwitch.Web);
        SysSettingsLogic.Instance.SysSettingData.SetSwitch(ESysSwitch.Web, bSwitch);

        if (bSwitch)
        {
            SysSettingsLogic.Instance.SetTitle(MESSAGE_ID.WEB_TITLE_OPEN);
            SysSettingsLogic.Instance.SetInfo(MESSAGE_ID.WEB_INFO_OPEN);
        }
        else
        {
            SysSettingsLogic.Instance.SetTitle(MESSAGE_ID.WEB_TITLE_CLOSE);
            SysSettingsLogic.Instance.SetInfo(MESSAGE_ID.WEB_INFO_CLOSE);
        }

        if (GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI.NormalUI != null)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI.NormalUI.SetSwitch(ESysSwitch.Web, bSwitch);
        }
    }

    /// <summary>
    /// 省电按钮
    /// </summary>
    void OnClickPower()
    {
        // SetSwitch for Power also mutes or restores effect volume, clears or sets the refresh and
        // batch download bits, and changes the target frame rate; only the Power bit is mirrored
        // on the panel here.
        bool bSwitch = !SysSettingsLogic.Instance.SysSettingData.IsSwitch(ESysSwitch.Power);
        SysSettingsLogic.Instance.SysSettingData.SetSwitch(ESysSwitch.Power, bSwitch);

        if (bSwitch)
        {
            SysSettingsLogic.Instance.SetTitle(MESSAGE_ID.POWER_TITLE_OPEN);
            SysSettingsLogic.Instance.SetInfo(MESSAGE_ID.POWER_INFO_OPEN);
        }
        else
        {
            SysSettingsLogic.Instance.SetTitle(MESSAGE_ID.POWER_TITLE_CLOSE);
            SysSettingsLogic.Instance.SetInfo(MESSAGE_ID.POWER_INFO_CLOSE);
        }

        if (GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI.NormalUI != null)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.SysSettingsUI.NormalUI.SetSwitch(ESysSwitch.Power, bSwitch);
        }
    }

    /// <summary>
    /// 检查更新
    /// </summary>
    void OnCheckUpdate()
    {
        // realtimeSinceStartup keeps counting when timeScale is zero, so pausing the game does not
        // lift the block.
        if (this.mLastCheckTime > Time.realtimeSinceStartup) { return; }
        // 5 秒内只能点一次
        this.mLastCheckTime = Time.realtimeSinceStartup + 5;
        ConfigUpdate.Instance.ManualCheckUpdate();
    }

    //========AboutUI==========

    /// <summary>
    /// 有米墙
    /// </summary>
    void OnClickOpenWall()
    {
        IntegralWallLogic.Instance.openUI();
    }
}
