/*
 * Manages the key activity list through a singleton created on first access. Recv_GetKeyActiveMsg
 * stores the server list, refreshes the side buttons and selects entry 0. KeyData exposes the
 * selected entry, and exchange sends that entry's ActiviyId with the stepped count. UiLoadFinish
 * must run first to cache the panel; before that, replies are stored without any UI refresh.
 */
using UnityEngine;
using Thrift.Protocol;
using ZenmeTec;

public class ActivityKeyMgr
{
    /// <summary>
    /// Cached by UiLoadFinish; while null, replies update data only.
    /// </summary>
    private GUIActivityKey m_ActivityKeyUI = null;
    /// <summary>
    /// Last non-null list reply, kept until the next valid one replaces it.
    /// </summary>
    private ZenmeTec.SCGetKeyActiveMsg m_ActiveKeyDataMsg = null;

    /// <summary>
    /// Count sent by OnExchangeClick; the add and reduce buttons keep it within 1..9999.
    /// </summary>
    private int m_nExchangeCount = 1;
    public int ExchangeCount 
    { 
        get { return m_nExchangeCount; } 
        set { m_nExchangeCount = value; }
    }

    /// <summary>
    /// Set only by OnClickActiveDetail after a bounds check; a new list does not reset it unless
    /// the panel is cached, so KeyData re-checks bounds.
    /// </summary>
    private int m_nSelIndex = 0;
    /// <summary>
    /// Null when there is no list or the saved index falls outside the current list.
    /// </summary>
    public ZenmeTec.ActiveKeyData KeyData
    {
        get 
        {
            if (m_nSelIndex >= 0 && m_ActiveKeyDataMsg != null && m_ActiveKeyDataMsg.ActiveKeyList != null
                && m_ActiveKeyDataMsg.ActiveKeyList.Count > m_nSelIndex)
            {
                return m_ActiveKeyDataMsg.ActiveKeyList[m_nSelIndex];
            }

            return null;
        }
    }

    //单子
    private static ActivityKeyMgr s_Instance = null;
    //单子
    public static ActivityKeyMgr Instance
    {
        get
        {     
            if (null == s_Instance)
            {
                s_Instance = new ActivityKeyMgr();
                s_Instance.Init();
            }

            return s_Instance;            
        }
    }

    public void Init()
    {

    }

    public void UiLoadFinish()
    {
        m_ActivityKeyUI = GlobalScriptInstanceMgr.Instance._DynamicUI.ActivityKeyUI;
    }

    /// <summary>
    /// Needs a selected entry. It rejects counts above NumberMax minus NumberRemain with a tip.
    /// Example: NumberMax 10 and NumberRemain 4 allow up to 6.
    /// </summary>
    public void Send_ExchangeActivityKeyMsg(int nCount)
    {
        ZenmeTec.ActiveKeyData data = KeyData;
        if (null == data)
        {
            return;
        }

        if (nCount > data.NumberMax - data.NumberRemain)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ACTIVE_KEY_OVER_NUMBER);
            return;
        }

        ZenmeTec.CSExchangeActivityKeyMsg msg = new ZenmeTec.CSExchangeActivityKeyMsg();
        msg.Id = data.ActiviyId;
        msg.Count = nCount;

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void Send_GetKeyActiveMsg()
    {
        ZenmeTec.CSGetKeyActiveMsg msg = new ZenmeTec.CSGetKeyActiveMsg();

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// Replies that are null or have no list are dropped and keep the previous data. An empty list
    /// clears the detail view, and otherwise entry 0 is selected and shown.
    /// </summary>
    public void Recv_GetKeyActiveMsg(ZenmeTec.SCGetKeyActiveMsg msg)
    {
        if (null == msg || null == msg.ActiveKeyList)
        {
            return;
        }

        m_ActiveKeyDataMsg = msg;
        if (m_ActivityKeyUI != null)
        {
            m_ActivityKeyUI.RefreshLeftBtns(m_ActiveKeyDataMsg.ActiveKeyList);

            if (m_ActiveKeyDataMsg.ActiveKeyList.Count == 0)
            {
                m_ActivityKeyUI.RefreshActiveKeyData(null);
            }
            else
            {
                OnClickActiveDetail(0);
            }
        }
    }

    /// <summary>
    /// Out-of-range indexes are ignored, keeping the previous selection and highlight.
    /// </summary>
    public void OnClickActiveDetail(int nIndex)
    {
        if (nIndex >= 0 && m_ActiveKeyDataMsg != null && m_ActiveKeyDataMsg.ActiveKeyList != null
                && m_ActiveKeyDataMsg.ActiveKeyList.Count > nIndex)
        {
            m_nSelIndex = nIndex;
            m_ActivityKeyUI.HighLightBtn(nIndex);
            m_ActivityKeyUI.RefreshActiveKeyData(m_ActiveKeyDataMsg.ActiveKeyList[nIndex]);
        }
    }

    public void OnExchangeClick()
    {
        Send_ExchangeActivityKeyMsg(m_nExchangeCount);
    }

    /// <summary>
    /// Stops at 9999, and the UI is refreshed only when the count changes.
    /// </summary>
    public void OnAddExchangeCount()
    {
        if (m_nExchangeCount < 9999)
        {
            m_nExchangeCount++;
            if (m_ActivityKeyUI != null)
            {
                m_ActivityKeyUI.RefreshExchangeCount();
            }
        }
    }

    /// <summary>
    /// Stops at 1, so the count sent never drops below 1 through these buttons.
    /// </summary>
    public void OnReduceExchangeCount()
    {
        if (m_nExchangeCount > 1)
        {
            m_nExchangeCount--;
            if (m_ActivityKeyUI != null)
            {
                m_ActivityKeyUI.RefreshExchangeCount();
            }
        }
    }

    public void OnEditExchangeCountEvent()
    {
        if (m_ActivityKeyUI != null)
        {
            m_ActivityKeyUI.OnEditExchangeCountEvent();
        }
    }
}
