/*
 * Shows the activity notice. On init it sends the notice query, then fills the title, button and
 * content labels from NoticeLogic's current values. It sets the checkbox to the inverse of
 * NoticeLogic.Switch, stores the embedded web page transform and marks the notice as opened. The
 * Set methods let later code update the labels and do nothing when a label was not found. Closing
 * saves the switch and version and destroys the web page through PlatformToolsLogicMain.
 */
using UnityEngine;
using GUIDefines;

/// <summary>
/// GUIActiveNotice类
/// 关联UI：ActiveNotice
/// 功能说明:
/// 1.活动公告UI管理
/// 2.活动公告的开关管理
/// </summary>
public class GUIActiveNotice : GUIBase
{
    #region 成员部分
    UILabel m_TitleLabel = null;        // 标题
    UILabel m_ContentLabel = null;      // 正文
    UILabel m_ButtonLabel = null;       // 按钮
    Transform m_WebPage = null;      // 嵌入公告页面
    #endregion

    #region 成员方法
    public GUIActiveNotice()
    { 
    
    }

    //初始化UI层
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
        {
            return;
        }

        // The labels below are filled with whatever NoticeLogic holds right after this call.
        NoticeLogic.Instance.Send_QueryActiveNotice();

        GameObject obj = GameObject.Find(m_strUIRoot + "/Main/Info/Title");
        if (null != obj)
        {
            m_TitleLabel = obj.GetComponent<UILabel>();
            SetTitle(NoticeLogic.Instance.Title);
        }
        obj = GameObject.Find(m_strUIRoot + "/Main/ButtonName");
        if (null != obj)
        {
            m_ButtonLabel = obj.GetComponent<UILabel>();
            SetButtonName(NoticeLogic.Instance.Button);
        }
        obj = GameObject.Find(m_strUIRoot + "/Main/Info/Content");
        if (null != obj)
        {
            m_ContentLabel = obj.GetComponent<UILabel>();
            SetContent(NoticeLogic.Instance.Content);
        }

        obj = GameObject.Find(m_strUIRoot + "/Main/Checkbox");
        if (null != obj)
        {
            UICheckbox checkbox = obj.GetComponent<UICheckbox>();
            if (null != checkbox)
            {
                // A checked box stands for Switch being false.
                checkbox.isChecked = !NoticeLogic.Instance.Switch;
            }
        }
        
        obj = GameObject.Find(m_strUIRoot + "/Main/WebPage");
        if (null != obj) 
        {
            m_WebPage = obj.transform;
        }

        NoticeLogic.Instance.NoticeOpened = true;
    }

    public Transform WebPage
    {
        get { return m_WebPage; }
    }

    public override void OnDestroyUI()
    {
        // The switch and version are saved before the web page is destroyed.
        NoticeLogic.Instance.SaveSwitch();
        NoticeLogic.Instance.SaveVersion();

        PlatformToolsLogicMain.Instance.OnDestroyWebPage();
    }

	public override void OnFocus(object obj)
	{
		if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
		{
			PublicUIMgr.Instance.ShowChatWidget = false;
		}
		else
		{
			PublicUIMgr.Instance.ShowChatWidget = true;
		}
	}

    public void SetTitle(string szTitle)
    {
        if (null == m_TitleLabel)
        {
            return;
        }
        m_TitleLabel.text = szTitle;
    }
    public void SetButtonName(string szButton)
    {
        if (null == m_ButtonLabel)
        {
            return;
        }
        m_ButtonLabel.text = szButton;
    }
    public void SetContent(string szContent)
    {
        if (null == m_ContentLabel)
        {
            return;
        }
        m_ContentLabel.text = szContent;
    }
    #endregion
}
