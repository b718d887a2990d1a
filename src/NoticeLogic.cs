/*
 * Holds the activity notice from the server and decides when to show it. Recv_ActiveNotice stores
 * the title, content, version and list of notice pages. ShowNotice compares that version and the
 * saved switch with values saved in ConfigDB to decide whether to open the activity menu on its
 * notice tab. Once the notice view is marked open, ShowUrl and the paging methods show one page at
 * a time, tracking the position in m_UrlIndex.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;

public class NoticeLogic
{
	/// <summary>
	/// Set through NoticeOpened. While it is true, ShowNotice will not open the menu on its own.
	/// </summary>
	bool g_IsOpened = false;
    bool m_bExistNotice = false;        //是否存在公告 Json协议拉下来的 通过前端自己拿
    List<GameNotice> m_NoticeUrlList = new List<GameNotice>();  //服务器端url集合

    int m_UrlIndex = 0;

    string m_szTitle = string.Empty;
    string m_szButton = string.Empty;
    string m_szContent = string.Empty;

    /// <summary>
    /// Starts as the saved version. Recv_ActiveNotice overwrites it with the server's version,
    /// which is what SaveVersion writes.
    /// </summary>
    long m_lVersion = -1;
    bool m_bSwitch = true;

    private static readonly NoticeLogic g_Instance = new NoticeLogic();
    public static NoticeLogic Instance
    {
        get { return NoticeLogic.g_Instance; }
    }

    /// <summary>
    /// Loads the saved switch and version. With nothing saved they stay true and -1.
    /// </summary>
    public NoticeLogic()
    {
        ReadSwitch(ref m_bSwitch);
        ReadVersion(ref m_lVersion);
    }

    #region 发送和接受协议

    /// <summary>
    /// Does nothing when there is no network object or it is not connected.
    /// </summary>
    public void Send_QueryActiveNotice()
    {
        if (null == GlobalScriptInstanceMgr.Instance._NetWork || !GlobalScriptInstanceMgr.Instance._NetWork.IsConnected())
        {
            return;
        }
        CSQueryActivityNoticeMsg Msg = new CSQueryActivityNoticeMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(Msg);
    }

    public void Recv_ActiveNotice(SCActivityNoticeMsg Msg)
    {
        if (Msg == null)
        {
            return;
        }
        m_szTitle = Msg.Title;
        m_szContent = Msg.Content;
        m_lVersion = Msg.Version;

        // Replaces the page list with the message's list, which may be null; ShowUrl and the
        // paging methods check for that. The button label stays empty until a page is shown.
        m_NoticeUrlList = Msg.Notices;
        m_bExistNotice = true;

        m_szButton = string.Empty;

        ActiveMgr.Instance.UpdateActiveSwitch();
    }
    #endregion

    public bool ExistNotice()
    {
        return m_bExistNotice;
    }

    public bool NoticeOpened
    {
        // Setting true shows the page at the current index.
        set { this.g_IsOpened = value; if (g_IsOpened) { this.ShowUrl(); } }
    }
    public void SetExistNotice(bool bExist)
    {
        m_bExistNotice = bExist;
    }

    /// <summary>
    /// Resets paging to the first page. The menu opens automatically only if the received version
    /// is newer than the saved one or the saved switch is true, and also the main UI is showing,
    /// the notice is not open and no tutorial is running. Example: saved version 3 and received 4
    /// opens it even with the switch off. Otherwise it fills the notice UI if present, or else
    /// calls OpenTutoByUI with 2.
    /// </summary>
    public void ShowNotice()
    {
        if (!m_bExistNotice)
        {
            return;
        }
        m_UrlIndex = 0;
        bool bCurSwitch = true;
        long lCurVersion = -1;
        ReadSwitch(ref bCurSwitch);
        ReadVersion(ref lCurVersion);

        if (m_lVersion > lCurVersion || bCurSwitch == true)//不存在版本版本号 重新激活
        {
            if (null != GlobalScriptInstanceMgr.Instance._DynamicUI && GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI != null
            && GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI.IsShow() && !g_IsOpened
            && TutorialLogicMain.GetInstance().IsDoingTutorial() == false)
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.GAMEMAIN);
                ActiveMgr.Instance.OpenActiveMenuUI(ActiveTitle.EActiveTitle_Notice);

                return;
            }
        }

        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI && GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveNoticeUI != null)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveNoticeUI.SetTitle(m_szTitle);
            GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveNoticeUI.SetContent(m_szContent);
        }
        else
        {
            TutorialLogicMain.GetInstance().OpenTutoByUI(2);
        }
    }

    #region save & read
    /// <summary>
    /// Stored as bool.ToString text, which ReadSwitch parses back.
    /// </summary>
    public void SaveSwitch()
    {
        ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_ACTIVE_NOTICE_SWITCH, this.Switch.ToString());
    }

    /// <summary>
    /// Missing or empty text keeps the caller's value. Text that fails to parse sets it to false,
    /// because TryParse writes false on failure.
    /// </summary>
    public void ReadSwitch(ref bool bShow)
    {
        string strSwitch = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_ACTIVE_NOTICE_SWITCH);
        if (!string.IsNullOrEmpty(strSwitch))
        {
            bool.TryParse(strSwitch, out bShow);
        }
    }

    public void SaveVersion()
    {
        ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_ACTIVE_NOTICE_VERSION, this.m_lVersion.ToString());
    }
    /// <summary>
    /// Follows the same rules as ReadSwitch: missing text keeps the value, and unparsable text
    /// gives 0.
    /// </summary>
    public void ReadVersion(ref long lVersion)
    {
        string strVersion = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_ACTIVE_NOTICE_VERSION);
        if (!string.IsNullOrEmpty(strVersion))
        {
            long.TryParse(strVersion, out lVersion);
        }
    }
    #endregion

    #region setter & getter
    public string Title
    {
        get { return this.m_szTitle; }
        set { this.m_szTitle = value; }
    }

    public string Button
    {
        get { return this.m_szButton; }
        set { this.m_szButton = value; }
    }

    public string Content
    {
        get { return this.m_szContent; }
        set { this.m_szContent = value; }
    }

    public bool Switch
    {
        get { return this.m_bSwitch; }
        set { this.m_bSwitch = value; }
    }
    #endregion

    /// <summary>
    /// Shows nothing if the UI, list, index or entry is missing. Otherwise it opens the page URL in
    /// the web page area and replaces the title and button text with that page's name and button
    /// name.
    /// </summary>
    public void ShowUrl()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveNoticeUI == null || m_NoticeUrlList == null
            || m_NoticeUrlList.Count <= m_UrlIndex || null == m_NoticeUrlList[m_UrlIndex] || null == GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveNoticeUI.WebPage)
        {
            return;
        }

        string szUrl = m_NoticeUrlList[m_UrlIndex].PageUrl;
        PlatformToolsLogicMain.Instance.ResetMargin(GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveNoticeUI.WebPage);
        PlatformToolsLogicMain.Instance.OpenWebUrl(szUrl, false);

        m_szTitle = m_NoticeUrlList[m_UrlIndex].Name;
        m_szButton =  m_NoticeUrlList[m_UrlIndex].ButtonName;
        GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveNoticeUI.SetTitle(m_szTitle);
        GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveNoticeUI.SetButtonName(m_szButton);
    }

    /// <summary>
    /// Moves forward only while a later page exists, so the index stops at Count-1.
    /// </summary>
    public void ShowNextUrl()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveNoticeUI == null || this.m_NoticeUrlList == null)
        {
            return;
        }
        if (m_UrlIndex < m_NoticeUrlList.Count - 1)
        {
            m_UrlIndex += 1;
            ShowUrl();
        }
    }

    public void ShowPrevUrl()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveNoticeUI == null || this.m_NoticeUrlList == null
            || m_NoticeUrlList.Count <= m_UrlIndex || null == m_NoticeUrlList[m_UrlIndex])
        {
            return;
        }
        // Stops at the first page.
        if (m_UrlIndex > 0)
        {
            m_UrlIndex -= 1;
            ShowUrl();
        }
    }

    public void ShowDetailNotice()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveNoticeUI == null || this.m_NoticeUrlList == null
            || m_NoticeUrlList.Count <= m_UrlIndex || null == m_NoticeUrlList[m_UrlIndex])
        {
            return;
        }
        // Opens the detail link through Application.OpenURL, but only when the current page has
        // one.
        if (!string.IsNullOrEmpty(m_NoticeUrlList[m_UrlIndex].DetailUrl))
        {
            Application.OpenURL(m_NoticeUrlList[m_UrlIndex].DetailUrl);
        }
    }
}
