/*
 * Holds client-side activity menu state in one shared instance. At construction it sorts the
 * configured, switched-on activity records by title. It then opens, switches and tears down the
 * menu and its per-activity child panels, keeping ShowActiveTitle in step with what is on screen.
 * A rotating queue of minimized icons feeds the badges on the main screen and the menu, and a set
 * of activity types with pending rewards drives gift effects. Outgoing requests map client titles
 * to a server type and subtype, and replies arrive through the Recv_ methods.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ZenmeTec;

class ActiveMgr
{
    /// <summary>
    /// One entry in the minimized icon queue: the menu title to open when clicked, the activity ID
    /// that identifies the entry for update and removal, and the text shown beside the icon.
    /// </summary>
    public class ActiveIconInfo
    {
        public ActiveIconInfo(ActiveTitle eTitle, EActiveID eActiveID, string info)
        {
            m_eActiveID = eActiveID;
            m_eTitle = eTitle;
            m_strInfo = info;
        }

        public ActiveTitle m_eTitle;
        public string m_strInfo;
        public EActiveID m_eActiveID;
    }

    /// <summary>
    /// Built during type initialization, so the constructor's data load and scene lookup run then,
    /// and every caller shares this one object.
    /// </summary>
    private static readonly ActiveMgr s_Instance = new ActiveMgr();
    public static ActiveMgr Instance
    {
        get
        {
            return s_Instance;
        }
    }

    // 为新开启的活动提示
    public ActiveTitle CreateTitle
    {
        // Set only by OpenActiveMenuUI when it has to build the menu from scratch, and
        // EActiveTitle_Max until then.
        get { return m_eCreateTitle; }
    }

    // 当前显示的活动标题
    public ActiveTitle ShowActiveTitle
    {
        // EActiveTitle_Max means no menu page is shown. OpenActiveMenuUI compares against this to
        // skip redundant switches, and SwitchActiveUI uses it to know which child panels to
        // destroy.
        get { return m_eShowActiveTitle;} 
        set {m_eShowActiveTitle = value;}

    }

    public bool ShowActiveMsg
    {
        // Raised by Recv_NewAwardNotification, and in this class only this setter lowers it again.
        get { return m_bShowActiveMsg; }
        set { m_bShowActiveMsg = value; }
    }

    /// <summary>
    /// Opens the menu at the title of the head of the icon queue, then moves that entry to the back
    /// so repeated clicks cycle through queued activities. For example, [A,B,C] opens A and becomes
    /// [B,C,A], while a single entry stays where it is. The badge is refreshed afterwards so it
    /// shows the new head.
    /// </summary>
    public void ClickActiveIcon() 
    { 
        if (m_lstIconInfo == null || m_lstIconInfo.Count <= 0) 
            return ; 
        ActiveIconInfo info = m_lstIconInfo[0];

        if (info == null)
            return;

        this.OpenActiveMenuUI(info.m_eTitle);
        if(m_lstIconInfo.Count > 1)
        {
            m_lstIconInfo.RemoveAt(0);
            m_lstIconInfo.Add(info); 
        }
        
        UpdateActiveStateIcon();
    }

    /// <summary>
    /// Sends the head entry's text and the queue length to each of the main screen and the activity
    /// menu that is currently visible. An empty queue or a null head sends false, 0 and an empty
    /// string, and panels not showing receive nothing here.
    /// </summary>
    public void UpdateActiveStateIcon()
    {
        bool bShow = false;
        int nCount = 0;
        string strInfo = string.Empty;
        if (m_lstIconInfo != null && m_lstIconInfo.Count > 0 && m_lstIconInfo[0] != null )
        {
            bShow = true;
            ActiveIconInfo info = m_lstIconInfo[0];
            nCount = m_lstIconInfo.Count;
            strInfo = m_lstIconInfo[0].m_strInfo;
        }
        

        if (GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI.IsShow())
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI.UpdateActiveIcon(bShow, nCount, strInfo);
        }

        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveMenuMainUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveMenuMainUI.IsShow())
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveMenuMainUI.UpdateActiveIcon(bShow, nCount, strInfo);
        }
    }
    /// <summary>
    /// Removes only the first entry with this ID, and returning right after RemoveAt keeps the loop
    /// from running over shifted indices. SetShowActiveIcon updates an existing entry instead of
    /// adding a second one, so it never creates duplicates.
    /// </summary>
    private void RemoveActiveIcon(EActiveID eActiveID)
    {
        if (m_lstIconInfo == null)
            return;

        for (int i = 0; i < m_lstIconInfo.Count; ++i )
        {
            if(m_lstIconInfo[i] == null)
                continue;

            if(m_lstIconInfo[i].m_eActiveID ==  eActiveID)
            {
                m_lstIconInfo.RemoveAt(i);
                return;
            }
        }
    }
    /// <summary>
    /// Hiding removes the entry. Showing updates the text of an existing entry in place, keeping
    /// its queue position, or appends a new entry only when the server switch for that title is on.
    /// With the switch off and no existing entry, nothing is queued, but the badge is still
    /// refreshed.
    /// </summary>
    public void SetShowActiveIcon(ActiveTitle eTitle ,EActiveID eActiveID, bool bShow, string strInfo)
    {
        if (m_lstIconInfo == null)
            return;

        if (bShow == false)
        {
            RemoveActiveIcon(eActiveID);
            UpdateActiveStateIcon();
            return;
        }

        bool bFind = false;
        for (int i = 0; i < m_lstIconInfo.Count; ++i)
        {
            if (m_lstIconInfo[i] == null)
                continue;

            if (m_lstIconInfo[i].m_eActiveID == eActiveID)
            {
                bFind = true;
                m_lstIconInfo[i].m_strInfo = strInfo;
                break;
            }
        }

        if(!bFind)
        {
            if(ServerInfoMgr.Instance.GetActiveSwitch(eTitle))
            {
                m_lstIconInfo.Add(new ActiveIconInfo(eTitle, eActiveID, strInfo));
            }
           
        }

        UpdateActiveStateIcon();
    }

    //-------------活动面板--------------
    private ActiveMgr()
    {
        // Private so the static field is the only instance. The network component is looked up by
        // scene path once, so if that object is absent at this moment, the Send_ methods that use
        // m_ClientNetwork return without sending.
        InitNeedShowActive();

        GameObject obj = GameObject.Find("/CommonScript/ClientNetwork");
        if(null != obj)
        {
            m_ClientNetwork = obj.GetComponent<ClientNetwork>();
        }
    }

    /// <summary>
    /// Creates an empty list for every title first, so lookups see an empty bucket rather than null
    /// even when loading returns nothing. It then files each non-null, switched-on record whose
    /// title lies in [0, EActiveTitle_Max) under that title, keeping load order.
    /// </summary>
    void InitNeedShowActive()
    {
        for (int i = 0; i < (int)ActiveTitle.EActiveTitle_Max; ++i )
        {
            m_lstActive[i] =new List<BaseActive>(); 
        }

        List<BaseActive> lstBaseActive = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseActive();
        if(lstBaseActive == null)
            return;

        for (int i = 0; i < lstBaseActive.Count; ++i)
        {
            BaseActive baseActive = lstBaseActive[i];
            if (baseActive == null || baseActive.BSwitch == false)
                continue;

            if (baseActive.EActiveTitle < 0 || (int)baseActive.EActiveTitle >= (int)ActiveTitle.EActiveTitle_Max)
                continue;

            m_lstActive[(int)baseActive.EActiveTitle].Add(baseActive);
        }
    }

    public int GetActiveCount(ActiveTitle eTitle)
    {
        // Titles outside the range, including EActiveTitle_Max itself, report zero instead of
        // throwing.
        if ((int)eTitle < 0 || (int)eTitle >= (int)ActiveTitle.EActiveTitle_Max || m_lstActive == null)
            return 0;

        if (m_lstActive[(int)eTitle] == null)
            return 0;

        return m_lstActive[(int)eTitle].Count;
    }

    public BaseActive GetBaseActive(ActiveTitle eTitle, int nIndex)
    {
        if ((int)eTitle < 0 || (int)eTitle >= (int)ActiveTitle.EActiveTitle_Max || m_lstActive == null)
            return null;

        if (m_lstActive[(int)eTitle] == null)
            return null;

        // With three records under a title, index 3 or -1 yields null rather than an exception.
        if (nIndex < 0 || nIndex >= m_lstActive[(int)eTitle].Count)
            return null;

        return m_lstActive[(int)eTitle][nIndex];
    }

    //关闭活动
    public void CloseActive()
    {
        // Resetting the shown title first lets the next OpenActiveMenuUI with any real title build
        // the menu again instead of returning early.
        ShowActiveTitle = ActiveTitle.EActiveTitle_Max;
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
        GameMainUILogic.EnterGameMainScene();
    }

    //打开活动菜单
    /// <summary>
    /// 打开活动菜单UI，设置选中的菜单 
    /// 如果菜单已打开则直接设置菜单UI 
    /// </summary>
    /// <param name="eTitle"></param>
    public void OpenActiveMenuUI(ActiveTitle eTitle)
    {
        //如果要打开的菜单跟当前显示的菜单一直，则不切换UI
        if (ShowActiveTitle == eTitle)
            return;

        //如果当前打开了活动菜单UI，则直接切换界面
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveMenuMainUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveMenuMainUI.IsShow())
        {
            // The menu frame is already visible, so only the child panels and button state are
            // swapped.
            SwitchActiveUI(eTitle);
        }
        else//否则创建UI
        {
            // The title is remembered and the menu is built asynchronously. Its
            // CreateActiveMenuUIParam calls SwitchActiveUI once loading finishes, and only then
            // does ShowActiveTitle change.
            m_eCreateTitle = eTitle;
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUIEx(GUIDefines.UI_ASSET_ID.ActiveMenu, new ParamData(new CreateActiveMenuUIParam(eTitle)), GUIBase.EUIShowType.Main);
            PublicUIMgr.Instance.SetPublicUIParam(null, null, true);
        }

    }

    public bool ActiveBoardOpenSwitch
    {
        // Setting this records the state only; SetActiveBoardOpen also calls the main screen.
        get {return m_bActivityBoardPop;} 
        set {m_bActivityBoardPop = value;} 
    }

    public void OpenActiveBoard()
    {
        // Each call flips the stored state, so consecutive calls alternate between pop and back.
        SetActiveBoardOpen(!m_bActivityBoardPop);
    }

    public void SetActiveBoardOpen(bool bOpen)
    {
        // The flag is stored before the call, and GameMainUI must be non-null here because it is
        // used without a check.
        m_bActivityBoardPop = bOpen;

        if (bOpen)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI.PopActiveBoard();
        }
        else
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI.BackActiveBoard();
        }
    }
    //加载活动界面
    void LoadActiveUI(ActiveTitle eTitle)
    {
        // Clears the menu grid, then requests one child panel per record under the title, using
        // each record's NUiId as the UI asset ID. Each panel's CreateActiveUIParam later reaches
        // InitTitleActive. ActiveMenuMainUI must exist, since ClearGrid is called on it directly.
        if ((int)eTitle < 0 || (int)eTitle >= (int)ActiveTitle.EActiveTitle_Max || m_lstActive == null)
            return;

        if (m_lstActive[(int)eTitle] == null)
            return;

        //清空格子组件
        GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveMenuMainUI.ClearGrid();
        //加入活动界面
        for (int i = 0; i < m_lstActive[(int)eTitle].Count; ++i )
        {
            BaseActive active = m_lstActive[(int)eTitle][i];
            if (active == null)
                continue;

            GUIDefines.UI_ASSET_ID eUIId = (GUIDefines.UI_ASSET_ID)(active.NUiId);

            GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUIEx(eUIId, new ParamData(new CreateActiveUIParam(eTitle, eUIId)), GUIBase.EUIShowType.Child);
        } 
    }
    void DestoryActiveUI(ActiveTitle eTitle, bool bShowLoad)
    {
        // Undoes LoadActiveUI, destroying each record's panel through the same NUiId mapping. On
        // the first switch after the menu is created, ShowActiveTitle is EActiveTitle_Max, which
        // the range check rejects, so nothing is destroyed.
        if ((int)eTitle < 0 || (int)eTitle >= (int)ActiveTitle.EActiveTitle_Max || m_lstActive == null)
            return;

        if (m_lstActive[(int)eTitle] == null)
            return;

        for (int i = 0; i < m_lstActive[(int)eTitle].Count; ++i)
        {
            BaseActive active = m_lstActive[(int)eTitle][i];
            if (active == null)
                continue;

            GUIDefines.UI_ASSET_ID eUIId = (GUIDefines.UI_ASSET_ID)(active.NUiId);

            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(eUIId, bShowLoad);
        } 
    }

    //切换活动界面
    public void SwitchActiveUI(ActiveTitle eTitle)
    {
        // Order matters: the old title's panels are destroyed while ShowActiveTitle still names
        // them, then the new ones load, the menu button is set, and only then is the shown title
        // updated. Passing the title already shown destroys and recreates its panels.
        DestoryActiveUI(ShowActiveTitle, false);

        LoadActiveUI(eTitle);

        GUIActiveMenu pActiveMenu = GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveMenuMainUI;
        if (pActiveMenu != null && pActiveMenu.IsShow())
        {
            pActiveMenu.SetBtnMenu(eTitle);
        }

        ShowActiveTitle = eTitle;
    }

    //设置标题活动选中项
    public void InitTitleActive(CreateActiveUIParam Param)
    {
        // Forwarded only while the menu is visible, so a panel that finishes loading after the
        // menu has closed is not initialized.
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveMenuMainUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveMenuMainUI.IsShow())
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveMenuMainUI.InitTitleActive(Param);
        }
    }

    //获得活动信息
    public BaseActive GetActiveInfo(ActiveTitle eTitle, int nID)
    {
        // Linear search by NId inside one title's bucket, where the first match wins and null
        // means none. The title indexes the array without a range check, so it must lie in [0,
        // EActiveTitle_Max).
        if (m_lstActive == null)
            return null;

        List<BaseActive> lstActive = m_lstActive[(int)eTitle];

        if (lstActive == null)
            return null;

        for (int i = 0; i < lstActive.Count; ++i)
        {
            if (lstActive[i] == null)
                continue;

            if (lstActive[i].NId == nID)
            {
                return lstActive[i];
            }
        }

        return null;
    }

    /// <summary>
    /// 得到与服务器通信的类型
    /// </summary>
    /// <param name="title"></param>
    /// <returns></returns>
    public bool GetServerActiveTitleType(ActiveTitle title, out GMActivityType ret, out GMActivitySubType subRet)
    {
        // Both outputs are out parameters, so defaults are written first. Only the three cost
        // titles change the subtype, so every other title reports IB. For example,
        // EActiveTitle_CostCoupon gives CONSUME with COUPON, and titles not listed return false.
        ret = GMActivityType.DANCECOMPETION;
        subRet = GMActivitySubType.IB;
        if (title == ActiveTitle.EActiveTitle_DailyDance)
        {
            ret = GMActivityType.DANCECOMPETION;
        }
        else if (title == ActiveTitle.EActiveTitle_Recharge)
        {
            ret = GMActivityType.RECHARGE;
        }
        else if (title == ActiveTitle.EActiveTitle_SpecialTime)
        {
            ret = GMActivityType.SPECIALTIMELOGIN;
        }
        else if (title == ActiveTitle.EActiveTitle_Signin)
        {
            ret = GMActivityType.LOGINCONTINUE;
        }
        else if (title == ActiveTitle.EActiveTitle_SignInCount)
        {
            ret = GMActivityType.LOGINCOUNT;
        }
        else if (title == ActiveTitle.EActiveTitle_RechargeContinue)
        {
            ret = GMActivityType.CONTIREACHGE;
        }
        else if(title == ActiveTitle.EActiveTitle_RechargeFirst)
        {
            ret = GMActivityType.FIRSTRECHARGE;
        }
        else if (title == ActiveTitle.EActiveTitle_CostIB)
        {
            ret = GMActivityType.CONSUME;
            subRet = GMActivitySubType.IB;
        }
        else if (title == ActiveTitle.EActiveTitle_CostCoupon)
        {
            ret = GMActivityType.CONSUME;
            subRet = GMActivitySubType.COUPON;
        }
        else if (title == ActiveTitle.EActiveTitle_CostFreeIB)
        {
            ret = GMActivityType.CONSUME;
            subRet = GMActivitySubType.FREEIB;
        }
        else if (title == ActiveTitle.EActiveTitle_Exchange)
        {
            ret = GMActivityType.COLLECT_EXCHARNGE;
        }
        else
        {
            return false;
        }

        return true;
    }

    public bool GetClientActivityType(GMActivityType title, GMActivitySubType subType, out ActiveTitle ret)
    {
        // Reverses GetServerActiveTitleType. For CONSUME the subtype picks one of the three cost
        // titles, and an unmatched subtype leaves the starting value EActiveTitle_Signin while
        // still returning true.
        ret = ActiveTitle.EActiveTitle_Signin;
        if (title == GMActivityType.DANCECOMPETION)
        {
            ret = ActiveTitle.EActiveTitle_DailyDance;
        }
        else if (title == GMActivityType.RECHARGE)
        {
            ret = ActiveTitle.EActiveTitle_Recharge;
        }
        else if (title == GMActivityType.SPECIALTIMELOGIN)
        {
            ret = ActiveTitle.EActiveTitle_SpecialTime;
        }
        else if (title == GMActivityType.LOGINCONTINUE)
        {
            ret = ActiveTitle.EActiveTitle_Signin;
        }
        else if (title == GMActivityType.LOGINCOUNT)
        {
            ret = ActiveTitle.EActiveTitle_SignInCount;
        }
        else if (title == GMActivityType.CONTIREACHGE)
        {
            ret = ActiveTitle.EActiveTitle_RechargeContinue;
        }
        else if (title == GMActivityType.FIRSTRECHARGE)
        {
            ret = ActiveTitle.EActiveTitle_RechargeFirst;
        }
        else if (title == GMActivityType.CONSUME)
        {
            if (subType == GMActivitySubType.IB)
            {
                ret = ActiveTitle.EActiveTitle_CostIB;
            }
            else if (subType == GMActivitySubType.COUPON)
            {
                ret = ActiveTitle.EActiveTitle_CostCoupon;
            }
            else if (subType == GMActivitySubType.FREEIB)
            {
                ret = ActiveTitle.EActiveTitle_CostFreeIB;
            }
        }
        else if (title == GMActivityType.COLLECT_EXCHARNGE)
        {
            ret = ActiveTitle.EActiveTitle_Exchange;
        }
        else
        {
            return false;
        }

        return true;
    }
    /// <summary>
    /// 请求活动信息
    /// </summary>
    public void Send_QueryGMActivityInfo(ActiveTitle title)
    {
        // Nothing is sent when the network component was not found or the title has no server
        // type.
        if (null == m_ClientNetwork)
        {
            return;
        }

        CSQueryGMActivityInfoMsg msg = new CSQueryGMActivityInfoMsg();
        GMActivityType typeRet;
        GMActivitySubType subTypeRet;
        if(GetServerActiveTitleType(title, out typeRet, out subTypeRet))
        {
            msg.Type = typeRet;
            msg.SubType = subTypeRet;
            m_ClientNetwork.StartSendMsg(msg);
        }
        
    }

    /// <summary>
    /// 领取活动奖励
    /// </summary>
    public void Send_GMActivityPrize(short nActivityId)
    {
        // Uses the ClientNetwork found at construction, whereas Send_GetAwardMsg goes through the
        // global network.
        if (null == m_ClientNetwork)
        {
            return;
        }

        CSGetGMActivityPrizeMsg msg = new CSGetGMActivityPrizeMsg();
        msg.ActivityId = nActivityId;
        m_ClientNetwork.StartSendMsg(msg);
    }
    //粘贴活动码
    public void PasteActiveCode()
    {
        // Reads the clipboard by pasting into a throwaway TextEditor, then overwrites the
        // activation code field. The ReceiveActCodeUI panel must exist.
        string szCode = String.Empty;
        TextEditor textEditor = new TextEditor();
        textEditor.content = new GUIContent(String.Empty);
        textEditor.OnFocus();
        textEditor.Paste();
        szCode = textEditor.content.text;
        GlobalScriptInstanceMgr.Instance._DynamicUI.ReceiveActCodeUI.CodeText = szCode;
    }

    //尝试使用激活码
    public void UseActiveCodeClick()
    {
        // Sends whatever the field holds; an empty string is not checked here and is sent as it
        // is.
        string szCode = GlobalScriptInstanceMgr.Instance._DynamicUI.ReceiveActCodeUI.CodeText;
        Send_UseActiveCode(szCode);
    }

    /// <summary>
    /// 发送使用的激活码
    /// </summary>
    public void Send_UseActiveCode(string szCode)
    {
        if (null == m_ClientNetwork)
        {
            return;
        }

        CSUseActiveCodeMsg msg = new CSUseActiveCodeMsg();
        msg.Code = szCode;
        m_ClientNetwork.StartSendMsg(msg);
    }

    /// <summary>
    /// 尝试使用激活码的结果
    /// </summary>
    public void Recv_UseActiveCode(SCActiveUseCodeResultMsg msg)
    {
        // On success a two-second tip is shown and the activity UI closes back to the main scene.
        // On failure only the tip appears and the panel stays open.
        if(msg.Result)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ACTIVECODE_SUCCESS, 2.0f);
            CloseActive();
        }
        else
        {
             MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.ACTIVECODE_FAILED, 2.0f);
        }
    }

    /// <summary>
    /// 活动信息
    /// </summary>
    public void Recv_NewAwardNotification(SCNewAwardNotificationMsg msg)
    {
        // The message body is not read; any notification just raises the flag.
        m_bShowActiveMsg = true;
    }
    /// <summary>
    /// 更新活动开关
    /// </summary>
    public void UpdateActiveSwitch()
    {
        // Only a visible menu is told to refresh its switch state.
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveMenuMainUI != null && GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveMenuMainUI.IsShow())
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.ActiveMenuMainUI.UpdateActiveSwitch();
        }
    }

    public static void GetIconAssetName(byte eCurrencyType, out string szIconAssetName, out string szTip)
    {
        // Maps a currency byte to its icon asset and tip text: 0 is IB, 1 is coupon and 2 is free
        // IB. Any other byte leaves the icon empty and looks up text for MESSAGE_ID.NONE, and both
        // outputs stay empty when the icon config is missing.
        szIconAssetName = string.Empty;
        szTip = string.Empty;
        if (GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().IconCfg == null)
            return;

        MESSAGE_ID id = MESSAGE_ID.NONE;
        IconCfg Icon = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().IconCfg;
        switch (eCurrencyType)
        {
            case 1:
                szIconAssetName = Icon.CheckIcon;
                id = MESSAGE_ID.COURSE_COUPON;
                break;
            case 0:
                szIconAssetName = Icon.IBIcon;
                id = MESSAGE_ID.COURSE_IB;
                break;
            case 2:
                szIconAssetName = Icon.FreeIBIcon;
                id = MESSAGE_ID.COURSE_FREEIB;
                break;
        }

        szTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(id);
    }

    /// <summary>
    /// 活动派奖信息通知
    /// </summary>
    /// <param name="msg"></param>
    public void Recv_ActivityUpdateMsg(SCActivityUpdateMsg msg)
    {
        // Merges the listed types into the pending set without duplicates, so repeated notices for
        // one type keep a single entry. It then refreshes gift effects on whichever screens are
        // visible.
        if(msg == null || msg.TypeList == null)
        {
            return;
        }

        if(m_ActivityUpdateList == null)
        {
            m_ActivityUpdateList = msg.TypeList;
        }
        else
        {
            foreach(GMActivityType t in msg.TypeList)
            {
                if(!m_ActivityUpdateList.Contains(t))
                {
                    m_ActivityUpdateList.Add(t);
                }
            }
        }

        DynamicUI dynamicUI = GlobalScriptInstanceMgr.Instance._DynamicUI;
        if (dynamicUI != null && dynamicUI.GameMainUI != null && dynamicUI.GameMainUI.IsShow())
        {
            dynamicUI.GameMainUI.RefreshGiftEffect();
        }

        if (dynamicUI != null && dynamicUI.ActiveMenuMainUI != null && dynamicUI.ActiveMenuMainUI.IsShow())
        {
            dynamicUI.ActiveMenuMainUI.RefreshGiftEffect();
        }

        if (dynamicUI != null && dynamicUI.ActiveMenuMainUI != null && dynamicUI.ActiveMenuMainUI.IsShow())
        {
            dynamicUI.ActiveMenuMainUI.RefreshGiftEffect();
        }
    }

    public void Recv_VipPrizeUpdateMsg(SCVipPrizeUpdateMsg msg)
    {
        // Unlike the activity set, this list is replaced outright. A null message or list clears
        // it and skips the refresh, and GetVipPrizeUpdate then falls through to the liveness
        // check.
        if(msg == null || msg.LevelPrizeList == null)
        {
            m_VipPrizeUpdateList = null;
            return;
        }
        m_VipPrizeUpdateList = msg.LevelPrizeList;
        DynamicUI dynamicUI = GlobalScriptInstanceMgr.Instance._DynamicUI;
        if (dynamicUI != null && dynamicUI.GameMainUI != null && dynamicUI.GameMainUI.IsShow())
        {
            dynamicUI.GameMainUI.RefreshGiftEffect();
        }
    }

    public bool GetActivityUpdate(GMActivityType type)
    {
        // A type stays pending until RemoveActivityUpdate takes it out; reading it here does not
        // clear it.
        if(m_ActivityUpdateList != null && m_ActivityUpdateList.Contains(type))
        {
            return true;
        }

        return false;
    }

    public bool GetRechargeActivityUpdate()
    {
        // Any of these four types pending lights the recharge badge. The set stores types only, so
        // CONSUME covers all three cost subtypes.
        if(GetActivityUpdate(GMActivityType.RECHARGE))
        {
            return true;
        }
        if (GetActivityUpdate(GMActivityType.CONSUME))
        {
            return true;
        }
        if (GetActivityUpdate(GMActivityType.CONTIREACHGE))
        {
            return true;
        }
        if (GetActivityUpdate(GMActivityType.FIRSTRECHARGE))
        {
            return true;
        }
        return false;
    }

    public bool GetSigninActivityUpdate()
    {
        // Either sign-in type pending is enough.
        if(GetActivityUpdate(GMActivityType.LOGINCONTINUE))
        {
            return true;
        }

        if(GetActivityUpdate(GMActivityType.LOGINCOUNT))
        {
            return true;
        }

        return false;
    }

    public void RemoveActivityUpdate(GMActivityType type)
    {
        if (m_ActivityUpdateList != null && m_ActivityUpdateList.Contains(type))
        {
            m_ActivityUpdateList.Remove(type);
        }
    }

    public void AddActivityUpdate(GMActivityType type)
    {
        // Does nothing when the list is null, so it never creates the set.
        if(m_ActivityUpdateList != null && !m_ActivityUpdateList.Contains(type))
        {
            m_ActivityUpdateList.Add(type);
        }
    }

    public bool GetVipPrizeUpdate()
    {
        // A non-empty VIP list answers true without touching the liveness system.
        if (m_VipPrizeUpdateList != null && m_VipPrizeUpdateList.Count != 0 )
            return true;

        return GetLivenessAwardUpdate();
    }

    public bool GetLivenessAwardUpdate()
    {
        // Runs InitLivenessTickTask on every query before reading the flag.
        VMIPMgr.Instance.InitLivenessTickTask();
        return VMIPMgr.Instance.GetLivenessAwardFlag();
    }


    public void Send_GetSignInfoMsg(ActiveTitle eTitle)
    {
        // Only these eight titles send a query. DailyDance, SpecialTime and Exchange have server
        // types but are filtered out here.
        if ( eTitle == ActiveTitle.EActiveTitle_Signin 
            || eTitle == ActiveTitle.EActiveTitle_SignInCount 
            || eTitle == ActiveTitle.EActiveTitle_Recharge 
            || eTitle == ActiveTitle.EActiveTitle_RechargeContinue
            || eTitle == ActiveTitle.EActiveTitle_CostIB
            || eTitle == ActiveTitle.EActiveTitle_RechargeFirst
            || eTitle == ActiveTitle.EActiveTitle_CostFreeIB
            || eTitle == ActiveTitle.EActiveTitle_CostCoupon)
        {
            ActiveMgr.Instance.Send_QueryGMActivityInfo(eTitle);       
        }
    }

    public void Send_GetAwardMsg(GMActivityType type, GMActivitySubType subtype, byte nIndex)
    {
        // Claims the prize at one index within a type and subtype through the global network, so
        // it does not depend on the scene lookup done in the constructor.
        CSGetActivityPrizeMsg msg = new CSGetActivityPrizeMsg();
        msg.Type = type;
        msg.SubType = subtype;
        msg.Index = nIndex;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }


    //最后要显示的活动标题
    ActiveTitle m_eShowActiveTitle = ActiveTitle.EActiveTitle_Max;

    //要创建的活动菜单
    ActiveTitle m_eCreateTitle = ActiveTitle.EActiveTitle_Max; 

    //需要显示的活动列表
    List<BaseActive>[] m_lstActive = new List<BaseActive>[(int)ActiveTitle.EActiveTitle_Max];

    /// <summary>
    /// Null when the ClientNetwork object was missing at construction.
    /// </summary>
    ClientNetwork m_ClientNetwork;

    //最小化显示图标队列
    List<ActiveIconInfo> m_lstIconInfo = new List<ActiveIconInfo>();

    //是否展示活动推送
    bool m_bShowActiveMsg = false;

    //活动弹板推送
    public GameObject SelectPage;
    /// <summary>
    /// Read by OpenActiveBoard to decide which way to toggle.
    /// </summary>
    bool m_bActivityBoardPop = false;

    /// <summary>
    /// Activity types with rewards waiting; starts empty rather than null.
    /// </summary>
    List<GMActivityType> m_ActivityUpdateList = new List<GMActivityType>();

    /// <summary>
    /// Bytes from the last VIP prize message; null until one arrives or after a null one.
    /// </summary>
    List<byte> m_VipPrizeUpdateList = null;
}
