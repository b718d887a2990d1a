/*
 * Tracks the player's action power as a singleton that is created on first use. Config and level
 * tables set the recovery interval, the amount per tick and a cap that depends on level. The
 * current value changes only through UpdateCurPhysicalPoint. Update is meant to run each frame: it
 * hides the reward button once server time passes ApRewardEndTime, and otherwise sends either a
 * "full" event or a countdown string built from CurDataTime plus the interval. UI is reached only
 * through EventMgr events and message boxes. Purchases, stand-up requests and reward claims go to
 * the server as messages, and their confirm callbacks are in this class.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PhysicalSystemLogic {

    /// <summary>
    /// Start of the current recovery interval. Update counts down from this moment plus
    /// fPhysicalUpTime, and resets it to now when the countdown ends or the value is full.
    /// </summary>
    private DateTime m_CurDataTime;
    /// <summary>
    /// Recovery interval in seconds. LoaderData sets it from the configured value times 60.
    /// </summary>
    private float m_fPhysicalUpTime;
    private int m_nReplyPhysicalPoint;
    private int m_nCurPhysicalPoint;
    private int m_nPhysicalPointMaxValue;
    /// <summary>
    /// Init clears it; nothing else in this class reads or sets it.
    /// </summary>
    private bool m_bSeverResponse;
    /// <summary>
    /// Levels before and after a level-up. showLevelUpMsg adds up the rewards of every level above
    /// m_SourceLevel, up to and including m_CurrLevel.
    /// </summary>
    private int m_SourceLevel;
    private int m_CurrLevel;
    private bool m_bShowActionPowerReward;
    /// <summary>
    /// End of the reward window as a millisecond timestamp. Update and ShowTakePowerRewardMessage
    /// divide it by 1000 before converting it to local time.
    /// </summary>
    private long m_ApRewardEndTime;

    //体力单例
    static PhysicalSystemLogic s_Instance = null;

    //单例
    public static PhysicalSystemLogic Instance
	{
		get
		{
			// Created and initialised on first access, so CurDataTime starts at the moment the
			// singleton is first used.
			if (s_Instance == null)
			{
                s_Instance = new PhysicalSystemLogic();
                s_Instance.Init();
            }
			
			return s_Instance;
		}
	}

    /// <summary>
    /// 领取体力奖励结束时间
    /// </summary>
    public long ApRewardEndTime
    {
        set{
            m_ApRewardEndTime = value;
        }
        get{
            return m_ApRewardEndTime;
        }
    }

    /// <summary>
    /// 是否显示体力奖励
    /// </summary>
    public bool bShowActionPowerReward
    {
        get {
            return m_bShowActionPowerReward;
        }
        set {
            m_bShowActionPowerReward = value;
        }
    }

    /// <summary>
    /// 保存升级前的级数
    /// </summary>
    public int nSourceLevel
    {
        set { m_SourceLevel = value; }
        get { return m_SourceLevel; }
    }

    /// <summary>
    /// 保存升级后的级数
    /// </summary>
    public int nCurrLevel
    {
        set { m_CurrLevel = value; }
        get { return m_CurrLevel; }
    }
    
    //体力上限
    public int nPhysicalPointMaxValue
    {
        set
        {
            m_nPhysicalPointMaxValue = value;
        }
        get
        {
            return m_nPhysicalPointMaxValue;
        }
    }

    public DateTime CurDataTime
    {
        get
        {
            return m_CurDataTime;
        }
        set
        {
            m_CurDataTime = value;
        }
    }

    //体力回复时间间隔
    public float fPhysicalUpTime
    {
        set
        {
            m_fPhysicalUpTime = value;
        }
        get
        {
            return m_fPhysicalUpTime;
        }
    }

    //体力每次回复的值
    public int nReplyPhysicalPoint
    {
        set
        {
            m_nReplyPhysicalPoint = value;
        }
        get
        {
            return m_nReplyPhysicalPoint;
        }
    }

    //当前体力值
    public int nCurPhysicalPoint
    {
        set
        {
            m_nCurPhysicalPoint = value;
        }
        get
        {
            return m_nCurPhysicalPoint;
        }
    }

    //收到服务器更新体力指令
    public bool bSeverResponse
    {
        get
        {
            return m_bSeverResponse;
        }
        set
        {
            m_bSeverResponse = value;
        }
    }

    //初始（登陆）
    public void Init()
    {
        // Runs once from the Instance getter. The first interval is therefore measured from
        // creation, not from LoaderData.
        CurDataTime = System.DateTime.Now;
        bSeverResponse = false;
        bShowActionPowerReward = false;
        ApRewardEndTime = 0;
    }

    //读表数据
    public void LoaderData()
    {
        // Without ActionPowerCfg, the interval and recovery amount keep their previous values,
        // which are zero on a fresh instance.
        if (GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().ActionPowerCfg != null)
        {
            // Multiplied by 60 because Update adds this value as seconds. A RecoveryTime of 5
            // gives a 300-second interval.
            fPhysicalUpTime = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().ActionPowerCfg.RecoveryTime * 60;
            nReplyPhysicalPoint = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().ActionPowerCfg.RecoveryValue;
        }

        //得到最大体力值
        if (null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            // Skipped when no player is controlled yet, which leaves the cap unchanged.
            setPhysicalPointMaxValue(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.Level);
        }

        // The current value is reset to 0 here.
        nCurPhysicalPoint = 0;
    }

    //当体力值到达设置的上限时不需要在计算体力值
    public bool CanPhysicalUpByTime()
    {
        // With a cap of 0 (no matching level row), any non-negative value counts as full, and the
        // countdown stops.
        if (nCurPhysicalPoint >= nPhysicalPointMaxValue)
        {
            return false;
        }
        return true;
    }

    public void Update()
    {
        // The reward button expires when server time reaches the end timestamp. The timestamp is
        // cut from milliseconds to whole seconds before it is converted to local time.
        if (bShowActionPowerReward)
        {
            System.DateTime rewardedTime = MathUtility.TransSrvTimeStampToLocalTime((int)(ApRewardEndTime / 1000));
            System.DateTime r2 = GlobalValue.ServerSysDateTime.AddSeconds(Time.realtimeSinceStartup);
            if (GlobalValue.ServerSysDateTime >= rewardedTime)
            {
                bShowActionPowerReward = false;
                bShowActionPowerRewardBtn(bShowActionPowerReward);
            } 
        }
        // When full, the "full" message replaces the countdown and CurDataTime stays at now.
        // Recovery then restarts a whole interval after the value first drops below the cap.
        if (!CanPhysicalUpByTime())
        {
            string str = string.Empty;
            if(null != GlobalScriptInstanceMgr.Instance._DataLoader)
            {
                str = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.ACTIONPOWER_VALUEFULL);            
            }
            //重新显示体力
            EventMgr.Instance.FireEvent(EEventType.ActionPower_PointFull, str);
            CurDataTime = System.DateTime.Now;
            return;
        }
        //获取当前时间
        System.DateTime curDataTime = System.DateTime.Now;
        //计算时间差
        System.TimeSpan DistTime = CurDataTime.AddSeconds(fPhysicalUpTime) - curDataTime;
        string strSecond = string.Empty;
        // Seconds are zero-padded to two digits, so 65 seconds prints as "1:05". Only Minutes and
        // Seconds are used, so hours are not shown.
        if (DistTime.Seconds < 10)
        {
            strSecond = "0" + DistTime.Seconds.ToString();
        }
        else
        {
            strSecond = DistTime.Seconds.ToString();
        }
        string time = DistTime.Minutes + ":" + strSecond;
        EventMgr.Instance.FireEvent(EEventType.ActionPower_PointUpTime, time);
        // This method never adds points. When an interval ends it only restarts the countdown; the
        // value rises only through UpdateCurPhysicalPoint.
        if (DistTime <= System.TimeSpan.Zero)
        {
            CurDataTime = System.DateTime.Now;
        }
    }

    //体力更新
    public void UpdateCurPhysicalPoint(int nValue)
    {
        // nValue may be negative to spend points. The result is not clamped to 0 or to the cap,
        // and the UI refresh event fires after every change.
        nCurPhysicalPoint += nValue;

        //显示体力值
        setPhysicalUI();
    }


    //保存等级最大体力
    public void setPhysicalPointMaxValue(int nLevel)
    {

        // Linear scan of the level table. If several rows share a level, the last one wins; if
        // none matches, the cap becomes 0.
        List<Level> allLevel = GlobalScriptInstanceMgr.Instance._DataLoader.GetLevel();

        int actionPowerMaxValue = 0;
        int nLevelUpAward = 0;
        for (int i = 0; i < allLevel.Count; ++i)
        {
            if (allLevel[i].NLevel == nLevel)
            {
                actionPowerMaxValue = allLevel[i].ActionPowerMaxValue;
                nLevelUpAward = allLevel[i].ActionPowerLevelUpAward;
            }
        }

        // The UI refresh event below fires even when the cap did not change.
        nPhysicalPointMaxValue = actionPowerMaxValue;
        
        //记录玩家等级升级导致体力上限变化
        setPhysicalUI();
        
    }


    //获取从多少级升上去的
    public string showLevelUpMsg()
    {
        // One pass finds the new level's cap and adds ActionPowerLevelUpAward over the levels in
        // (nSourceLevel, nCurrLevel]. Going from level 3 to level 5 adds the awards of levels 4
        // and 5, not level 3.
        List<Level> allLevel = GlobalScriptInstanceMgr.Instance._DataLoader.GetLevel();
        int actionPowerMaxValue = 0;
        int nLevelUpAward = 0;
        int awardTotleValue = 0;
        int nSourceLevelActionPowerMaxValue = 0;
        for (int i = 0; i < allLevel.Count; ++i)
        {
            if (allLevel[i].NLevel == nSourceLevel)
            {
                nSourceLevelActionPowerMaxValue = allLevel[i].ActionPowerMaxValue;
            }
            if (allLevel[i].NLevel == nCurrLevel)
            {
                actionPowerMaxValue = allLevel[i].ActionPowerMaxValue;
                nLevelUpAward = allLevel[i].ActionPowerLevelUpAward;
            }
            if (allLevel[i].NLevel > nSourceLevel && allLevel[i].NLevel <= nCurrLevel)
            {
                awardTotleValue += allLevel[i].ActionPowerLevelUpAward;
            }
                
        }
        //得到文本
        string strMessage = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.ACTIONPOWER_LEVELUP);

        //替换参数
        strMessage = strMessage.Replace("{1}", awardTotleValue.ToString());
        // {1} gets the summed award and {2} the cap at nCurrLevel. A placeholder missing from the
        // text is simply not replaced.
        strMessage = strMessage.Replace("{2}", actionPowerMaxValue.ToString());

        return strMessage;
    }

    //这里进行播放的时候进行检测：true为可以播放，false为不可以
    public bool CanPlayAll(int fValue)
    {
        // Equal values pass, so a cost exactly equal to the current points is allowed.
        if (fValue > nCurPhysicalPoint)
        {
            //体力值不足
            return false;
        }
        return true;
    }

    //每次体力值回复请求服务器（每N秒回复X体力值）
    void RequestAddPhysicalPointTimeUp()
    {
    }

    //更新界面UI
    void setPhysicalUI()
    {
        //显示体力值
        EventMgr.Instance.FireEvent(EEventType.ActionPower_UpdatePoint, null);
    }

    public void BuyPhysicalPoint()
    {
        // Without ActionPowerCfg no box is shown. This also keeps SendBuyPhysicalPointMsg from
        // running, since it is reached only through this box's confirm.
        if (GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().ActionPowerCfg == null)
        {
            return;
        }
        int nTimes = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().ActionPowerCfg.BuyTimesEverydayCounter;

        //获取服务器购买次数计数
        int clientCount = ControlPlayer.GetDayLoop8CounterInt(nTimes);

        List<ActionPowerMarketInfo> marketInfo = GlobalScriptInstanceMgr.Instance._DataLoader.GetActionPowerMarketInfo();

        // The counter is taken as today's purchase count, and adding 1 picks the price row for the
        // next purchase. For example, after 2 buys today it looks for the row with EverydayNum 3.
        clientCount ++;

        if (marketInfo == null)
        {
            return;
        }

        //获取消费
        ActionPowerMarketInfo _marketInfo = null;
        for (int i = 0; i < marketInfo.Count; ++i)
        {
            if (marketInfo[i].EverydayNum == clientCount)
            {
                _marketInfo = marketInfo[i];
            }
        }
        
        // If no row matches that purchase number, the method ends silently and no message is
        // shown.
        if (_marketInfo == null)
        {
            return;
        }
        //不同货币类型的奖励表现也有不同吧！
        string strMessage = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.ACTIONPOWER_BUY);
        // {0} is the cost, {1} the currency name, {2} the amount received and {3} the purchase
        // number. A currency type outside the three branches leaves {1} unreplaced.
        strMessage = strMessage.Replace("{0}", _marketInfo.CurrencyNum.ToString());
        if (_marketInfo.CurrencyType == (byte)ECurrencyType.EShopCurrencyIB)
        {
            //钻石
            string diamond = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.GAME_DIAMOND);
            strMessage = strMessage.Replace("{1}", diamond);
        }
        else if (_marketInfo.CurrencyType == (byte)ECurrencyType.EShopCurrencyLottery)
        {
            //绑定钻石
            string card = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.Game_Card);
            strMessage = strMessage.Replace("{1}", card);
        }
        else if (_marketInfo.CurrencyType == (byte)ECurrencyType.EShopCurrencyNewFree)
        {
            //非绑定钻石
            string freeDiamond = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.GAME_FREEDIAMOND);
            strMessage = strMessage.Replace("{1}", freeDiamond);
        }
        strMessage = strMessage.Replace("{2}", _marketInfo.CurrencyGetValue.ToString());
        strMessage = strMessage.Replace("{3}", _marketInfo.EverydayNum.ToString());
        // Confirming calls OnDelConfirm, which sends the purchase request; cancelling does
        // nothing.
        MessageBox.Instance.CreateMsgBox(strMessage, OnDelConfirm, null);
    }

    void OnDelConfirm(bool ok, object param)
    {
        if (ok)
        {
            SendBuyPhysicalPointMsg();
        }
    }

    //发送服务器，购买一个值一次体力值
    void SendBuyPhysicalPointMsg()
    {
        ZenmeTec.CSBuyPowerMsg _CSBuyPowerMsg = new ZenmeTec.CSBuyPowerMsg();
        int nTimes = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().ActionPowerCfg.BuyTimesEverydayCounter;
        int clientCount = ControlPlayer.GetDayLoop8CounterInt(nTimes);
        // The request is sent with no fields set.
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(_CSBuyPowerMsg);

    }


    /// <summary>
    /// 跳舞体力值判断
    /// </summary>
    /// <returns></returns>
    public bool bCanPlayDance()
    {
        // RoomModeValue is the minimum number of points needed to dance; reaching it exactly is
        // enough.
        int need = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().ActionPowerCfg.RoomModeValue;
        int cur = nCurPhysicalPoint;
        if (cur >= need) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 判断体力是否足够
    /// </summary>
    /// <param name="powerNeed"></param>
    /// <returns></returns>
    public bool IsActionPowerEnougth(int powerNeed, bool showMsg) { 
        bool enougth = nCurPhysicalPoint >= powerNeed;
        // Returns the result with no side effects unless showMsg is set, in which case the
        // not-enough box is also shown.
        if (!enougth && showMsg) Instance.showNotEnoughMessageBox();
        return enougth;
    }

    /// <summary>
    /// 体力不够  请求服务器站起来
    /// </summary>
    public void StandUp()
    {
        // Wedding rooms skip the stamina check entirely.
        if (MatchRoom.Instance.bWeddingRoom)
        {
            return;
        }
        int need = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().ActionPowerCfg.RoomModeValue;
        int cur = nCurPhysicalPoint;
        
        if(!bCanPlayDance())
        {
            //建立站起来的消息通知服务器
            //111111111111111111111       ******   体力不足！请点击确定站起！  ******      111111111111111111111
            if (MatchRoom.Instance.IsLeader())
            {
                //队长有一定的提示 
                showNotEnoughMessageBox();
            }
            else
            {
                ZenmeTec.CSStandUpMsg _ZenmeTec = new ZenmeTec.CSStandUpMsg();
                GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(_ZenmeTec);
                MessageBox.Instance.CreateMessageIdBoxOnlyOk(MESSAGE_ID.ACTIONPOWER_NOENOUGHBYGAME, null, null);
            }
        }
    }

    public void showNotEnoughMessageBox()
    {
        MessageBox.Instance.CreateMessageIdBoxOnlyOk(MESSAGE_ID.ACTIONPOWER_NOTENOUGH, null, null);
    }

    /// <summary>
    /// 提示钻石不足
    /// </summary>
    public void showDiamandNotEnoughMessageBox()
    {
         // Confirming opens the recharge screen through OnDelConfirm3.
         MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.GOLD_RECHARGE, OnDelConfirm3, null);
    }

    void OnDelConfirm3(bool ok, object param)
    {
        if (ok)
        {
            RechargeSystem.Instance.OpenRechargeUI();
        }
    }

    public void bShowActionPowerRewardBtn(bool bVisable)
    {
        // Does nothing while GameMainUI is null, even though the caller may already have changed
        // bShowActionPowerReward.
        if (null == GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.GameMainUI.bShowActionPowerRewardBtn(bVisable);
    }

    /// <summary>
    /// 按钮事件
    /// </summary>
    public void OnClickTakeRewardBtn()
    {
        // Sends an empty claim request; no local state changes here.
        ZenmeTec.CSTakePowerRewradMsg msg = new ZenmeTec.CSTakePowerRewradMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    /// <summary>
    /// 弹出提示
    /// </summary>
    public void ShowTakePowerRewardMessage(int powerValue, long beginTime, long endTime)
    {
        // endTime is in milliseconds. It is converted to local time and shown as H:MM with the
        // minutes zero-padded, for example 9:05.
        System.DateTime rewardedTime = MathUtility.TransSrvTimeStampToLocalTime((int)(endTime / 1000));
        string strMinute = string.Empty;
        if (rewardedTime.Minute < 10)
        {
            strMinute = "0" + rewardedTime.Minute.ToString();
        }
        else
        {
            strMinute = rewardedTime.Minute.ToString();
        }
        string strRewardedTime = rewardedTime.Hour + ":" + strMinute;
        MessageBox.Instance.CreateMessageIdBoxOnlyOk(MESSAGE_ID.ACTIONPOWER_TAKEREWARD, OnDelConfirm4, null, powerValue, strRewardedTime);
    }

    void OnDelConfirm4(bool ok, object param)
    {
        // The reward button is hidden whichever answer the box returns.
        bShowActionPowerRewardBtn(false);
    }
}
