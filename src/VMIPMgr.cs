/*
 * Singleton manager for the VIP screen. It opens the screen, switches its top-level pages and
 * child pages, builds the liveness task list, and runs the reward-pool query and claim requests
 * and their server replies. It also tracks decal choices. eLvl1Type/eLvl2Type hold the page
 * currently shown, so ClearPageInfo knows what to hide before CreatePageInfo shows the next one.
 * OpenAwardBag stores the selected level or liveness id before sending a query, and the Recv_
 * handlers drop replies whose id differs; CloseAwardBag resets both to 0. Timed liveness tasks are
 * tracked in m_dicLivenessTimeTask, filled by InitLivenessTickTask and polled by
 * UpdateLivenessAwardTask.
 */
using UnityEngine;
using System.Collections.Generic;
using GUIDefines;
using ZenmeTec;

//////////////////////////////////////////////////////////////////////////

//管理器对象
public class VMIPMgr
{
    /// <summary>
    /// Per-counter record for timed liveness tasks, keyed by CountID. iTime is extra seconds added
    /// to the daily counter and login time when progress is computed. bRefresh marks that
    /// UpdateLivenessAwardTask has already fired its refresh event for this entry, so it is skipped
    /// afterwards.
    /// </summary>
    public class VipLivenessTaskTickInfo
    {
        public int iTime = 0;
        public bool bRefresh = false;
    }

    /// <summary>
    /// Created once when the class is first used; every caller shares this instance and all the
    /// state below.
    /// </summary>
    static readonly VMIPMgr g_Instance = new VMIPMgr();
    public static VMIPMgr Instance
    {
        get
        {
            return g_Instance;
        }
    }

