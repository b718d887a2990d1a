/*
 * Wraps the normal page of the settings screen. The constructor finds the panel under the given UI
 * root, sets the three switch sprites and the music, effect and graphics sliders from
 * SysSettingsLogic's saved data, and then sets the default title and info through
 * SysSettingsLogic. Setters push values into sliders and labels and skip any widget that was not
 * found. Update keeps each volume percent label aligned with its slider thumb.
 */
using UnityEngine;

public class SysSettingsNormalUI
{
    private GameObject m_MainObj = null;
    private UISlider m_SliGameVolume = null;
    private UISlider m_SliEfxVolume = null;
    private UISlider m_SliGraphics = null;
    private UILabel m_TitleLabel = null;
    private UILabel m_InfoLabel = null;

    private UILabel m_GameVolumePercent = null;
    private UILabel m_EfxVolumePercent = null;
    private GameObject m_GameVolumeThumber = null;
    private GameObject m_EfxVolumeThumber = null;
    private GameObject m_GameVolumeLabelGroup = null;
    private GameObject m_ExfVolumeLabelGroup = null;
    private GameObject m_GraphicsSettingTip = null;

    /// <summary>
    /// Indexed by ESysSwitch cast to int, with Max as its length. Only Power, Web and
    /// BatchMusicDownload are filled here, and empty slots are skipped.
    /// </summary>
    private UISprite[] m_UISwitch = new UISprite[(int)ESysSwitch.Max]; 

    public SysSettingsNormalUI( string strUIRoot )
    {
        m_MainObj = GameObject.Find( strUIRoot + "/MainUI/SwitchGroup/NormalPanel" );
        // If the panel is missing, every widget stays null, every setter does nothing, and the
        // default title and info are not set.
        if( null == m_MainObj )
            return;

        m_TitleLabel = NGUITools.FindChildComponent<UILabel>( m_MainObj, "Pic/Label1" );
        m_InfoLabel = NGUITools.FindChildComponent<UILabel>( m_MainObj, "Pic/Label2" );
        

        m_UISwitch[(int)ESysSwitch.Power] = NGUITools.FindChildComponent<UISprite>( m_MainObj, "Middle/2Power/Button/Background" );
        m_UISwitch[(int)ESysSwitch.Web] = NGUITools.FindChildComponent<UISprite>(m_MainObj, "Middle/1Web/Button/Background");
        m_UISwitch[(int)ESysSwitch.BatchMusicDownload] = NGUITools.FindChildComponent<UISprite>(m_MainObj, "Middle/3MusicDownLoad/Button/Background");

        for( int i = 0; i < (int)ESysSwitch.Max; ++i )
        {
            if( null == m_UISwitch[i] )
                continue;

			// Logs each found switch's name and saved state through LogErrorEx before applying it.
			ClientLog.Instance.LogErrorEx ("Switch : " + ((ESysSwitch)i).ToString () + " " + SysSettingsLogic.Instance.SysSettingData.IsSwitch((ESysSwitch)i));

            bool bSet = SysSettingsLogic.Instance.SysSettingData.IsSwitch( (ESysSwitch)i );
            SetSwitch( (ESysSwitch)i, bSet );
        }

        m_GameVolumeThumber = GameObject.Find( strUIRoot + "/MainUI/SwitchGroup/NormalPanel/VolumeGrid/1MusicVolume/Thumb" );
        m_EfxVolumeThumber = GameObject.Find( strUIRoot + "/MainUI/SwitchGroup/NormalPanel/VolumeGrid/2EfxVolume/Thumb" );
        
        m_GameVolumeLabelGroup = GameObject.Find( strUIRoot + "/MainUI/SwitchGroup/NormalPanel/VolumeGrid/1MusicVolume/Percent" );
        m_ExfVolumeLabelGroup = GameObject.Find( strUIRoot + "/MainUI/SwitchGroup/NormalPanel/VolumeGrid/2EfxVolume/Percent" );

        m_GraphicsSettingTip = GameObject.Find(strUIRoot + "/MainUI/SwitchGroup/NormalPanel/GraphicSettingTip" );


        m_SliGameVolume = NGUITools.FindChildComponent<UISlider>( m_MainObj, "VolumeGrid/1MusicVolume" );
        m_GameVolumePercent = NGUITools.FindChildComponent<UILabel>( m_MainObj, "VolumeGrid/1MusicVolume/Percent/Label" );
        this.GameVolumeValue = SysSettingsLogic.Instance.SysSettingData.MusicVolume;

        m_SliEfxVolume = NGUITools.FindChildComponent<UISlider>( m_MainObj, "VolumeGrid/2EfxVolume" );
        m_EfxVolumePercent = NGUITools.FindChildComponent<UILabel>( m_MainObj, "VolumeGrid/2EfxVolume/Percent/Label" );
        this.EfxVolumeValue = SysSettingsLogic.Instance.SysSettingData.EffectVolume;

        m_SliGraphics = NGUITools.FindChildComponent<UISlider>( m_MainObj, "VolumeGrid/3PicVolume" );
        // GraphicsQuality is divided by 2 to fit the 0–1 slider. Example: quality 1 → 0.5, quality
        // 2 → 1.0.
        this.GraphicsSliderValue = SysSettingsLogic.Instance.SysSettingData.GraphicsQuality / 2.0f;
        
        // Runs last, after every widget has been looked up.
        SysSettingsLogic.Instance.SetTitle( MESSAGE_ID.SYS_TITLE_DEFAULT );
        SysSettingsLogic.Instance.SetInfo( MESSAGE_ID.SYS_INFO_DEFAULE );
    }

