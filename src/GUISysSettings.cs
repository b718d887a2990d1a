/*
 * Drives the system settings screen. OnInitMainUI builds the SysSettingsNormalUI panel wrapper,
 * shows the normal page, shows or hides the four link buttons depending on
 * CommonDefines.IsSDKVersion, and writes the version label. The public setters and Update forward
 * to that wrapper, and each does nothing until it exists. OnFocus shows the shared chat widget
 * only while the chat UI is closed. OnDestroyUI asks SysSettingsLogic to close the screen.
 */
using UnityEngine;

public class GUISysSettings : GUIBase
{
    private SysSettingsNormalUI m_NormalUI = null;
    private GameObject m_Main;

    public override void OnInitMainUI( AssetBundle AssetData )
    {
        // If no UI object was loaded, init stops here and m_NormalUI stays null, so all the
        // forwarding setters and Update become no-ops.
        if( null == m_UIObject )
            return;

        m_NormalUI = new SysSettingsNormalUI( m_strUIRoot );

        SwitchSettingsType( ESysSettingsType.Normal );

		GameObject browserobj = GameObject.Find (m_strUIRoot + "/MainUI/RightArea/BtnGrid/AboutBtn");
		GameObject  gamehelp= GameObject.Find (m_strUIRoot + "/MainUI/RightArea/BtnGrid/4HelpBtn");
		GameObject  forumobj= GameObject.Find (m_strUIRoot + "/MainUI/RightArea/BtnGrid/2OfficialForumBtn");
		GameObject  webobj= GameObject.Find (m_strUIRoot + "/MainUI/RightArea/BtnGrid/3OfficialWebBtn");
        m_Main = GameObject.Find(m_strUIRoot + "/MainUI");


		// Each lookup may fail, so each button is null-checked. SDK builds hide the about, help,
		// forum and website buttons, and other builds activate them explicitly.
		if (CommonDefines.IsSDKVersion()) {
			if(browserobj != null)
				browserobj.SetActive(false);
			if(gamehelp!= null)
				gamehelp.SetActive(false);
			if(forumobj != null)
				forumobj.SetActive(false);
			if(webobj != null)
				webobj.SetActive(false);
		}
		else{
			if(browserobj != null)
				browserobj.SetActive(true);
			if(gamehelp!= null)
				gamehelp.SetActive(true);
			if(forumobj != null)
				forumobj.SetActive(true);
			if(webobj != null)
				webobj.SetActive(true);
		}
		UILabel versionLabel = NGUITools.FindChildComponent<UILabel>(m_UIObject, "MainUI/SwitchGroup/NormalPanel/Pic/LabelVersion");
		if (null!=versionLabel)
		{
			// The data part of the label is ConfigUpdate's local CRC version.
			versionLabel.text = "Version 1.5.0.0; Data " +  ConfigUpdate.Instance.LocalCRCVersion.ToString();
		}

    }
    
    public override void OnDestroyUI()
    {
        SysSettingsLogic.Instance.CloseSysUI();
    }

    public override void OnFocus(object obj)
    {
        if (GUIBase.m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
        {
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }
    }

    public override void Update()
    {
        if( null != NormalUI )
            NormalUI.Update();
    }

    public SysSettingsNormalUI NormalUI
    {
        get { return m_NormalUI; }
    }

    /// <summary>
    /// Only Normal shows the normal panel. Vip leaves bShowNormalUI false and so hides it, and any
    /// other value returns without changing visibility.
    /// </summary>
    public void SwitchSettingsType( ESysSettingsType eType )
    {
        bool bShowVipUI = false;
        bool bShowNormalUI = false;

        switch( eType )
        {
        case ESysSettingsType.Vip:
            bShowVipUI = true;
            break;
        case ESysSettingsType.Normal:
            bShowNormalUI = true;
            break;
        default:
            return;
        }
        
        if( null != m_NormalUI )
            m_NormalUI.Visble( bShowNormalUI );
    }

    public void SetGameVolumeSliderValue( float fValue )
    {
        if( null != NormalUI )
            NormalUI.GameVolumeValue = fValue;
    }

    public void SetEfxVolumeSliderValue( float fValue )
    {
        if( null != NormalUI )
            NormalUI.EfxVolumeValue = fValue;
    }

    public void SetGraphicsSliderValue( float fValue )
    {
        if( null != NormalUI )
            NormalUI.GraphicsSliderValue = fValue;
    }

    public void SetGameVolumePercentText( float fValue )
    {
        if( null != NormalUI )
            NormalUI.GameVolumePercent = fValue;
    }

    public void SetEfxVolumePercentText( float fValue )
    {
        if( null != NormalUI )
            NormalUI.EfxVolumePercent = fValue;
    }

    public void ShowGraphicsSettingTip( bool bShow )
    {
        if( null != NormalUI )
            NormalUI.ShowGraphicsSettingTip( bShow );
    }

    /// <summary>
    /// Toggles the whole MainUI root found during init. It does nothing before init or when the
    /// lookup failed.
    /// </summary>
    public void setVisbleUI( bool bShow )
    {
        if( null == m_Main )
            return;
		m_Main.SetActive( bShow );
    }
}
