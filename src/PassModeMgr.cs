/*
 * Holds the current stage-challenge chapter as last received from the server, and turns it into
 * display values, costs and requests. Properties combine currChapterInfo with config tables and
 * player counters and are recomputed on every read. OpenMainUI asks the server for the chapter.
 * Recv_QueryChapterInfo stores the reply and fires PassMode_ShowLevelDetail, after which
 * CollectCurrChapterInfo builds the ChapterDetailInfo shown by the detail panel. Refresh, quick
 * clear, buying quick clears and next/repeat all send the same CSChapterOperInfoMsg, differing
 * only in operation type.
 */
using UnityEngine;
using ZenmeTec;
using System.Collections.Generic;

public class PassModeMgr
{
    #region define
    /// <summary>
    /// 用于表现关卡当前进度详情数据结构
    /// </summary>
    public class ChapterDetailInfo
    {
        /// <summary>
        /// 歌曲ID
        /// </summary>
        public short currMusicId = 0;
        /// <summary>
        /// 关卡ID
        /// </summary>
        public int currLevelId = 0;
        /// <summary>
        /// 当前进度
        /// </summary>
        public int currLevelCounter = 0;
        /// <summary>
        /// 歌曲难度
        /// </summary>
        public EMusicLevel currMusicLevel;
        /// <summary>
        /// 舞蹈模式
        /// </summary>
        public EDanceMode currMusicMode = EDanceMode.DANCE_MODE_DYNAMIC;
        /// <summary>
        /// 关卡体力
        /// </summary>
        public int currLevelActionPower = 0;
        /// <summary>
        /// 限制条件描述
        /// </summary>
        public string currMusicLimitDesc = string.Empty;
        /// <summary>
        /// 关卡一星奖励
        /// </summary>
        public List<CourseAwardItem> currStarAward;
        /// <summary>
        /// 关卡3星奖励
        /// </summary>
        public List<CourseAwardItem> threeStarAward;
    }
    #endregion

    /// <summary>
    /// Stage ids repeat in groups of this size, and PassModeLevelDetail treats an id divisible by
    /// it as a box stage. It is a mutable static, so changing it changes that arithmetic
    /// everywhere.
    /// </summary>
    public static int LEVEL_LOOP_COUNT = 4;

    #region members
    /// <summary>
    /// Starts as an empty message so properties can be read before the first server reply.
    /// Recv_QueryChapterInfo and DummyRecv_QueryChapterInfo replace it as a whole.
    /// </summary>
    SCChapterInfoResultMsg currChapterInfo = new SCChapterInfoResultMsg();
    #endregion

