/*
 * 跟UI框架下的公共界面进行交互的数据类
 * */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Eagerly created singleton holding settings for the shared public UI. The chat and system-info
/// setters store their flag and forward it to that UI only while it exists and is active.
/// </summary>
public class PublicUIMgr
{
    public delegate void Return();
    public delegate void Help();

    private Return m_FunReturn = null;
    private Help m_FunHelp = null;
    //帮助ID的压栈 = 为了处理2D3D切换时的帮助识别
    private Stack m_HelpIdStack = new Stack();

    #region 属性
    private static readonly PublicUIMgr s_Instance = new PublicUIMgr();
    public static PublicUIMgr Instance
    {
        get
        {
            return s_Instance;
        }
    }


    /// <summary>
    /// Returns the live stack itself, so callers can change it directly as well as through the
    /// methods below.
    /// </summary>
    public Stack helpIdStack
    { get { return m_HelpIdStack; } }

    public Return FunReturn
    {
        get { return m_FunReturn; }
        set { m_FunReturn = value; }
    }
    #endregion

    #region 帮助相关
    /// <summary>
    /// The non-generic Stack boxes each ID, and PeekHelpIdStack unboxes it back to int. Callers
    /// must pair pushes with pops, because the help button shows whatever ID is on top.
    /// </summary>
    public void PushHelpIdStack(int iId)
    {
        m_HelpIdStack.Push(iId);
    }
   
    /// <summary>
    /// Pop and Peek throw InvalidOperationException on an empty stack, so check GetHelpIdStackCount
    /// first, as the help button does.
    /// </summary>
    public void PopHelpIdStack()
    {
        m_HelpIdStack.Pop();
    }
    public int PeekHelpIdStack()
    {
        int id = (int)m_HelpIdStack.Peek();
        return id;
    }

    public int GetHelpIdStackCount()
    {
        return m_HelpIdStack.Count;
    }
    
    #endregion

    /// <summary>
    /// Replaces the return callback. Passing null makes the return button fall back to tearing down
    /// all UI and entering the main scene.
    /// </summary>
    public void SetPublicUIParam(Return r, Help h, bool bShowWidget)
    {
        FunReturn = r;
    }

    #region Chat
    private bool m_bShowCharWidget;
    public bool ShowChatWidget
    {
        get { return m_bShowCharWidget; }
        
        // The flag is always stored, so the getter reflects the last request. The public UI is
        // told only when it exists and is active, and no call is made while it is hidden.
        set 
        {
            m_bShowCharWidget = value;
            GUIPublic _PublicUI = GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI;
            if (_PublicUI != null && _PublicUI.IsActive() == true)
            {
                _PublicUI.ShowChatWidget(m_bShowCharWidget);
            }
        
        }
    }


    private bool m_bShowMiniChat;
    public bool ShowMiniChat
    {
        get { return m_bShowMiniChat; }

        // Unlike the other flags, this one is broadcast as an event with the boolean as payload,
        // whether or not any UI is open.
        set
        {
            m_bShowMiniChat = value;

			EventMgr.Instance.FireEvent(EEventType.Chat_ShowMiniChat, m_bShowMiniChat);
        }
    }

    private bool m_bShowChatMsg;
    public bool ShowChatMsg
    {
        get { return m_bShowChatMsg; }

        set
        {
            m_bShowChatMsg = value;
            GUIPublic _PublicUI = GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI;
            if (_PublicUI != null && _PublicUI.IsActive() == true)
            {
                _PublicUI.ShowChatMsg(m_bShowChatMsg);
            }
        }
    }


    /// <summary>
    /// Position setters and resets take effect at once on an active public UI and are dropped
    /// otherwise. Nothing is kept for later.
    /// </summary>
    public void SetSysInfoPos(Vector3 pos)
    {
        GUIPublic _PublicUI = GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI;
        if (_PublicUI != null && _PublicUI.IsActive() == true)
        {
            _PublicUI.SetSysPos(pos);
        }
    }

    public void SetChatHornPos(Vector3 pos)
    {
        GUIPublic _PublicUI = GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI;
        if (_PublicUI != null && _PublicUI.IsActive() == true)
        {
            _PublicUI.HornCtrlPos = pos;
        }
    }

    public void ResetSysInfoPos()
    {
        GUIPublic _PublicUI = GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI;
        if (_PublicUI != null && _PublicUI.IsActive() == true)
        {
            _PublicUI.ResetSysPos();
        }
    }

    public void ResetChatHornPos()
    {
        GUIPublic _PublicUI = GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI;
        if (_PublicUI != null && _PublicUI.IsActive() == true)
        {
            _PublicUI.ResetHornCtrlPos();
        }
    }
    #endregion

    #region SysInfo
    private bool m_bShowSysInfo;
    public bool ShowSysInfo
    {
        get { return m_bShowSysInfo; }

        set
        {
            m_bShowSysInfo = value;
            GUIPublic _PublicUI = GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI;
            if (_PublicUI != null && _PublicUI.IsActive() == true)
            {
                _PublicUI.ShowSysInfo(m_bShowSysInfo);
            }
        }
    }
    #endregion

    #region Backgrpund

    private bool m_bShowBackground;

    #endregion
}