    public void SetSwitch( ESysSwitch eSwitch, bool bSet )
    {
        if( null == m_UISwitch )
            return;

        int index = (int)eSwitch;
        // Rejects indexes outside 0 to Max−1 before the array is read.
        if( index < 0 || index >= (int)ESysSwitch.Max )
            return;

        if( null == m_UISwitch[index] )
            return;

        // A switch's state is shown only by its background sprite name, "ON" or "OFF".
        m_UISwitch[index].spriteName = bSet? "ON" : "OFF";
    }

    public void Update()
    {
        // The percent label group takes the thumb's x and z but keeps its own y, so it moves along
        // with the thumb.
        if( null != m_GameVolumeLabelGroup && null != m_GameVolumeThumber )
            m_GameVolumeLabelGroup.transform.localPosition = new Vector3( m_GameVolumeThumber.transform.localPosition.x, m_GameVolumeLabelGroup.transform.localPosition.y, m_GameVolumeThumber.transform.localPosition.z );

        if( null != m_ExfVolumeLabelGroup && null != m_EfxVolumeThumber )
            m_ExfVolumeLabelGroup.transform.localPosition = new Vector3( m_EfxVolumeThumber.transform.localPosition.x, m_ExfVolumeLabelGroup.transform.localPosition.y, m_EfxVolumeThumber.transform.localPosition.z );
    }

    public float GameVolumeValue
    {
        set
        {
            if( null != m_SliGameVolume )
                m_SliGameVolume.sliderValue = value;
        }
    }

    public float EfxVolumeValue
    {
        set
        {
            if( null != m_SliEfxVolume )
                m_SliEfxVolume.sliderValue = value;
        }
    }

    public float GraphicsSliderValue
    {
        set
        {
            if( null != m_SliGraphics )
                m_SliGraphics.sliderValue = value;
        }
    }

    public float GameVolumePercent
    {
        set
        {
            if( null != m_GameVolumePercent )
                m_GameVolumePercent.text = Mathf.RoundToInt( value * 100.0f ).ToString();
        }
    }

    public float EfxVolumePercent
    {
        set
        {
            if( null != m_EfxVolumePercent )
                m_EfxVolumePercent.text = Mathf.RoundToInt( value * 100.0f ).ToString();
        }
    }

    public string TitleLabel
    {
        set
        {
            if( null != m_TitleLabel )
                m_TitleLabel.text = value;
        }
    }

    public string InfoLabel
    {
        set
        {
            if( null != m_InfoLabel )
                m_InfoLabel.text = value;
        }
    }

    /// <summary>
    /// Shows or hides the whole normal panel. GUISysSettings.SwitchSettingsType calls this.
    /// </summary>
    public void Visble( bool bVis )
    {
        if( null != m_MainObj )
            m_MainObj.SetActive( bVis );
    }

    public void ShowGraphicsSettingTip( bool bShow )
    {
        // Shows or hides the graphics setting tip object and does nothing if it was not found.
        if( null != m_GraphicsSettingTip )
            m_GraphicsSettingTip.SetActive( bShow );
    }
}