    #region properties
    private static PassModeMgr instance = null;
    public static PassModeMgr Instance
    {
        get
        {
            // Created on first access; the whole client shares this one manager.
            if (instance == null) instance = new PassModeMgr();
            return instance;
        }
    }
    /// <summary>
    /// 当前关卡ID
    /// </summary>
    public int CurrLevelId
    {
        get
        {
            return currChapterInfo.ChapterTaskId;
        }
    }
    /// <summary>
    /// 当前记录计数
    /// </summary>
    public int CurrLevelCounter
    {
        get
        {
            PassModeCfg cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().PassModeCfg;
            // The counter is zero-based, so one is added: a stored value of 0 shows as stage 1.
            int baseNum = ControlPlayer.GetDayLoop32Counter(cfg.MissionCountTotal);
            return baseNum + 1;
        }
    }
    /// <summary>
    /// 当前关卡总星级
    /// </summary>
    public int TotalStarCount
    {
        get
        {
            PassModeCfg cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().PassModeCfg;
            int counter = ControlPlayer.Get32BitCounter(cfg.MissionStarCount);
            return counter;
        }
    }
    /// <summary>
    /// 还剩几次快速通关
    /// </summary>
    public int RemainQuickPassCount
    {
        get
        {
            IniReader reader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
            // Free quick clears come from the ini key PassMode/FreeCount, defaulting to 3, minus
            // the used count from the player counter. For example, 3 free and 1 used leaves 2.
            // QuickPass treats any result at or below zero as none left.
            int freeCount = reader.GetInt("PassMode", "FreeCount", 3);

            PassModeCfg cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().PassModeCfg;
            int usedCount = ControlPlayer.GetDayLoop8CounterInt(cfg.MissionRushClickID);

            return freeCount - usedCount;
        }
    }
    /// <summary>
    /// 当前关卡相关的歌曲ID
    /// </summary>
    public short CurrMusicId
    {
        get
        {
            return (short)currChapterInfo.Musicid;
        }
    }
    /// <summary>
    /// 当前关卡相关的歌曲难度
    /// </summary>
    public EMusicLevel CurrMusicLevel
    {
        get
        {
            return (EMusicLevel)currChapterInfo.Level;
        }
    }
    /// <summary>
    /// 当前关卡相关的舞蹈模式
    /// </summary>
    public EDanceMode CurrMusicMode
    {
        get
        {
            return (EDanceMode)currChapterInfo.Mode;
        }
    }
    /// <summary>
    /// 关卡限制条件描述
    /// </summary>
    public string CurrMusicLimitDesc
    {
        get
        {
            string newLine = "\n";
            string limit = string.Empty;

            ClientDataLoader loader = GlobalScriptInstanceMgr.Instance._DataLoader;

            // Each non-null process with a nonzero MessageId adds one line. An integer limit is
            // formatted into the text and followed by progress, so max 5 with 3 done appends
            // (3/5). A decimal limit appends one decimal place, so 72.4 reached appends (72.4%). A
            // process with both kinds gets both formats. Every line, the last included, ends in a
            // newline, and with no processes the result is empty.
            if (null != currChapterInfo.CouterProcessList)
            {
                for (int i = 0; i < currChapterInfo.CouterProcessList.Count; ++i)
                {
                    CourseTaskProcess process = currChapterInfo.CouterProcessList[i];

                    if (null == process || 0 == process.MessageId)
                    {
                        continue;
                    }

                    string txt = loader.GetMessageTxt(process.MessageId);

                    if (0 < process.MaxIntCount)
                    {
                        txt = StringFormat.Format(txt, process.MaxIntCount);
                        txt = txt + "(" + process.IntCount.ToString() + "/" + process.MaxIntCount.ToString() + ")";
                    }

                    if (0 < process.MaxDoubleCount)
                    {
                        txt = StringFormat.Format(txt, process.MaxDoubleCount.ToString("0.0"));
                        txt = txt + "(" + process.DoubleCount.ToString("0.0") + "%)";
                    }

                    limit = limit + txt + newLine;
                }
            }
            return limit;
        }
    }
    /// <summary>
    /// 当前关卡需要消耗的体力
    /// </summary>
    public int CurrLevelActionPower
    {
        get
        {
            // The full list is fetched only to check that it is not empty and to supply a
            // fallback. If no row matches the current counter, the HP of the list's last entry is
            // used, so costs stay at the final tier.
            List<MissionHPList> cfgList = GlobalScriptInstanceMgr.Instance._DataLoader.GetMissionHPList();

            if (null == cfgList || 0 == cfgList.Count)
            {
                return 0;
            }

            MissionHPList cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetMissionHPList(this.CurrLevelCounter);
            
            if (null == cfg)
            {
                cfg = cfgList[cfgList.Count - 1];
            }

            return (null == cfg ? 0 : cfg.HP);
        }
    }
    /// <summary>
    /// 刷新歌曲消耗的体力
    /// </summary>
    public int RefreshCostHP
    {
        get
        {
            PassModeCfg passModeCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().PassModeCfg;
            // The counter is zero-based, so the next refresh looks up row missionID + 1. Past the
            // end of the table, the last row's HP repeats.
            int missionID = ControlPlayer.GetDayLoop32Counter(passModeCfg.MissionMusicRefreshID);

            List<MissionMusicRefreshList> missionMusicRefreshList = GlobalScriptInstanceMgr.Instance._DataLoader.GetMissionMusicRefreshList();

            if (null == missionMusicRefreshList || 0 == missionMusicRefreshList.Count)
            {
                return 0;
            }

            MissionMusicRefreshList refreshHP = GlobalScriptInstanceMgr.Instance._DataLoader.GetMissionMusicRefreshList(missionID + 1);

            if (null == refreshHP)
            {
                refreshHP = missionMusicRefreshList[missionMusicRefreshList.Count - 1];
            }

            return (null == refreshHP ? 0 : refreshHP.HP);
        }
    }
    /// <summary>
    /// 快速通关需要花费
    /// </summary>
    public int BuyQuickPassCost
    {
        get
        {
            PassModeCfg passModeCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().PassModeCfg;
            // Works like RefreshCostHP: it looks up row missionID + 1 and falls back to the last
            // row, but returns Money instead of HP.
            int missionID = ControlPlayer.GetDayLoop32Counter(passModeCfg.MissionRushBuyID);

            List<MissionRushBuyList> missionRushList = GlobalScriptInstanceMgr.Instance._DataLoader.GetMissionRushBuyList();

            if (null == missionRushList || 0 == missionRushList.Count)
            {
                return 0;
            }

            MissionRushBuyList missionRush = GlobalScriptInstanceMgr.Instance._DataLoader.GetMissionRushBuyList(missionID + 1);

            if (null == missionRush)
            {
                missionRush = missionRushList[missionRushList.Count - 1];
            }

            return (null == missionRush ? 0 : missionRush.Money);
        }
    }
    /// <summary>
    /// 当前关卡玩家非经过舞蹈获得奖励的星级
    /// </summary>
    public int CurrLevelStarGain
    {
        // Star count that selects the awards in GetCurrStarAward. MatchPassModeRoom and
        // CreatePassModeRoom reset it to 0.
        get;
        set;
    }
    /// <summary>
    /// 是否是快速闯关
    /// </summary>
    public bool IsQuickStart
    {
        get;
        set;
    }
    /// <summary>
    /// 经典关是否已经玩过了舞蹈了
    /// </summary>
    public bool IsPlayedDance
    {
        get;
        set;
    }
    /// <summary>
    /// 经典关模式总开关是否打开
    /// </summary>
    public bool IsPassModeSwitchOpen
    {
        get
        {
            return ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.PassMode);
        }
    }
    /// <summary>
    /// 是否打开经典关快速开始
    /// </summary>
    public bool IsPassModeQuickStartSwitchOpen
    {
        get
        {
            // Inverted: quick start is on when the PassModeMatchRoom switch is off.
            return (false == ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.PassModeMatchRoom));
        }
    }
    #endregion

    #region method
    /// <summary>
    /// 获取关卡1星奖励
    /// </summary>
    /// <returns>获取关卡1星奖励</returns>
    public List<CourseAwardItem> GetOneStarAward()
    {
        return ComboAward(currChapterInfo.OneStarMoneyPrizes, currChapterInfo.OneStarItemPrizes);
    }
    /// <summary>
    /// 获取关卡2星级奖励
    /// </summary>
    /// <returns>获取关卡2星级奖励</returns>
    public List<CourseAwardItem> GetTwoStarAward()
    {
        return ComboAward(currChapterInfo.TwoStarMoneyPrizes, currChapterInfo.TwoStarItemPrizes);
    }
    /// <summary>
    /// 获取关卡3星级奖励
    /// </summary>
    /// <returns>获取关卡3星奖励</returns>
    public List<CourseAwardItem> GetThreeStarAward()
    {
        return ComboAward(currChapterInfo.ThreeStarMoneyPrizes, currChapterInfo.ThreeStarItemPrizes);
    }
    /// <summary>
    /// 获取当前关卡结算面板上显示的奖励列表
    /// </summary>
    /// <returns>当前关卡结算面板上显示的奖励列表</returns>
    public List<CourseAwardItem> GetCurrStarAward()
    {
        // 1 or 2 stars return that tier only. 3 stars return the one-star items followed by the
        // three-star items, without the two-star tier. Any other value, including 0, falls back to
        // the one-star tier.
        if (1 == CurrLevelStarGain)
        {
            return GetOneStarAward();
        }
        else if (2 == CurrLevelStarGain)
        {
            return GetTwoStarAward();
        }
        else if (3 == CurrLevelStarGain)
        {
            List<CourseAwardItem> listAwardAll = new List<CourseAwardItem>();
            List<CourseAwardItem> listAward1 = GetOneStarAward();
            List<CourseAwardItem> listAward2 = GetThreeStarAward();

            if (null != listAward1)
            {
                listAward1.ForEach( (award) =>
                {
                    listAwardAll.Add(award);
                });
            }

            if(null != listAward2)
            {
                listAward2.ForEach( (award) =>
                {
                    listAwardAll.Add(award);
                });
            }

            return listAwardAll;
        }
        
        return GetOneStarAward();
    }
    /// <summary>
    /// 组装奖励列表
    /// </summary>
    /// <param name="numPrize">数值奖励</param>
    /// <param name="itemPrize">物品奖励</param>
    /// <returns>组合成一个奖励列表</returns>
    List<CourseAwardItem> ComboAward(List<NumberPrize> numPrize, List<ItemPrize> itemPrize)
    {
        // Ids are 1-based and run on across both lists, with money prizes first. For example, two
        // money prizes and one item get ids 1, 2 and 3.
        List<CourseAwardItem> listAward = new List<CourseAwardItem>();

        if (null != numPrize)
        {
            numPrize.ForEach( (num) =>
            {
                listAward.Add(new CourseAwardItem(listAward.Count + 1, num));
            });
        }

        if (null != itemPrize)
        {
            itemPrize.ForEach( (item) =>
            {
                listAward.Add(new CourseAwardItem(listAward.Count + 1, item));
            });
        }

        return listAward;
    }
    /// <summary>
    /// 打开经典关主界面
    /// </summary>
    public void OpenMainUI()
    {
        // query info
        Send_QueryCurrChapterInfo();

        DynamicUI dynamicUI = GlobalScriptInstanceMgr.Instance._DynamicUI;

        if (dynamicUI.PassModeMainUI != null && dynamicUI.PassModeMainUI.IsActive())
        {
            return;
        }

        // All other dynamic UI is destroyed before the pass-mode UI is created as the main screen.
        dynamicUI.DestroyAllUI(true);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.PassModeMainUI, GUIBase.EUIShowType.Main);
    }
    /// <summary>
    /// 关闭经典关主界面
    /// </summary>
    public void CloseMainUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
    }
    /// <summary>
    /// 匹配经典关房间
    /// </summary>
    public void MatchPassModeRoom()
    {
        CSRandJoinChapterRoomMsg msg = new CSRandJoinChapterRoomMsg();

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
        // Matching needs no local chapter data; only the star count is reset.
        CurrLevelStarGain = 0;
    }
    /// <summary>
    /// 创建经典关房间
    /// </summary>
    public void CreatePassModeRoom()
    {
        // first, check action power
        if (!PhysicalSystemLogic.Instance.IsActionPowerEnougth(this.CurrLevelActionPower, true))
        {
            return;
        }

        CSCreateDanceRoomMsg msg = new CSCreateDanceRoomMsg();

        if (!CommonHeader.CheckSendMsg(ZenmeTec.CSMessageHelper.getMessageType(msg.GetType()), 2.0f))
        {
            return;
        }

        msg.Lvl = (byte)CurrMusicLevel;
        msg.Mode = (byte)CurrMusicMode;
        msg.MusicId = CurrMusicId;
        msg.Watch = false;
        msg.RoomType = CreateRoomType.CHAPTER;
        msg.Channel = RoomChannel.NOVICE; // pass mode level point to novice room

        // quick start ~ enter battle
        if (IsPassModeQuickStartSwitchOpen)
        {
            if (!MusicMgr.Instance.IsExistMusic((int)CurrMusicId))
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.MUSIC_IS_DOWNLOAD, 3.0f);

                if (MusicMgr.Instance.IsDownloading((int)CurrMusicId))
                {
                    return;
                }

                MusicMgr.Instance.DownloadMusic((int)CurrMusicId, OnMusicDownLoad, OnMusicDownLoadProgress, 1);
                return;
            }
            else
            {
                MusicListTabLine music = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicData((int)CurrMusicId);
                SelectMuscMgr.Instance.SelectMusic(music);
            }
        }

        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
        GlobalScriptInstanceMgr.Instance._DynamicUI.ShowLoadWaitUI(true);

        // Records which path this creation took, for code that reads IsQuickStart later.
        IsQuickStart = IsPassModeQuickStartSwitchOpen;
        CurrLevelStarGain = 0;
    }
    /// <summary>
    /// 请求刷新经典关
    /// </summary>
    public void RefreshPassMode()
    {
        // The confirm box is given RefreshCostHP as its argument. Only a confirmed box sends the
        // REFRESH request.
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.PASSMODE_REFRESH_MUSIC_COST, OnRefreshCallBack, null, this.RefreshCostHP);
    }
    void OnRefreshCallBack(bool ok, object param)
    {
        if (ok)
        {
            Send_RefeshChapterInfo();
        }
    }
    /// <summary>
    /// 经典关快速通关
    /// </summary>
    public void QuickPass()
    {
        // With free clears left, the request goes straight out. Otherwise the player is offered a
        // purchase at BuyQuickPassCost, and confirming sends BUYFREETIMES rather than clearing the
        // stage.
        if (RemainQuickPassCount <= 0)
        {
            MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.PASSMODE_DIRECT_PASS_COST, OnQuickPassBuy, null, this.BuyQuickPassCost);
        }
        else
        {
            Send_QuickPass();
        }
    }
    void OnQuickPassBuy(bool ok, object param)
    {
        if (ok)
        {
            Send_BuyQuickPassCount();
        }
    }
    #endregion
    
    #region send msg
    /// <summary>
    /// 经典关查询当前关卡数据
    /// </summary>
    public void Send_QueryCurrChapterInfo()
    {
        Send_QueryChapterInfo(ChapterOperType.GETCHAPTER);
    }
    /// <summary>
    /// 查询下一关卡数据
    /// </summary>
    public void Send_QueryNextChapterInfo()
    {
        Send_QueryChapterInfo(ChapterOperType.NEXT);
    }
    /// <summary>
    /// 请求更新关卡歌曲
    /// </summary>
    public void Send_RefeshChapterInfo()
    {
        Send_QueryChapterInfo(ChapterOperType.REFRESH);
    }
    public void Send_RepeatCurrChapter()
    {
        Send_QueryChapterInfo(ChapterOperType.REPEAT);
    }
    public void Send_QuickPass()
    {
        Send_QueryChapterInfo(ChapterOperType.PASSCHAPTER);
    }
    public void Send_BuyQuickPassCount()
    {
        Send_QueryChapterInfo(ChapterOperType.BUYFREETIMES);
    }
    /// <summary>
    /// Every chapter operation goes through this one message type, differing only in OperType.
    /// </summary>
    public void Send_QueryChapterInfo(ChapterOperType type)
    {
        CSChapterOperInfoMsg msg = new CSChapterOperInfoMsg();

        msg.OperType = type;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }
    #endregion

    #region recv msg
    /// <summary>
    /// 查询到关卡数据
    /// </summary>
    /// <param name="msg">查询返回</param>
    public void Recv_QueryChapterInfo(SCChapterInfoResultMsg msg)
    {
        if (null == msg)
        {
            return;
        }

        // Every reply resets IsPlayedDance and hides the leader-processing indicator.
        this.IsPlayedDance = false;
        EventMgr.Instance.FireEvent(EEventType.PassMode_ShowMatchRoomLeaderProcessing, false);

        // process logic in a matchroom
        if (MatchRoom.Instance.InInviteRoom && MatchRoom.Instance.IsPassModeRoom)
        {
            if (MatchRoom.Instance.IsLeader())
            {
                MatchRoom.Instance.SendMusicID(msg.Musicid, msg.Level, msg.Mode, MatchRoom.Instance.RoomStageID, MatchRoom.Instance.RoomPassword);
            }

            if (ZenmeTec.ChapterOperType.NEXT == msg.OperType && !MatchRoom.Instance.IsLeader())
            {
                PassModeAwardMgr.Instance.SaveLastChapterMsg(currChapterInfo, msg);
                PassModeAwardMgr.Instance.OpenAwardUI(StatusUIButtonEvent.eReturnType.INVITE_ROOM);
            }

            if (ZenmeTec.ChapterOperType.REPEAT == msg.OperType)
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.PASSMODE_LEADER_CHOOSE_REPLAY, 3.0f);
            }
        }

        currChapterInfo = msg;
        // Fired after the swap, so listeners read the new chapter.
        EventMgr.Instance.FireEvent(EEventType.PassMode_ShowLevelDetail);
    }
    /// <summary>
    /// 虚假的。。。。用于创建房间请求查询
    /// </summary>
    /// <param name="msg">查询返回</param>
    public void DummyRecv_QueryChapterInfo(SCChapterInfoResultMsg msg)
    {
        // Stores the reply only, without firing events or doing room handling.
        currChapterInfo = msg;
    }
    #endregion

    #region handle
    void OnMusicDownLoad(bool bDownloadError, ParamData Param)
    {
        // A successful completion sends 100 through the same event as progress, so the label ends at 100%.
        if (bDownloadError)
        {
            return;
        }
        EventMgr.Instance.FireEvent(EEventType.PassMode_MusicDownloadProgress, 100.0f);
    }

    void OnMusicDownLoadProgress(string szName, float fProgress, bool bBeginDown)
    {
        // fProgress is scaled to a percent; PassModeLevelDetail truncates it to an int.
        EventMgr.Instance.FireEvent(EEventType.PassMode_MusicDownloadProgress, fProgress * 100.0f);
    }
    #endregion

    #region export
    public ChapterDetailInfo CollectCurrChapterInfo()
    {
        // Each field reads a computed property, so config tables and counters are re-read on every
        // call.
        ChapterDetailInfo detail = new ChapterDetailInfo()
        {
            currMusicId = CurrMusicId,
            currLevelId = CurrLevelId,
            currLevelCounter = CurrLevelCounter,
            currMusicLevel = CurrMusicLevel,
            currMusicMode = CurrMusicMode,
            currLevelActionPower = CurrLevelActionPower,
            currMusicLimitDesc = CurrMusicLimitDesc,
            currStarAward = GetCurrStarAward(),
            threeStarAward = GetThreeStarAward(),
        };

        return detail;
    }
    #endregion
}
