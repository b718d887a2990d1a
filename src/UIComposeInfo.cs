/*
 * Drives one row of an option list that shows a compose activity. OnLoadData stores the row's
 * ComposeData, sets its name label, and then refreshes the status icon and the exchange mark. The
 * status icon is hidden for failed activities and for any activity outside its active time. The
 * exchange mark is shown only while the data reports at least one possible exchange, and a click
 * passes the stored data on through EventMgr.
 */
using UnityEngine;
using ZenmeTec;
using System.Xml;

public class UIComposeInfo : OptListCtrl.OptListSummary
{
    ComposeData m_ComposeData = null;
    UILabel m_NameLabel = null;
    UISprite m_StatusSprite = null;
    UISprite m_BackSprite = null;
    GameObject m_objCanExchange = null;

    void Awake()
    {
        m_NameLabel = NGUITools.FindChildComponent<UILabel>(gameObject, "Label");
        m_StatusSprite = NGUITools.FindChildComponent<UISprite>(gameObject, "Gotten");
        m_BackSprite = NGUITools.FindChildComponent<UISprite>(gameObject, "ButtonBack");
        m_objCanExchange = NGUITools.FindChild(gameObject, "Mark"); 
    }

    /// <summary>
    /// Reports 0 until data has been loaded, so a row with no data has id 0.
    /// </summary>
    public override long UniqueId
    {
        get
        {
            if (m_ComposeData == null)
                return 0;
            else return m_ComposeData.UniqueId;
        }
    }
    public override void OnSelectItem(bool select)
    {
        if (null == m_BackSprite)
            return;
        m_BackSprite.spriteName = select ? "NormalBack" : "NormalBack";
    }

    public override void OnClick()
    {
        // m_ComposeData is still null if the row was clicked before any valid data loaded.
        EventMgr.Instance.FireEvent(EEventType.Compose_ClickComposeInfo, m_ComposeData);
    }

    public override void OnLoadData(OptListCtrl.OptListItem item)
    {
        ComposeData pData = item as ComposeData;
        // Invalid items leave the previously loaded data and labels in place.
        if(pData == null || pData.ComposeInfo == null)
            return;

        m_ComposeData = pData;
        if (null != m_NameLabel)
        {
            m_NameLabel.text = pData.ComposeInfo.ActivityName;
        }
        UpdateStatus();
        UpdateExchange();
    }

    public void UpdateExchange()
    {
        if (m_ComposeData == null || null == m_objCanExchange)
            return;
        int iNum = m_ComposeData.HaveCanExchange();
        VisiableExchangeStatus = iNum > 0 ? true : false;
    }

    public bool VisiableExchangeStatus
    {
        set
        {
            if (null != m_objCanExchange)
            {
                m_objCanExchange.SetActive(value);
            }
        }
    }
    public void UpdateStatus()
    {
        if (m_ComposeData == null || m_ComposeData.ComposeInfo == null)
            return;

        if (null != m_StatusSprite)
        {
            // Outside the active time the status is forced to Faild, which hides the icon.
            CourseTaskState status = m_ComposeData.GetComposeStatus();
            if (!m_ComposeData.IsInActiveTime())
            {
                status = CourseTaskState.Faild;
            }

            UIComposeInfo.UpdateIconStatus(status, m_StatusSprite);
        }
    }

    /// <summary>
    /// Faild hides the sprite. Active shows "Gotten1", and any other state shows "Gotten0".
    /// </summary>
    public static void UpdateIconStatus(CourseTaskState status, UISprite sprite)
    {
        if (null == sprite)
            return;

        if (status == CourseTaskState.Faild)
        {
            sprite.gameObject.SetActive(false);
        }
        else
        {
            sprite.gameObject.SetActive(true);
            sprite.spriteName = status == CourseTaskState.Active ? "Gotten1" : "Gotten0";
        }
    }


}
