/*
 * Holds the client copy of the sign-in activity: the award tables from RecvSignInAwards and the
 * per-day and per-milestone state from RecvSignInState. UI code asks about one-based day numbers,
 * while DailyState and the outgoing message use zero-based indexes, so most queries subtract one
 * before indexing. SignIn sends today's request at once, or sends an earlier day after a paid
 * confirmation. RecvSignInResult then records the day, queues newly reached collective milestones
 * in SignInCollectList and fires refresh events. Dates count from FirstDayTimestamp, and day 1 is
 * that date.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;

public class ActiveSingIn
{
    #region Const

    /// <summary>
    /// Per-day values in DailyState: 0 not signed, 1 signed on its own date, 2 signed later.
    /// </summary>
    const int SignInState_NoSignIn = 0;
    const int SignInState_SignIn = 1;
    const int SignInState_ReSignIn = 2;

    #endregion

    #region Protected

    /// <summary>
    /// Last state message received. DailyState holds one byte per day. CollectiveState holds one
    /// entry per collective award in list order, nonzero once collected. While this is null,
    /// queries return defaults.
    /// </summary>
    SCSignInStateMsg signInStateMsg;

    /// <summary>
    /// Thresholds reached by the last successful sign-in, taken from the front by the award tip
    /// handler.
    /// </summary>
    List<int> signInCollectList = new List<int>();

    List<SignInAward> commonSignInAwardList = new List<SignInAward>();

    /// <summary>
    /// CollectiveState is indexed by position in this list.
    /// </summary>
    List<SignInAward> collectiveSignInAwardList = new List<SignInAward>();

    public bool CanShowSignInUI = false;
    #endregion

    #region Public Functions

    static readonly ActiveSingIn s_Instance = new ActiveSingIn();
    public static ActiveSingIn Instance
    { get { return s_Instance; } }

    //个人签到详情
    public List<int> SignInCollectList
    {
        get { return signInCollectList; }
    }

    //通用签到奖励
    public List<SignInAward> CommonSignInAwardList
    {
        get { return commonSignInAwardList; }
    }

    //一系列签到奖励
    public List<SignInAward> CollectiveSignInAwardList
    {
        get { return collectiveSignInAwardList; }
    }

    //获取通用签到奖励
    public SignInAward GetSignInAward(int day)
    {
        // Day 1 reads index 0. Day 0 or any day past the end of the list returns null.
        --day;
        if (commonSignInAwardList == null)
        {
            return null;
        }
        if (day < 0 || day >= commonSignInAwardList.Count)
        {
            return null;
        }
        return commonSignInAwardList[day];
    }

    //获取签到状态
    public byte GetSignInState(int day)
    {
        --day;
        if (signInStateMsg == null || signInStateMsg.DailyState == null)
        {
            // With no state or an out-of-range day this reports 1, so isSignIn is true and
            // canSignIn is false for that day.
            return 1;
        }
        if (day < 0 || day >= signInStateMsg.DailyState.Count)
        {
            return 1;
        }
        return signInStateMsg.DailyState[day];
    }

    //设置签到状态
    public void SetSignInState(int day, byte state)
    {
        // Unlike GetSignInState, the index here is zero-based and is not decremented. A missing
        // message or an out-of-range index changes nothing.
        if (signInStateMsg == null || signInStateMsg.DailyState == null)
        {
            return;
        }
        if (day < 0 || day >= signInStateMsg.DailyState.Count)
        {
            return;
        }
        signInStateMsg.DailyState[day] = state;
    }

    //获取串联签到奖励
    public SignInAward GetSignInCollectiveAward(int day)
    {
        if (collectiveSignInAwardList == null)
        {
            return null;
        }
        // For collective awards DayIndex holds the number of signed days required, so this finds
        // the award for a threshold. The first match wins.
        for (int i = 0; i < collectiveSignInAwardList.Count; ++i)
        {
            if (collectiveSignInAwardList[i] != null && collectiveSignInAwardList[i].Award != null
                && collectiveSignInAwardList[i].Award.DayIndex == day)
            {
                return collectiveSignInAwardList[i];
            }
        }
        return null;
    }

    //是否签到
    public bool isSignIn(int day)
    {
        return GetSignInState(day) != SignInState_NoSignIn;
    }

    //是否重签
    public bool isReSignIn(int day)
    {
        return GetSignInState(day) == SignInState_ReSignIn;
    }

    //该奖励是否已经领取
    public bool isCollectiveSignIn(int day)
    {
        if (collectiveSignInAwardList == null || signInStateMsg == null || signInStateMsg.CollectiveState == null)
        {
            return false;
        }
        for (int i = 0; i < collectiveSignInAwardList.Count; ++i)
        {
            // The award's position i, not its threshold, selects the CollectiveState entry. If no
            // entry exists at that position, the award counts as not collected.
            if (collectiveSignInAwardList[i] != null && collectiveSignInAwardList[i].Award != null && 
                collectiveSignInAwardList[i].Award.DayIndex == day
                && signInStateMsg.CollectiveState.Count > i)
            {
                return signInStateMsg.CollectiveState[i] != 0;
            }
        }
        return false;
    }

    //该天是否可签到
    public bool canSignIn(int day)
    {
        // Only unsigned days qualify. The day's date (first day plus day-1) must also not be after
        // the local date. Example: if day 1 was Monday, day 3 becomes signable on Wednesday and
        // stays signable afterwards.
        if (GetSignInState(day) != SignInState_NoSignIn)
        {
            return false;
        }
        --day;
        DateTime firstSignInDate = MathUtility.TransSrvTimeStampToLocalTime(signInStateMsg.FirstDayTimestamp).AddDays(day);
        if (firstSignInDate.Date > DateTime.Now.Date)
        {
            return false;
        }
        return true;
    }

    //今天是否可签到
    public bool canSignInToday()
    {
        if (signInStateMsg == null)
        {
            return false;
        }
        return canSignIn(TodayDelta());
    }
    //今天是第几天
    public int TodayDelta()
    {
        if (signInStateMsg == null)
        {
            return 0;
        }
        // Whole calendar days from the first day's date to the server date, plus one. If the
        // activity started three days ago, this gives 4.
        DateTime firstSignInDate = MathUtility.TransSrvTimeStampToLocalTime(signInStateMsg.FirstDayTimestamp).Date;
        DateTime nowDate = GlobalValue.ServerSysDateTime.Date;
        TimeSpan deltaTime = nowDate - firstSignInDate;
        return deltaTime.Days + 1;
    }
    //是否是今天
    public bool isToday(int day)
    {
        if (signInStateMsg == null)
        {
            return false;
        }
        --day;
        // Compares the first day plus day-1 with the local date, so on the first date day 1 is
        // today.
        return MathUtility.TransSrvTimeStampToLocalTime(signInStateMsg.FirstDayTimestamp).AddDays(day).Date == DateTime.Now.Date;
    }

    //获取补签消费
    public int GetReSignInPay(int day)
    {
        if (signInStateMsg == null || signInStateMsg.DailyState == null)
        {
            return 0;
        }
        // Day is one-based here.
        if (day < 1 || day > signInStateMsg.DailyState.Count)
        {
            return 0;
        }
        // The price tier is the number of re-signed days plus this one. With two days already
        // re-signed, tier 3 is looked up, and a missing config entry gives 0.
        int signInCount = 1;//当前已补签天数加上本次补签
        for (int i = 0; i < signInStateMsg.DailyState.Count; ++i)
        {
            if (signInStateMsg.DailyState[i] == SignInState_ReSignIn)
            {
                ++signInCount;
            }
        }
        ReNewSign reNewSignCfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetReNewSign(signInCount);
        return reNewSignCfg == null ? 0 : reNewSignCfg.ReNewSignPay;
    }
    #endregion

    #region Send

    //签到
    public void SignIn(int day)
    {
        // For a day other than today, the player first confirms the re-sign price. The day travels
        // as the callback parameter to OnSignInCallBack.
        if (isToday(day))
        {
            SendSignIn(day);
        }
        else
        {
            int reSignInPay = GetReSignInPay(day);
            MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.SIGNIN_RESIGN_PAY_TIP, OnSignInCallBack, day, reSignInPay);
        }
    }

    //补签提示回调
    public void OnSignInCallBack(bool ok, object param)
    {
        if (ok)
        {
            int day = (int)param;
            SendSignIn(day);
        }
    }

    public void SendSignIn(int day)
    {
        // Day 1 is sent as index 0.
        --day;
        CSSignInMsg msg = new CSSignInMsg();
        msg.DayIndex = (byte)day;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    #endregion

    #region Recv

    public void RecvSignInResult(SCSignInResultMsg msg)
    {
        if (msg == null || signInStateMsg == null || signInStateMsg.DailyState == null
            || signInStateMsg.CollectiveState == null)
        {
            return;
        }
        if (msg.DayIndex < 0 || msg.DayIndex >= signInStateMsg.DailyState.Count)
        {
            return;
        }
        // 0xFF marks a failed sign-in in the SignIn_SignInResult event. On success the event
        // carries the zero-based index.
        byte day = 0xFF;
        if (msg.Successful)
        {
            // The index is made one-based again for isToday. The stored state records whether the
            // day was signed on its own date or later.
            byte state = isToday(msg.DayIndex + 1) ? (byte)SignInState_SignIn : (byte)SignInState_ReSignIn;
            SetSignInState(msg.DayIndex, state);
            // Replaces the milestone queue rather than appending to it.
            signInCollectList = CheckCollectiveSignInState();
            day = msg.DayIndex;
        }
        EventMgr.Instance.FireEvent(EEventType.SignIn_SignInResult, day);
        // Fired even on failure, so the panel redraws from the current state.
        EventMgr.Instance.FireEvent(EEventType.SignIn_RefreshSignInState, signInStateMsg);
    }

    public List<int> CheckCollectiveSignInState()
    {
        List<int> collectiveAwardList = new List<int>();
        if (collectiveSignInAwardList == null ||
            signInStateMsg == null || signInStateMsg.DailyState == null || signInStateMsg.CollectiveState == null)
        {
            return collectiveAwardList;
        }
        // Days signed on time and days re-signed both count toward thresholds.
        int signInCount = 0;
        for (int i = 0; i < signInStateMsg.DailyState.Count; ++i)
        {
            if (signInStateMsg.DailyState[i] != SignInState_NoSignIn)
            {
                ++signInCount;
            }
        }
        for (int i = 0; i < collectiveSignInAwardList.Count; ++i)
        {
            SignInAward award = collectiveSignInAwardList[i];
            // An award counts as newly reached when the signed count meets its threshold and
            // CollectiveState has no entry at its position. Appending 1 marks it, so later calls
            // skip it. Example: thresholds 3 and 7, one existing entry and 7 signed days return
            // only 7 and grow CollectiveState to two entries. The append lands at the end, so it
            // matches position i only when every earlier position already has an entry.
            if (award != null && award.Award != null && 
                signInCount >= award.Award.DayIndex && signInStateMsg.CollectiveState.Count <= i)
            {
                collectiveAwardList.Add(award.Award.DayIndex);
                signInStateMsg.CollectiveState.Add(1);
            }
        }
        return collectiveAwardList;
    }

    public void QuerySignInAwards()
    {
        CSSignInAwardsMsg msg = new CSSignInAwardsMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(msg);
    }

    public void RecvSignInAwards(SCSignInAwardsMsg msg)
    {
        if (msg == null || msg.CommonAwards == null || msg.CollectiveAwards == null)
        {
            return;
        }
        // The lists are cleared only after the null checks pass, so an incomplete message keeps
        // the previous tables.
        commonSignInAwardList.Clear();
        for (int i = 0; i < msg.CommonAwards.Count; ++i)
        {
            commonSignInAwardList.Add(new SignInAward(msg.CommonAwards[i]));
        }
        collectiveSignInAwardList.Clear();
        for (int i = 0; i < msg.CollectiveAwards.Count; ++i)
        {
            collectiveSignInAwardList.Add(new SignInAward(msg.CollectiveAwards[i]));
        }
        EventMgr.Instance.FireEvent(EEventType.SignIn_RefreshSignInAward, null);
    }
    public void RecvSignInState(SCSignInStateMsg msg)
    {
        // The message is stored as is, and SetSignInState and CheckCollectiveSignInState later
        // change it in place.
        signInStateMsg = msg;
        EventMgr.Instance.FireEvent(EEventType.SignIn_RefreshSignInState, msg);
    }
    #endregion

    #region UI

    public void OpenSignInUI()
    {
        // Opens as a pop-up child over the current UI.
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.Active_SignIn, GUIBase.EUIShowType.PopChild);
    }

    public void CloseSignInUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.Active_SignIn);
    }

    #endregion
}