    /// <summary>
    /// Offline play only shows a tip and leaves all state untouched. The requested page is recorded
    /// before the UI is built, so the next SwitchPage hides it. eType2 defaults to MAX, which
    /// CreatePageInfo treats like the first child page of VIPLIVENESS and SETTINGS. All dynamic UI
    /// is destroyed first, then the VMIP UI is created as the main view. Decal selections are
    /// reloaded last.
    /// </summary>
    public void OpenVMIPUI(EVMIP_PAGE_TYPE eType, EVMIP_CHILDPAGE_TYPE eType2 = EVMIP_CHILDPAGE_TYPE.MAX)
    {
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_CANTOPEN_VIPCLUBUI, 2.0f);
            return;
        }

        //进入VIP主界面
        eLvl1Type = eType;
        eLvl2Type = eType2;
        //--清理所有界面
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.VMIP, GUIBase.EUIShowType.Main);
        //初始化资源数据
        InitVipResData();
    }

    //切换界面
    public void SwitchPage(EVMIP_PAGE_TYPE eType, EVMIP_CHILDPAGE_TYPE eChildType)
    {
        // Clearing must come first. When the new page equals the current one, clearing then
        // showing leaves it visible; the reverse order would hide the page just shown.
        // ClearPageInfo also records the new page as current.
        if (null == GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI || !GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.IsCreate())
            return;
        //隐藏原先页面
        ClearPageInfo(eType, eChildType);
        //显示新的界面
        CreatePageInfo(eType, eChildType);
        //刷新二级标签
        GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.SwitchButtonGroup(eType, eChildType);
    }

    //创建页面
    public void CreatePageInfo(EVMIP_PAGE_TYPE eType, EVMIP_CHILDPAGE_TYPE eChildType)
    {
        // Works from the arguments, not the recorded page, and reads VMIPUI without a null check,
        // so callers must have created the UI. For example, (VIPLIVENESS, MAX) shows the same task
        // list as (VIPLIVENESS, VIPLIVENESS_1). A page type not listed here shows nothing.
        switch (eType)
        {
            //VMIP
            case EVMIP_PAGE_TYPE.VMIP:
                {
                    if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VMIPPage)
                    {
                        GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VMIPPage.Visble(true);
                    }
                }
                break;
            //会员
            case EVMIP_PAGE_TYPE.CLUB:
                {
                    DiamondMemberMgr.Instance.OpenVipRightUI();
                }
                break;
            //vip活跃度
            case EVMIP_PAGE_TYPE.VIPLIVENESS:
                {
                    switch (eChildType)
                    {
                        //任务
                        case EVMIP_CHILDPAGE_TYPE.VIPLIVENESS_1:
                        case EVMIP_CHILDPAGE_TYPE.MAX:
                            {
                                if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPLivenessPage)
                                {
                                    GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPLivenessPage.Visble(true);
                                }
                            }
                            break;
                        // The second liveness child shows the right-hand liveness page instead of
                        // the task list.
                        case EVMIP_CHILDPAGE_TYPE.VIPLIVENESS_2:
                            {
                                if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPLivenessPage)
                                {
                                    GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPLivenessRightPage.Visble(true);
                                }
                            }
                            break;
                            
                        default:
                            break;
                    }
                }
                break;
            //设置
            case EVMIP_PAGE_TYPE.SETTINGS:
                {
                    // All three settings children share one settings UI and only change its style;
                    // MAX selects the Info style.
                    if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPSettingsUI)
                    {
                        switch (eChildType)
                        {
                            case EVMIP_CHILDPAGE_TYPE.SETTINGS_1:
                            case EVMIP_CHILDPAGE_TYPE.MAX:
                                {
                                    GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPSettingsUI.SwitchStyle(EVIPSettingsSwitchStyle.Info);
                                }
                                break;
                            case EVMIP_CHILDPAGE_TYPE.SETTINGS_2:
                                {
                                    GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPSettingsUI.SwitchStyle(EVIPSettingsSwitchStyle.Player);
                                }
                                break;
                            case EVMIP_CHILDPAGE_TYPE.SETTINGS_3:
                                {
                                    GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPSettingsUI.SwitchStyle(EVIPSettingsSwitchStyle.Chat);
                                }
                                break;

                            default:
                                break;
                        }
                    }
                }
                break;
        }
    }

    //清理页面
    public void ClearPageInfo(EVMIP_PAGE_TYPE eType, EVMIP_CHILDPAGE_TYPE eChildType)
    {
        //清理奖励界面
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI)
        {
            // The award panel is hidden on every page change, whichever page was open.
            GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.AwardBag.VisAwardPanel(false);
        }

        // Switches on the stored previous page, not on eType. For example, after
        // OpenVMIPUI(VIPLIVENESS), SwitchPage(SETTINGS, SETTINGS_2) hides VIPLivenessPage here and
        // then records SETTINGS/SETTINGS_2.
        switch (eLvl1Type)
        {
            //VMIP
            case EVMIP_PAGE_TYPE.VMIP:
                {
                    if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VMIPPage)
                    {
                        GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VMIPPage.Visble(false);
                    }
                }
                break;
            //会员
            case EVMIP_PAGE_TYPE.CLUB:
                {
                    DiamondMemberMgr.Instance.CloseVipRightUI();
                }
                break;
            //vip活跃度
            case EVMIP_PAGE_TYPE.VIPLIVENESS:
                {
                    switch (eLvl2Type)
                    {
                        case EVMIP_CHILDPAGE_TYPE.VIPLIVENESS_1:
                        case EVMIP_CHILDPAGE_TYPE.MAX:
                            {
                                if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPLivenessPage)
                                {
                                    GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPLivenessPage.Visble(false);
                                }
                            }
                            break;
                        case EVMIP_CHILDPAGE_TYPE.VIPLIVENESS_2:
                            {
                                if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPLivenessPage)
                                {
                                    GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPLivenessRightPage.Visble(false);
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }
                break;
            //设置
            case EVMIP_PAGE_TYPE.SETTINGS:
                {
                    // Any settings child, or MAX, hides the whole settings UI, because the
                    // children are styles of one panel.
                    switch (eLvl2Type)
                    {
                        case EVMIP_CHILDPAGE_TYPE.SETTINGS_1:
                        case EVMIP_CHILDPAGE_TYPE.SETTINGS_2:
                        case EVMIP_CHILDPAGE_TYPE.SETTINGS_3:
                        case EVMIP_CHILDPAGE_TYPE.MAX:
                            {
                                if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPSettingsUI)
                                {
                                    GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPSettingsUI.Visble(false);
                                }
                            }
                            break;
                    }
                }
                break;
        }

        // Recording the new page here is what lets the next call hide it, so callers must pass the
        // page they are about to show.
        eLvl1Type = eType;
        eLvl2Type = eChildType;
    }

    /// <summary>
    /// MAX means no page has been recorded yet.
    /// </summary>
    private EVMIP_PAGE_TYPE m_ePageLv1Type = EVMIP_PAGE_TYPE.MAX;
    public EVMIP_PAGE_TYPE eLvl1Type
    {
        get { return m_ePageLv1Type; }
        set { m_ePageLv1Type = value; }
    }

    private EVMIP_CHILDPAGE_TYPE m_ePageLv2Type = EVMIP_CHILDPAGE_TYPE.MAX;
    public EVMIP_CHILDPAGE_TYPE eLvl2Type
    {
        get { return m_ePageLv2Type; }
        set { m_ePageLv2Type = value; }
    }
    
    //////////////////////////////////////////////////////////////////////////
    #region VMIP-奖池

    int m_iAwardVMIPLvl = 0;    //当前选中的vip等级X

    //查询vip某等级的奖池
    public void Send_QueryVipLvlPrizeInfo(int iLvl)
    {
        // The request is silently dropped when there is no connection or when
        // CommonHeader.CheckSendMsg throttles this message type. The level is cast to byte, so a
        // value such as 256 would be sent as 0.
        if (null == GlobalScriptInstanceMgr.Instance._NetWork || !GlobalScriptInstanceMgr.Instance._NetWork.IsConnected())
            return;

        CSVipLevelPrizeMsg _NetMsg = new CSVipLevelPrizeMsg();
        //消息频率
        if (!CommonHeader.CheckSendMsg(CSMessageHelper.getMessageType(_NetMsg.GetType())))
            return;

        _NetMsg.Id = (byte)iLvl;

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(_NetMsg);
    }

    //查询vip某等级的奖池-返回
    public void Recv_QueryVipLvlPrizeInfo(SCVipLevelPrizeMsg MsgData)
    {
        // Only a reply for the level currently open in m_iAwardVMIPLvl, set by OpenAwardBag, fills
        // the panel. A reply for any other level is dropped.
        if (null == MsgData || MsgData.Id != m_iAwardVMIPLvl)
            return;

        InitAwardBag(EVMIP_AWARDBAG_TYPE.VMIP, MsgData.Id, MsgData.ItemPrizeList, MsgData.NumberPrizeList);
    }

    //领取vip某等级的奖池
    public void Send_GetVipLvlPrizeInfo(int iLvl)
    {
        if (null == GlobalScriptInstanceMgr.Instance._NetWork || !GlobalScriptInstanceMgr.Instance._NetWork.IsConnected())
            return;

        CSVipGetLevelPrizeMsg _NetMsg = new CSVipGetLevelPrizeMsg();
        //消息频率
        if (!CommonHeader.CheckSendMsg(CSMessageHelper.getMessageType(_NetMsg.GetType())))
            return;

        _NetMsg.Id = (byte)iLvl;

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(_NetMsg);
    }

    //领取vip某等级的奖池-返回
    public void Recv_GetVipLvlPrizeInfo(SCVipGetLevelPrizeMsg MsgData)
    {
        if (null == MsgData)
            return;

        MESSAGE_ID eId = MESSAGE_ID.NONE;
        // Result 1 means success and any other value means failure. A successful claim for a level
        // that is not open still shows the success tip, but leaves the panel alone and fires no
        // refresh.
        if (MsgData.Result == 1)
        {
            eId = MESSAGE_ID.GET_AWARD_SUCC;

            if (MsgData.Id == m_iAwardVMIPLvl)
            {
                CloseAwardBag();

                //刷新显示
                EventMgr.Instance.FireEvent(EEventType.Refresh_VIPLEVEL, null);
            }
        }
        else
        {
            eId = MESSAGE_ID.GET_AWARD_FAILD;
        }
        MessageBox.Instance.CreateTipIdBox(eId);
    }
    #endregion

    //////////////////////////////////////////////////////////////////////////
    #region VIP-活跃度

    int m_iSelLivenessId = 0;    //当前选中的列表id

    //初始化活跃度界面
    public void InitLivenessUI(object obj)
    {
        // A non-VIP player gets a tip, but the list is still built because there is no return
        // after it.
        if (null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
            return;

        if (!GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsVip())
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.VIPLIVENESS_CANTOPEN);
        }

        DynamicUI _DynamicUi = GlobalScriptInstanceMgr.Instance._DynamicUI;
        ClientDataLoader _Loader = GlobalScriptInstanceMgr.Instance._DataLoader;
        if (null == _DynamicUi || null == _DynamicUi.VMIPUI.VIPLivenessPage || null == _Loader) 
            return;

        List<ActivityTask> _List = _Loader.GetActivityTask();
        if (null == _List)
            return;

        // Every call rebuilds the list from scratch, so old rows are removed before tasks are
        // re-added.
        _DynamicUi.VMIPUI.VIPLivenessPage.ClearTask();

        //每次刷新时间
        float fNowTime = Time.realtimeSinceStartup;
        
        // Sum of ActivityPreDay for tasks whose target has been reached, whether claimed or not.
        int iActivePoint = 0;

        // Sum of ActivityPreDay over every non-null task; together with iActivePoint it gives the
        // completed/total display.
        int iTotalActivePoint = 0;

        for (int i = 0; i < _List.Count; ++i)
        {
            if (null == _List[i])
                continue;
            EVipTaskType eType = EVipTaskType.None;
            // Progress comes from the daily 32-bit counter for CountID, and the target is
            // CompleteCount.
            int nValue = ControlPlayer.GetDayLoop32Counter(_List[i].CountID);
            int nMax = _List[i].CompleteCount;

            //如果是计时任务，这里需要加上计时任务的时间
            if (_List[i].TaskType == 0) 
            {
                //VIP有效时长才累加
                if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsVip())
                {
                    // For timed tasks (TaskType 0) and VIP players, seconds since login
                    // (realtimeSinceStartup minus LoginTime, truncated) plus the tracked iTime are
                    // added. Example: counter 1200, 300 s since login, iTime 0, target 1800 gives
                    // 1500, so the row shows 0/1 Active. After 700 s it is 1900, so 1/1.
                    nValue += (int)(fNowTime - ControlPlayer.LoginTime);

                    if (m_dicLivenessTimeTask.ContainsKey(_List[i].CountID))
                        nValue += m_dicLivenessTimeTask[_List[i].CountID].iTime;
                }

                // Timed progress is reduced to 0 or 1 with a maximum of 1, so the row shows done
                // or not done instead of raw seconds.
                if (nValue >= nMax)
                    nValue = 1;
                else
                    nValue = 0;
                nMax = 1;
            }

            // A reached target is Received when the daily 8-bit reward counter equals 1, and
            // Complete otherwise. Both count toward the completed points; an unreached target is
            // Active.
            if (nValue >= nMax)
            {
                //是否领过
                if (ControlPlayer.GetDayLoop8Counter(_List[i].RewardCountID) == 1) 
                {
                    eType = EVipTaskType.Received;
                }
                else
                {
                    eType = EVipTaskType.Complete;
                }

                //已完成活跃度
                iActivePoint += _List[i].ActivityPreDay;
            }
            else
                eType = EVipTaskType.Active;

            // Desc is looked up as message text, and IsReward == 1 becomes the row's reward flag.
            _DynamicUi.VMIPUI.VIPLivenessPage.AddTask(_List[i].ID, _Loader.GetMessageTxt((MESSAGE_ID)_List[i].Desc), eType, _List[i].IsReward==1, nValue, nMax);

            //总活跃度
            iTotalActivePoint += _List[i].ActivityPreDay;
        }

        // Layout runs once after all rows are added; the totals and the level/exp refresh event
        // follow.
        _DynamicUi.VMIPUI.VIPLivenessPage.Reposition();
        
        _DynamicUi.VMIPUI.VIPLivenessPage.SetTotalComplete(iActivePoint, iTotalActivePoint);

        EventMgr.Instance.FireEvent(EEventType.Refresh_VIPLIVENESSLVLANDEXP, null);
    }

    //初始化tick任务
    public void InitLivenessTickTask()
    {
        // Runs only for VIP players. Only timed tasks whose daily counter is still below target
        // get an entry; login time is not counted here. Existing entries only have iTime reset and
        // keep bRefresh. Tasks sharing a CountID share one entry, and tasks already complete are
        // never watched by UpdateLivenessAwardTask.
        if (null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer
            || !GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsVip())
            return;

        List<ActivityTask> _List = GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityTask();
        if (null == _List)
            return;

        for (int i = 0; i < _List.Count; ++i)
        {
            if (null == _List[i] || _List[i].TaskType != 0)
                continue;

            int nValue = ControlPlayer.GetDayLoop32Counter(_List[i].CountID);
            int nMax = _List[i].CompleteCount;

            if (nValue >= nMax)
                continue;

            if (m_dicLivenessTimeTask.ContainsKey(_List[i].CountID))
            { 
                m_dicLivenessTimeTask[_List[i].CountID].iTime = 0;
            }
            else
            {
                VipLivenessTaskTickInfo tickInfo = new VipLivenessTaskTickInfo();
                tickInfo.iTime = 0;
                tickInfo.bRefresh = false;
                m_dicLivenessTimeTask.Add(_List[i].CountID, tickInfo);
            }
        }
    }
    
    //对于是否有VIP活跃度奖励的处理

    //计时任务的累计信息，标记刷新过的VIP奖励领取
    Dictionary<int, VipLivenessTaskTickInfo> m_dicLivenessTimeTask = new Dictionary<int, VipLivenessTaskTickInfo>();

    //判断某个id的奖励是否可以领取
    bool IsVipLivenessAwardTaskComplete(int iId)
    {
        // True only for a VIP player, a timed task, progress (counter plus seconds since login
        // plus iTime) at or above CompleteCount, and a reward counter not equal to 1. Any other
        // task type returns false, so such tasks never enable the claim button or the highlight.
        if (null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer
            || !GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsVip())
            return false;

        ActivityTask _Task = GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityTask(iId);
        if (null == _Task || _Task.TaskType != 0)
            return false;
        float fNowTime = Time.realtimeSinceStartup;
        int nValue = ControlPlayer.GetDayLoop32Counter(_Task.CountID) + (int)(fNowTime - ControlPlayer.LoginTime);

        //加上计时任务的时间
        if (m_dicLivenessTimeTask.ContainsKey(_Task.CountID))
            nValue += m_dicLivenessTimeTask[_Task.CountID].iTime;

        if (nValue >= _Task.CompleteCount && ControlPlayer.GetDayLoop8Counter(_Task.RewardCountID) != 1)
        {
            return true;
        }

        return false;
    }
    
    //按计数id判断计时任务的奖励是否可以领取
    bool IsVipLivenessTimeTaskComplete(int iCountId)
    {
        // Several timed tasks may share one counter with different targets, so every task with
        // this CountID is checked; the first claimable one returns true.
        List<ActivityTask> _List = GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityTask();
        if (null == _List)
            return false;
        for (int i = 0; i < _List.Count; ++i)
        {
            if (null != _List[i] && _List[i].TaskType == 0 && _List[i].CountID == iCountId && IsVipLivenessAwardTaskComplete(_List[i].ID))
                return true;
        }
        return false;
    }

    //活跃度界面是否有亮点
    public bool GetLivenessAwardFlag()
    {
        // Drives the highlight on the liveness entry: true as soon as any timed task has an
        // unclaimed, reached reward.
        if (!GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsVip())
            return false;

        List<ActivityTask> _List = GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityTask();
        if (null == _List)
            return false;

        for (int i = 0; i < _List.Count; ++i)
        {
            if (null == _List[i] || _List[i].TaskType != 0)
                continue;
            if (IsVipLivenessAwardTaskComplete(_List[i].ID))
            {
                return true;
            }
        }
        return false;
    }

    //更新计时任务
    public void UpdateLivenessAwardTask(float fTime)
    {
        // Each unflagged counter is checked. The first one found claimable fires
        // Refresh_VIPLIVENESSTASK and is flagged, so it fires only once. The loop then stops, so
        // at most one event fires per call and other counters wait for later calls. Setting
        // bRefresh changes the stored object, not the dictionary, so enumeration is not disturbed.
        if (null == m_dicLivenessTimeTask || m_dicLivenessTimeTask.Count <= 0)
            return;
        
        foreach (KeyValuePair<int, VipLivenessTaskTickInfo> var in m_dicLivenessTimeTask)
        {
            if (var.Value.bRefresh)
                continue;

            if (this.IsVipLivenessTimeTaskComplete(var.Key))
            {
                //活跃度刷新
                EventMgr.Instance.FireEvent(EEventType.Refresh_VIPLIVENESSTASK, null);
                var.Value.bRefresh = true;
                break;
            }
        }
    }

    //查询活跃度的奖池
    public void Send_QueryLivenessPrizeInfo(int iId)
    {
        // Dropped when throttled; the id is sent as a full int, unlike the byte used for VIP
        // levels.
        if (null == GlobalScriptInstanceMgr.Instance._NetWork)
            return;

        CSVipQueryPrizeInfoMsg _NetMsg = new CSVipQueryPrizeInfoMsg();
        //消息频率
        if (!CommonHeader.CheckSendMsg(CSMessageHelper.getMessageType(_NetMsg.GetType())))
            return;

        _NetMsg.Id = iId;

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(_NetMsg);
    }

    //查询活跃度的奖池-返回
    public void Recv_QueryLivenessPrizeInfo(SCVipPrizeInfoMsg MsgData)
    {
        // Only the liveness id currently open in m_iSelLivenessId, set by OpenAwardBag, is shown.
        if (null == MsgData || MsgData.Id != m_iSelLivenessId)
            return;

        InitAwardBag(EVMIP_AWARDBAG_TYPE.VIPLIVENESS, MsgData.Id, MsgData.ItemPrizeList, MsgData.NumberPrizeList);
    }

    #endregion

    #region VIP-会员-奖池
    //查询vip红钻领取情况
    public void Send_QuaryRedDiamondAward()
    {
        // Passes 3.0f to CheckSendMsg for this message type, where the other requests here use the
        // default.
        CSVipQueryRedPrizeMsg _NetMsg = new CSVipQueryRedPrizeMsg();
        //消息频率
        if (!CommonHeader.CheckSendMsg(CSMessageHelper.getMessageType(_NetMsg.GetType()), 3.0f))
            return;

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(_NetMsg);
    }

    //查询vip红钻领取情况-返回
    public void Recv_RedDiamondAward(SCVipQueryRedPrizeMsg msg)
    {
        if (null == msg)
            return;

        // The reply carries no id, so it is always shown. It is bound to 0, which InitAwardBag
        // uses as the VipDiamond value for the claim check.
        InitAwardBag(EVMIP_AWARDBAG_TYPE.CLUB, 0, msg.ItemPrizeList, msg.NumberPrizeList);
    }

    //领取vip红钻奖励
    public void Send_GetRedDiamondPrice()
    {
        // Nothing is sent once the player's RedMemberOpenAwardFlag is set; this flag also disables
        // the claim button in InitAwardBag. Without base or member config the claim is sent
        // anyway.
        BaseCfg _Baseconfig = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg();
        if (null != _Baseconfig && null != _Baseconfig.MemberCfg)
        {
            if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetFlag(_Baseconfig.MemberCfg.RedMemberOpenAwardFlag))
                return;
        }

        CSVipGetRedPrizeMsg _NetMsg = new CSVipGetRedPrizeMsg();
        //消息频率
        if (!CommonHeader.CheckSendMsg(CSMessageHelper.getMessageType(_NetMsg.GetType()), 3.0f))
            return;

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(_NetMsg);
    }

    #endregion

    //////////////////////////////////////////////////////////////////////////
    #region VIP-活跃度领取奖励

    //领取活跃度
    public void Send_GetLivenessPrize(int iId)
    {
        // Dropped when throttled; the server reply is handled by Recv_GetLivenessPrize.
        if (null == GlobalScriptInstanceMgr.Instance._NetWork)
            return;

        CSVipGetPrizeInfoMsg _NetMsg = new CSVipGetPrizeInfoMsg();
        //消息频率
        if (!CommonHeader.CheckSendMsg(CSMessageHelper.getMessageType(_NetMsg.GetType())))
            return;

        _NetMsg.Id = iId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(_NetMsg);
    }

    //领取活跃度-返回
    public void Recv_GetLivenessPrize(SCVipGetPrizeInfoMsg MsgData)
    {
        if (null == MsgData)
            return;

        MESSAGE_ID eMsgId = MESSAGE_ID.NONE;

        // On success the panel closes only if it shows this id, but the row's button is set to
        // Received whatever is open, matched by MsgData.Id.
        if (MsgData.Result == 1)
        {
            eMsgId = MESSAGE_ID.GET_AWARD_SUCC;
            if (MsgData.Id == m_iSelLivenessId)
            {
                CloseAwardBag();
            }

            DynamicUI _DynamicUi = GlobalScriptInstanceMgr.Instance._DynamicUI;
            if (null != _DynamicUi && null != _DynamicUi.VMIPUI.VIPLivenessPage)
                _DynamicUi.VMIPUI.VIPLivenessPage.SetGetAwardBtnType(MsgData.Id, EVipTaskType.Received);
        }
        else
        {
            eMsgId = MESSAGE_ID.GET_AWARD_FAILD;
        }

        MessageBox.Instance.CreateTipIdBox(eMsgId);
    }

    #endregion

    //////////////////////////////////////////////////////////////////////////
    #region VIP-设置

    //初始化vip资源数据
    public void InitVipResData()
    {
        //填充本来就选取后的资源ID
        if (null != m_dicSelRes && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            // Rebuilds one entry per style from Name up to but not including Max, each holding the
            // player's current decal. Without a player the old entries stay. SelResId is reset to
            // 0 either way.
            m_dicSelRes.Clear();
            for (EVipResStyle i = EVipResStyle.Name; i < EVipResStyle.Max; ++i)
            {
                m_dicSelRes.Add(i, GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetVipDecal(i));
            }
        }

        //默认当前选择的ID为NONE
        SelResId = 0;
    }

    Dictionary<EVipResStyle, int> m_dicSelRes = new Dictionary<EVipResStyle,int>();
    /// <summary>
    /// Refuses, with a tip, a resource the player has no right to, and ignores selecting the
    /// current one again. A resource with IsDefault 0 is recorded as 0; otherwise its own ID is
    /// recorded. For example, resource 15 with IsDefault 0 stores 0 and 15 with IsDefault 1 stores
    /// 15. Because SelResId can become 0, reselecting an IsDefault-0 resource passes the repeat
    /// check again.
    /// </summary>
    public void SelectVipRes(int iId)
    {
        //没有权限
        if (!GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsHaveThisResRight(iId))
        {
            //提示没有权限
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.VIP_RIGHT_TIP, 1.0f);
            return;
        }
        if (SelResId == iId)
            return;

        //获取资源本身
        ActivityResource _Act = GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityResource(iId);
        if (null == _Act)
            return;

        //是否是默认
        int iIsDefault = _Act.ID;
        if (_Act.IsDefault == 0)
            iIsDefault = 0;

        //记录该样式选中的资源
        if (null != m_dicSelRes && m_dicSelRes.ContainsKey(_Act.eStyle) && GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsHaveThisResRight(iIsDefault))
        {
            // The style entry changes only if InitVipResData created it and the player has the
            // right to the resulting id. The preview below and SelResId are updated even when this
            // is skipped.
            m_dicSelRes[_Act.eStyle] = iIsDefault;
        }

        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI && null != GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPSettingsUI)
            GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPSettingsUI.SelRes(_Act);

        SelResId = iIsDefault;
    }

    int m_iSelVipResId = 0;
    public int SelResId
    {
        get { return m_iSelVipResId; }
        set { m_iSelVipResId = value; }
    }

    public void UpdateVipStyleApplyBtn()
    {
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI && null != GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPSettingsUI)
            GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.VIPSettingsUI.UpdateVipStyleApplyBtn();
    }

    //发送设置
    public void Send_SetVipDecal()
    {
        // Requires a connection and has no throttle. Each style whose resource lookup by style
        // returns non-null is sent, keyed by the style cast to byte, with the id chosen in
        // SelectVipRes.
        if (null == m_dicSelRes || null == GlobalScriptInstanceMgr.Instance._NetWork || !GlobalScriptInstanceMgr.Instance._NetWork.IsConnected())
            return;

        CSSetVipDecalMsg _NetMsg = new CSSetVipDecalMsg();
        _NetMsg.DecalIds = new Dictionary<byte,int>();

        foreach (KeyValuePair<EVipResStyle, int> var in m_dicSelRes)
        {
            if (null == GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityResource(var.Key))
                continue;

            if (_NetMsg.DecalIds.ContainsKey((byte)var.Key))
            {
                _NetMsg.DecalIds[(byte)var.Key] = var.Value;
            }
            else
            {
                _NetMsg.DecalIds.Add((byte)var.Key, var.Value); 
            }
        }
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(_NetMsg);
    }

    //设置返回
    public void Recv_SetVipDecal(SCSetVipDecalResultMsg MsgData)
    {
        // Writes each returned style/id into the player; m_dicSelRes is left as it is.
        if (null == MsgData || null == MsgData.DecalIds)
            return;
        if (null != GlobalScriptInstanceMgr.Instance._PlayerControl && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        { 
            foreach (KeyValuePair<byte, int> var in MsgData.DecalIds)
            {
                GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.SetVipDecal((EVipResStyle)var.Key, var.Value);
            }
        }
    }
    #endregion

    //////////////////////////////////////////////////////////////////////////
    #region 奖池
    public void OpenAwardBag(EVMIP_AWARDBAG_TYPE eType, int iParam)
    {
        // The selection is stored before the query is sent so the reply can be matched; the panel
        // appears only when the reply reaches InitAwardBag. CLUB stores nothing because its reply
        // has no id.
        switch (eType)
        {
            //vip界面的奖池
            case EVMIP_AWARDBAG_TYPE.VMIP:
                {
                    m_iAwardVMIPLvl = iParam;
                    Send_QueryVipLvlPrizeInfo(iParam);
                }
                break;
            //活动界面的奖池
            case EVMIP_AWARDBAG_TYPE.VIPLIVENESS:
                {
                    m_iSelLivenessId = iParam;
                    Send_QueryLivenessPrizeInfo(iParam);
                }
                break;
            //会员红钻的奖池
            case EVMIP_AWARDBAG_TYPE.CLUB:
                {
                    Send_QuaryRedDiamondAward();
                }
                break;
        }
    }

    //关闭奖池
    public void CloseAwardBag()
    {
        // Both selections return to 0 and the panel is hidden when the UI exists.
        m_iAwardVMIPLvl = 0;
        m_iSelLivenessId = 0;
        if (null != GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.AwardBag.VisAwardPanel(false);
        }
    }

    //领取奖励
    public void GetPrize(EVMIP_AWARDBAG_TYPE eType, int iParam)
    {
        // Dispatches the claim by pool type; iParam is the value passed to SetAwardPanelBtn when
        // the panel was filled.
        switch (eType)
        {
            //vip界面的奖池
            case EVMIP_AWARDBAG_TYPE.VMIP:
                {
                    Send_GetVipLvlPrizeInfo(iParam);
                }
                break;
            //活动界面的奖池
            case EVMIP_AWARDBAG_TYPE.VIPLIVENESS:
                {
                    Send_GetLivenessPrize(iParam);
                }
                break;
            //会员红钻的奖池
            case EVMIP_AWARDBAG_TYPE.CLUB:
                {
                    Send_GetRedDiamondPrice();
                }
                break;
        }
    }

    //初始化奖池
    public void InitAwardBag(EVMIP_AWARDBAG_TYPE eType, int iParam, List<ZenmeTec.ItemPrize> ItemLst, List<ZenmeTec.NumberPrize> NumLst)
    {
        // Needs the VMIP UI and its award bag. It shows and clears the panel, decides whether the
        // claim button is enabled, adds item rows and then number rows with one running index, and
        // lays them out. Skipped entries take no index: items [avatar, null, other type, base
        // item] plus one valid number give indices 0, 1, 2.
        if (null == GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI || null == GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.AwardBag)
            return;

        GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.AwardBag.VisAwardPanel(true);
        GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.AwardBag.ClearAwardPanel();

        bool bIsCanGet = false;
        switch (eType)
        {
            //vip界面的奖池
            case EVMIP_AWARDBAG_TYPE.VMIP:
                {
                    if (null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
                    {
                        VIPLevel data = GlobalScriptInstanceMgr.Instance._DataLoader.GetVIPLevel(iParam);
                        if (null != data )
                        {
                            // Claimable when the level's Flag is unset and the player's VipLvl is
                            // at least iParam; VipLvl 3 with iParam 5 cannot claim.
                            if (!GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetFlag(data.Flag) && GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.VipLvl >= iParam)
                                bIsCanGet = true;
                        }
                    }
                }
                break;
            //会员红钻的奖池
            case EVMIP_AWARDBAG_TYPE.CLUB:
                {
                    bool bCanGet = false;
                    BaseCfg _DataLoaderbaseconfig = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg();
                    if (null != _DataLoaderbaseconfig && null != _DataLoaderbaseconfig.MemberCfg)
                    {
                        bool bRed = false;

                        // The red-member flag blocks claiming; otherwise the player must pass
                        // IsPastDiamondMember for iParam cast to VipDiamond.
                        if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.GetFlag(_DataLoaderbaseconfig.MemberCfg.RedMemberOpenAwardFlag))
                            bRed = true;

                        if (!bRed && GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.IsPastDiamondMember((ZenmeTec.VipDiamond)iParam))
                            bCanGet = true;
                    }
                    bIsCanGet = bCanGet;
                }
                break;
            case EVMIP_AWARDBAG_TYPE.VIPLIVENESS:
                {
                    // Uses the same rule as the highlight, so only timed tasks can enable this
                    // button.
                    bIsCanGet = IsVipLivenessAwardTaskComplete(iParam);
                }
                break;
        }

        GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.AwardBag.SetAwardPanelBtn(iParam, eType, bIsCanGet);

        int iIndex = 0;

        if (null != ItemLst)
        {
            for (int i = 0; i < ItemLst.Count; ++i)
            {
                ZenmeTec.ItemPrize data = ItemLst[i];

                if (null == data)
                    continue;

                //PARAM
                string szName = string.Empty;

                //BASE DATA
                EBagItemType eType2 = Item.GetBagType(data.ItemId);
                // Only avatar and base-item types are listed, and other types are skipped. A
                // missing config entry leaves the name empty but still adds the row, with
                // ValidTimeType converted through int to EShopBuyTime.
                if (eType2 == EBagItemType.EBagItemType_BaseAvatar)
                {
                    BaseAvatar _Item = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(data.ItemId);
                    if (null != _Item)
                    {
                        szName = _Item.szName;
                    }
                }
                else if (eType2 == EBagItemType.EBagItemType_BaseItem)
                {
                    BaseItem _Item = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(data.ItemId);
                    if (null != _Item)
                    {
                        szName = _Item.SzName;
                    }
                }
                else
                    continue;

                //添加
                GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.AwardBag.AddAwardItem(iIndex ++, eType2, data.ItemId, szName, data.Count, (EShopBuyTime)(int)data.ValidTimeType);
            }
        }

        if (null != NumLst)
        {
            for (int i = 0; i < NumLst.Count; ++i)
            {
                ZenmeTec.NumberPrize data = NumLst[i];

                if (null == data)
                    continue;

                string icon;
                string value;
                // Numbertype is mapped to an icon and display value, and entries with an empty
                // icon are skipped.
                CourseLogic.Instance.GetIconAssetName(data.Numbertype, out icon, out value);
                if (string.IsNullOrEmpty(icon))
                    continue;

                GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.AwardBag.AddAwardItem(iIndex ++, value, icon, data.Count);
            }
        }

        //刷新
        GlobalScriptInstanceMgr.Instance._DynamicUI.VMIPUI.AwardBag.Reposition();
    }
    #endregion
}
