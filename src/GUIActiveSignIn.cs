/*
 * Drives the sign-in panel: a scrollable list of daily awards, a row of cumulative-sign summaries,
 * and three overlays (award tip, detail page and VIP award panel). OnInitMainUI registers nine
 * sign-in event handlers with EventMgr, finds the widgets by hierarchy path, hides the overlays
 * and runs a first refresh from ActiveSingIn.Instance; OnDestroyUI unregisters the same nine
 * handlers. Handlers for sign-in results, details and the VIP list hide the other overlays before
 * showing their own. The static CurrSelectSignInDay records the day whose detail page was last
 * opened.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;

public class GUIActiveSignIn : GUIBase
{
    /// <summary>
    /// 当前选择的签到天（0表示尚未选择）
    /// </summary>
    public static int CurrSelectSignInDay = 0;

    #region 操作接口

    /// <summary>
    /// 显示/隐藏签到奖励的Tip面板
    /// </summary>
    public bool ShowSignInAwardTip
    {
        // Write-only; while the field is still null (before OnInitMainUI assigns it) the call does
        // nothing.
        set
        {
            if (null != signInAwardTip)
            {
                signInAwardTip.gameObject.SetActive(value);
            }
        }
    }

    /// <summary>
    /// 显示/隐藏签到奖励的细节显示面板
    /// </summary>
    public bool ShowSignInDetailPage
    {
        set
        {
            if (null != signInDetailPage)
            {
                signInDetailPage.gameObject.SetActive(value);
            }
        }
    }

    /// <summary>
    /// Unlike the two properties above, this one toggles a bare GameObject rather than the object
    /// of a component.
    /// </summary>
    public bool ShowSignInVipAwardPanel
    {
        set
        {
            if(null != objSignInVipAwardPanel)
            {
                objSignInVipAwardPanel.SetActive(value);
            }
        }
    }

    #endregion

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        //注册消息分发
        EventMgr.Instance.RegisterEvent(EEventType.SignIn_RefreshSignInAward, OnRefreshSignInAward);
        EventMgr.Instance.RegisterEvent(EEventType.SignIn_RefreshSignInState, OnRefreshSignInState);
        EventMgr.Instance.RegisterEvent(EEventType.SignIn_SignInResult, OnSignInResult);
        EventMgr.Instance.RegisterEvent(EEventType.SignIn_SignInResultCollective, OnSignInResultCollective);
        EventMgr.Instance.RegisterEvent(EEventType.SignIn_SignInDetail, OnSignInDetail);
        EventMgr.Instance.RegisterEvent(EEventType.SignIn_ShowSignInAwardTip, OnShowSignInAwardTip);
        EventMgr.Instance.RegisterEvent(EEventType.SignIn_ShowSignInAwardDetail, OnShowSignInAwardDetail);
        EventMgr.Instance.RegisterEvent(EEventType.SignIn_ShowSignInVipAwardPanel, OnShowSignInVipAwardPanel);
        EventMgr.Instance.RegisterEvent(EEventType.SignIn_SignInVipAwardListDir, OnSignInVipAwardListDir);
        // Set before the refresh call below so that refresh can scroll the daily list; it is
        // cleared only once a scroll actually happens.
        firstRefresh = true;
        //获取累积签到的Summary列表
        GameObject pButtonGrid = NGUITools.FindChild(m_UIObject, "Main/Total/Grid");
        if (null != pButtonGrid)
        {
            // Cleared first so running init again does not append duplicate summaries.
            collectiveSignSummary.Clear();
            // Buttons are looked up by two-digit name: i = 1 gives "Button01", i = 12 gives
            // "Button12". Buttons without a SignInDaySummary are skipped, so the list can be
            // shorter than childCount; its order follows the numbering, which OnRefreshSignInAward
            // relies on to pair summary i with collective award i.
            for(int i = 1; i <= pButtonGrid.transform.childCount; ++i)
            {
                string szButtonIndex = i.ToString("D2");
                SignInDaySummary pSignInDaySummary = NGUITools.FindChildComponent<SignInDaySummary>(m_UIObject, "Main/Total/Grid/Button" + szButtonIndex);
                if (null != pSignInDaySummary)
                {
                    collectiveSignSummary.Add(pSignInDaySummary);
                }
            }
        }
        
        signInAwardList = NGUITools.FindChildComponent<OptListCtrl>(m_UIObject, "Main/AwardListPannel"); //奖励列表
        signInAwardTip = NGUITools.FindChildComponent<SignInAwardTip>(m_UIObject, "Main/AwardTipPannel"); //领奖面板
        signInDetailPage = NGUITools.FindChildComponent<SignInDetailPage>(m_UIObject, "Main/AwardDetailPannel"); //领奖（满足条件的）
        objSignInVipAwardPanel = NGUITools.FindChild(m_UIObject, "Main/VipAwardPannel");
        signInVipAwardList = NGUITools.FindChildComponent<OptListCtrl>(m_UIObject, "Main/VipAwardPannel/AwardPanel");

        // Overlays are hidden only after lookup, because the setters ignore null fields.
        ShowSignInAwardTip = false;
        ShowSignInDetailPage = false;
        ShowSignInVipAwardPanel = false;

        //刷新签到面板

        OnRefreshSignInAward(null);
    }

    /// <summary>
    /// Must mirror the registrations in OnInitMainUI; a handler added there needs a matching
    /// removal here.
    /// </summary>
    public override void OnDestroyUI()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.SignIn_RefreshSignInAward, OnRefreshSignInAward);
        EventMgr.Instance.UnRegisterEvent(EEventType.SignIn_RefreshSignInState, OnRefreshSignInState);
        EventMgr.Instance.UnRegisterEvent(EEventType.SignIn_SignInResult, OnSignInResult);
        EventMgr.Instance.UnRegisterEvent(EEventType.SignIn_SignInResultCollective, OnSignInResultCollective);
        EventMgr.Instance.UnRegisterEvent(EEventType.SignIn_SignInDetail, OnSignInDetail);
        EventMgr.Instance.UnRegisterEvent(EEventType.SignIn_ShowSignInAwardTip, OnShowSignInAwardTip);
        EventMgr.Instance.UnRegisterEvent(EEventType.SignIn_ShowSignInAwardDetail, OnShowSignInAwardDetail);
        EventMgr.Instance.UnRegisterEvent(EEventType.SignIn_ShowSignInVipAwardPanel, OnShowSignInVipAwardPanel);
        EventMgr.Instance.UnRegisterEvent(EEventType.SignIn_SignInVipAwardListDir, OnSignInVipAwardListDir);
    }

    public override void OnFocus(object obj)
    {
        // The chat widget is shown only while the chat UI itself is not showing.
        if (m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
        {
            PublicUIMgr.Instance.ShowChatWidget = false;
        }
        else
        {
            PublicUIMgr.Instance.ShowChatWidget = true;
        }
    }

    #region EventHandler

    /// <summary>
    /// The param is not read; OnInitMainUI calls this with null.
    /// </summary>
    private void OnRefreshSignInAward(object param)
    {
        //刷新每日签到的数据
        List<SignInAward> commonSignInAwardList = ActiveSingIn.Instance.CommonSignInAwardList;
        if (null == commonSignInAwardList)
        {
            return;
        }
        if (null != signInAwardList)
        {
            // The identity delegate passes each SignInAward to the list as an
            // OptListCtrl.OptListItem.
            signInAwardList.UpdateItemList(commonSignInAwardList.ConvertAll<OptListCtrl.OptListItem>(delegate(SignInAward award)
            { 
                return award;
            }), false);
        }
        //刷新累积签到的数据
        List<SignInAward> collectiveSignInAwardList = ActiveSingIn.Instance.CollectiveSignInAwardList;
        // Collective summaries are updated only when award count and summary count match exactly;
        // on any mismatch the whole row is left unchanged.
        if (null != collectiveSignInAwardList && collectiveSignInAwardList.Count == collectiveSignSummary.Count)
        {
            for(int i = 0; i < collectiveSignInAwardList.Count; ++i)
            {
                collectiveSignSummary[i].SetInfo(collectiveSignInAwardList[i]);
            }
        }
        //如果此次为第一次刷新，解决本月今天没有签到时只能看到前3条数据的问题
        if (firstRefresh)
        {
            int iTodayDelta = ActiveSingIn.Instance.TodayDelta();
            // Ceiling division into rows of 6 days: TodayDelta 14 gives 2 + 1 = 3, so MoveCell(1)
            // is called; TodayDelta 12 gives 2, no scroll happens and firstRefresh stays true for
            // the next refresh.
            int iTargetGrid = iTodayDelta / 6 + ((iTodayDelta % 6) > 0 ? 1 : 0);
            if (iTargetGrid >= 3)
            {
                iTargetGrid -= 2;
                if (null != signInAwardList)
                {
                    signInAwardList.MoveCell(iTargetGrid);
                }
                firstRefresh = false;
            }
        }
    }

    private void OnRefreshSignInState(object param)
    {
        // Anything other than an SCSignInStateMsg with a DailyState list returns without changes.
        SCSignInStateMsg msg = param as SCSignInStateMsg;
        if (null == msg || null == msg.DailyState)
        {
            return;
        }
        //刷新每日签到的状态
        for (int i = 0; i < msg.DailyState.Count; ++i)
        {
            // Only the number of DailyState entries is used here; SetSignState takes no argument.
            // Entries that are not SignInDaySummary are skipped.
            SignInDaySummary signInDaySummary = signInAwardList.GetSummary(i) as SignInDaySummary;
            if (null == signInDaySummary)
            {
                continue;
            }
            signInDaySummary.SetSignState();
        }

        //刷新累积签到的状态
        if (null != msg.CollectiveState && msg.CollectiveState.Count <= collectiveSignSummary.Count)
        {
            for(int i = 0; i < msg.CollectiveState.Count; ++i)
            {
                SignInDaySummary collectiveSummary = collectiveSignSummary[i];
                if (null == collectiveSummary)
                {
                    continue;
                }
                collectiveSummary.SetSignState();
            }
        }
    }

    private void OnSignInResult(object param)
    {
        if (null != signInAwardTip)
        {
            //隐藏签到奖励细节面板
            ShowSignInDetailPage = false;
            ShowSignInVipAwardPanel = false;
            // The param must be a boxed byte, or the unboxing throws. 255 means no tip, though the
            // detail page and VIP panel are still hidden; otherwise index 0 fetches day 1.
            byte index = (byte)param;
            if (255 != index)
            {
                //设置领取奖励的Tip
                signInAwardTip.SetTip(ActiveSingIn.Instance.GetSignInAward(index + 1));
                ShowSignInAwardTip = true;
            }
        }
    }

    private void OnSignInResultCollective(object param)
    {
        // The param must be a boxed int; when no award exists for that day nothing changes.
        int collectiveDay = (int)param;
        SignInAward award = ActiveSingIn.Instance.GetSignInCollectiveAward(collectiveDay);
        if (null != award)
        {
            signInAwardTip.SetTip(award);
            //隐藏签到奖励细节面板
            ShowSignInDetailPage = false;
            ShowSignInVipAwardPanel = false;
            ShowSignInAwardTip = true;
        }
    }

    private void OnSignInDetail(object param)
    {
        //领取某日的签到奖励
        if (null != signInDetailPage)
        {
            // A param that is not a SignInAward still reaches SetInfo as null and the page is
            // shown, but CurrSelectSignInDay keeps its old value.
            SignInAward award = param as SignInAward;
            signInDetailPage.SetInfo(award);
            //隐藏签到奖励面板
            ShowSignInAwardTip = false;
            ShowSignInVipAwardPanel = false;
            ShowSignInDetailPage = true;
            if (null != award)
            {
                CurrSelectSignInDay = award.Award.DayIndex;
            }
        }
    }

    private void OnShowSignInAwardTip(object param)
    {
        // The param must be a boxed bool.
        bool bShow = (bool)param;
        ShowSignInAwardTip = bShow;
    }

    private void OnShowSignInAwardDetail(object param)
    {
        bool bShow = (bool)param;
        ShowSignInDetailPage = bShow;
    }

    /// <summary>
    /// Assigned in OnInitMainUI; while it is null the VIP panel handlers return early.
    /// </summary>
    private OptListCtrl signInVipAwardList = null;

    private void OnShowSignInVipAwardPanel(object param)
    {
        if (null == signInVipAwardList)
        {
            return;
        }
        // A param that is not a List<VipSignAward> hides the panel instead.
        List<VipSignAward> showData = param as List<VipSignAward>;
        if (showData != null)
        {
            ShowSignInAwardTip = false;
            ShowSignInDetailPage = false;
            ShowSignInVipAwardPanel = true;
            int nVipLvl = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.VipLvl;
            int nVipAwardIndex = 0;
            VipSignAward data = null;
            List<SignInVipAward> vipAwardList = new List<SignInVipAward>();
            for (int i = 0; i < showData.Count; ++ i)
            {
                data = showData[i];
                if (null == data)
                {
                    continue;
                }
                // Ends as the last index whose level range holds the player's VIP level. With
                // level 5 and ranges 0–3, 4–6 and 7–9, the index is 1 and ForceMoveCell(-1) is
                // called; with no match it stays 0 and the list does not move.
                if (nVipLvl >= data.StartLevel && nVipLvl <= data.EndLevel)
                {
                    nVipAwardIndex = i;
                }
                vipAwardList.Add(new SignInVipAward(data));
            }
            signInVipAwardList.UpdateItemList(vipAwardList.ConvertAll<OptListCtrl.OptListItem>(delegate(SignInVipAward award)
            {
                return award;
            }), false);
            if (0 != nVipAwardIndex)
            {
                signInVipAwardList.ForceMoveCell(-nVipAwardIndex);
            }
        }
        else
        {
            ShowSignInVipAwardPanel = false;
        }
    }

    private void OnSignInVipAwardListDir(object param)
    {
        // true moves one cell with +1 and false with -1.
        bool bDir = (bool)param;
        if (null != signInVipAwardList)
        {
            //MoveCell中参数如果为正则往左边移动，为负则往右边移动
            signInVipAwardList.MoveCell(bDir ? 1 : -1);
        }
    }

    #endregion

    /// <summary>
    /// See OnInitMainUI and OnRefreshSignInAward for when it is set and cleared.
    /// </summary>
    private bool firstRefresh;

    private OptListCtrl signInAwardList = null;

    private SignInAwardTip signInAwardTip = null;

    private SignInDetailPage signInDetailPage = null;

    private GameObject objSignInVipAwardPanel = null;

    /// <summary>
    /// Filled in OnInitMainUI in button-number order.
    /// </summary>
    private List<SignInDaySummary> collectiveSignSummary = new List<SignInDaySummary>();
}
