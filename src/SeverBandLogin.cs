/*
 * Lazily created singleton that holds the server's character list, the selected character ID and
 * the bind credentials. Rev_setCharList stores the list, selects the first character and opens the
 * selection screen. sendBandMsg pulls credentials from the bind dialog and sends them with the
 * selected ID, Binded handles the reply, and LoginGame sends the selected ID to enter the game.
 * GUISeverBand reads the list and selection from here.
 */
using UnityEngine;
using ZenmeTec;

public class SeverBandLogin
{
    private static SeverBandLogin s_Instance = null;

    private long m_CurSelectCharId = 0;

	private string m_BindAccount;
	private string m_BindPassWord;
	
	
    public  string BindAccount
    {
        get { return m_BindAccount; }
        set { m_BindAccount = value; }
    }

    public string BindPassWord
    {
        get { return m_BindPassWord; }
        set { m_BindPassWord = value; }
    }

	public long CurSelectCharId
	{
		get { return m_CurSelectCharId; }
		set { m_CurSelectCharId = value; }
	}

    public static SeverBandLogin Instance
    {
        get
        {
            if (s_Instance == null)
            {
                // Init runs once, right after the first construction.
                s_Instance = new SeverBandLogin();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    #region Public

    //初始化
    private void Init()
    {
		
		
	}

	// 选择角色
    public ZenmeTec.SCUserCharListMsg m_SCUserCharListMsgList = null;
	public void Rev_setCharList(ZenmeTec.SCUserCharListMsg msgLst)
    {
		m_SCUserCharListMsgList = msgLst;
        // An empty or missing list leaves the previous selection unchanged, but the screen is
        // still opened.
        if (m_SCUserCharListMsgList != null && m_SCUserCharListMsgList.CharList != null && m_SCUserCharListMsgList.CharList.Count > 0)
        {
            m_CurSelectCharId = m_SCUserCharListMsgList.CharList[0].CharId;
        }
		OpenUI ();
	}

	/// <summary>
    /// 发送绑定包
	/// </summary>
	public void sendBandMsg()
    {
		// Nothing is sent unless the bind dialog is open. Its getters copy the label text into
		// BindAccount and BindPassWord, so they must run before the message is filled.
		if(null == GlobalScriptInstanceMgr.Instance._DynamicUI.BandUI)
			return;

		GlobalScriptInstanceMgr.Instance._DynamicUI.BandUI.getAccount();
		GlobalScriptInstanceMgr.Instance._DynamicUI.BandUI.getPassWord();

		ZenmeTec.CSBindUserNameMsg sendMsg = new ZenmeTec.CSBindUserNameMsg();
		sendMsg.UserName = BindAccount;
		sendMsg.Pswd = BindPassWord;
		sendMsg.BindCharId = CurSelectCharId;
		GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(sendMsg);
	}
	
	/// <summary>
	/// 选择最近登陆后者其他角色
	/// </summary>
    public void SelectItem()
    {
        // Refreshes the highlight, detail and buttons only while the selection screen exists.
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.SeverBandUI)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.SeverBandUI.setSelect(SeverBandLogin.Instance.CurSelectCharId);
        }
	}

	/// <summary>
	/// 打开UI
	/// </summary>
	private void OpenUI()
    {
		// All UI is removed before the stage change. SELECTED_SEX 0 selects the Girl stage, and
		// any other value selects the Boy stage.
		GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI (true);
        EMainStageIndex eMain = MusicDemoMain.SELECTED_SEX==0 ? EMainStageIndex.Girl : EMainStageIndex.Boy;
        StageMgr.Instance.EnterStage(GlobalScriptInstanceMgr.Instance._DataLoader.GetDefaultMainStage(), GlobalScriptInstanceMgr.Instance._DataLoader.GetDefaultMainStageLightMap(),
            new ParamData(new LoadStageParam(EStageType.Main, (int)eMain)));

        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.SeverBandUI, GUIBase.EUIShowType.Main);
	}

	/// <summary>
	/// 关闭UI
	/// </summary>
	public void CloseUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.SeverBandUI);
	}

    #endregion

    #region Message

    /// <summary>
    /// 通过ID查找角色
    /// </summary>
    /// <param name="charID"></param>
    /// <returns></returns>
    public ZenmeTec.BusinessCardInfo getInfoByCharId(long charID)
    {
        // Linear search that returns the first character with a matching ID, or null when there is
        // no list or no match.
        if (m_SCUserCharListMsgList == null)
        {
            return null;
        }

        if (m_SCUserCharListMsgList.CharList == null)
        {
            return null;
        }

        for (int i = 0; i < m_SCUserCharListMsgList.CharList.Count; i++)
        {
            if (m_SCUserCharListMsgList.CharList[i].CharId == charID)
            {
                return m_SCUserCharListMsgList.CharList[i];
            }
        }
        return null;
    }


    /// <summary>
    /// 通过ID移除角色
    /// </summary>
    /// <param name="charId"></param>
    public void RemoveItemByCharId(long charId)
    {
        if (m_SCUserCharListMsgList == null)
        {
            return;
        }
        if (m_SCUserCharListMsgList.CharList == null)
        {
            return;
        }
        // Removes only the first match and stops, so a duplicate ID stays in the list.
        for (int i = 0; i < m_SCUserCharListMsgList.CharList.Count; i++)
        {
            if (charId == m_SCUserCharListMsgList.CharList[i].CharId)
            {
                m_SCUserCharListMsgList.CharList.RemoveAt(i);
                return;
            }
        }
    }

    //绑定回调
    public void Binded(SCBindUserNameResMsg MsgData)
    {
        if (MsgData == null)
        {
            return;
        }
        // The bind dialog is closed whatever the result.
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.BANDUI);
        // Result 0 shows a tip box; any other result removes the character, rebuilds the grid and
        // selects the first remaining one. If the selection screen is gone, it returns before
        // reselecting, and the removed ID stays selected.
        if (MsgData.Result == 0)
        {
            ShowBindedMsg();
        }
        else
        {
            // 绑定失败，即该角色已被绑定，刷新角色列表
            RemoveItemByCharId(MsgData.BindCharId);
            if (GlobalScriptInstanceMgr.Instance._DynamicUI.SeverBandUI == null)
            {
                return;
            }
            GlobalScriptInstanceMgr.Instance._DynamicUI.SeverBandUI.updateGrid();

            if (m_SCUserCharListMsgList != null && m_SCUserCharListMsgList.CharList != null && m_SCUserCharListMsgList.CharList.Count > 0)
            {
                m_CurSelectCharId = m_SCUserCharListMsgList.CharList[0].CharId;
            }

            GlobalScriptInstanceMgr.Instance._DynamicUI.SeverBandUI.setSelect(m_CurSelectCharId);
        }
    }

    //绑定失败
    public void ShowBindedMsg()
    {
        // Shows the BIND_FAILED tip with 2.0 as its duration argument.
        MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.BIND_FAILED, 2.0f);
    }

    //登陆游戏
    public void LoginGame()
    {
        // Sends whichever ID is currently selected, including 0 if no list ever set one.
        ZenmeTec.CSSelectCharMsg msg = new ZenmeTec.CSSelectCharMsg();
        msg.SelectCharId = CurSelectCharId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
    #endregion

	public void findNextItemByCharId(long charID)
    {
		if (m_SCUserCharListMsgList == null)
		{
			return;
		}
        
		if (m_SCUserCharListMsgList.CharList == null)
		{
			return;
		}
        
	}


}
