/*
 * Runs the compose screen: a paged list of compose entries on the left, a detail list for a chosen
 * entry, and a right-hand area that shows either the entry's context or one detail's context.
 * EventMgr events drive all of it; they are registered in OnInitMainUI and removed in OnDestroyUI,
 * while ComposeMgr supplies the data and receives accept, detail and exchange requests. Each
 * incoming page is merged into m_lstFilterCompose, an Active entry is moved to the front, and the
 * list is redrawn. Clicking an entry clones its row, slides the clone into place and opens the
 * detail list, and Return undoes all of that.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GUICompose : GUIBase
{
    /// <summary>
    /// Loading overlay script shown and hidden through VisiableAllLoading; stays null if the
    /// Loading/Back object is not found.
    /// </summary>
    LoadingWaitEvent m_LoadingScript = null;
    ComposeDetailContext m_DetailContext = new ComposeDetailContext();
    ComposeContext m_ComposeContext = new ComposeContext();
    GameObject m_objReturn = null;
    GameObject m_objComposePanel = null;
    GameObject m_objDetailPanel = null;
    GameObject m_objLv1Parent = null;
    OptListCtrl m_ComposeInfoOptList = null;
    OptListCtrl m_ComposeDetailList = null;
    /// <summary>
    /// Copy of the clicked entry row, parented under m_objLv1Parent while the detail list is open;
    /// the two fields below point into it and are cleared with it.
    /// </summary>
    GameObject m_objCloneComposeInfo = null;
    UISprite m_CloneStatusSprite = null;
    GameObject m_CloneExchangeStatus = null;
    /// <summary>
    /// Last clicked detail row. UpdateDetailContext only acts on data with the same UniqueId, so
    /// replies for earlier clicks are ignored. Return and OnDestroyUI reset it to null.
    /// </summary>
    ComposeDetailData m_SelectDetail = null;
    /// <summary>
    /// Entries shown in the info list, in display order. Index 0 is the one whose context is
    /// displayed by UpdateComposeList.
    /// </summary>
    List<OptListCtrl.OptListItem> m_lstFilterCompose = new List<OptListCtrl.OptListItem>();
    float m_fStartTime = 0.0f;
  
    /// <summary>
    /// All handlers are registered before ComposeMgr.SendVersion is called, so events that follow
    /// from it have a listener. Each lookup is null-checked, so a missing object leaves its field
    /// null and the features that use it do nothing.
    /// </summary>
    public override void OnInitMainUI(AssetBundle AssetData)
    {

        if (null != GUIBase.m_PlayerControl.ControlPlayer)
        {
            GUIBase.m_PlayerControl.ControlPlayer.Visiable(false);
        }


        EventMgr.Instance.RegisterEvent(EEventType.Item_Add, new HandleEvent(AddItem));
        EventMgr.Instance.RegisterEvent(EEventType.Compose_Accept, new HandleEvent(AcceptCompose));
        EventMgr.Instance.RegisterEvent(EEventType.Compose_VisiableAllLoading, new HandleEvent(VisiableAllLoading));
        EventMgr.Instance.RegisterEvent(EEventType.Compose_UpdateCompose, new HandleEvent(UpdateCompose));
        EventMgr.Instance.RegisterEvent(EEventType.Compose_ClickComposeInfo, new HandleEvent(ClickComposeInfo));
        EventMgr.Instance.RegisterEvent(EEventType.Compose_ClickComposeDetail, new HandleEvent(ClickComposeDetail));
        EventMgr.Instance.RegisterEvent(EEventType.Compose_Return, new HandleEvent(Return));
        EventMgr.Instance.RegisterEvent(EEventType.Compose_UpdateDetailContext, new HandleEvent(UpdateDetailContext));
        EventMgr.Instance.RegisterEvent(EEventType.Compose_UpdateDetailCount, new HandleEvent(UpdateDetailCount));
        EventMgr.Instance.RegisterEvent(EEventType.Compose_UpdataAcceptCompose, new HandleEvent(UpdataAcceptCompose));
        EventMgr.Instance.RegisterEvent(EEventType.Compose_ExchangePrize, new HandleEvent(ExchangePrize));

        m_DetailContext.Init(m_strUIRoot + "/Main/RightGroup/ChangeGroup");
        m_ComposeContext.Init(m_strUIRoot + "/Main/RightGroup/GetActivityGroup");

        m_objReturn = GameObject.Find(m_strUIRoot + "/Main/LeftArea/Return");
        m_objComposePanel = GameObject.Find(m_strUIRoot + "/Main/LeftArea/ActivityPanel");
        m_objDetailPanel = GameObject.Find(m_strUIRoot + "/Main/LeftArea/ActivityChildPanel");
        m_objLv1Parent = GameObject.Find(m_strUIRoot + "/Main/LeftArea/Lv1Parent");
        if (null != m_objComposePanel)
        {
            UIDraggablePanel scriptDragPanel = m_objComposePanel.GetComponent<UIDraggablePanel>();
            if (null != scriptDragPanel)
            {
                // Reaching a drag border asks the server for the next page, which turns the entry
                // list into an endless scroll.
                scriptDragPanel.onHitBorder = OnHitBorder;
            }
        }


        GameObject objLoading = null;
        objLoading = GameObject.Find(m_strUIRoot + "/Main/Loading/Back");
        if (null != objLoading)
        {
            m_LoadingScript = objLoading.GetComponent<LoadingWaitEvent>();
        }
        objLoading = GameObject.Find(m_strUIRoot + "/Main/LeftArea/ActivityPanel");
        if (null != objLoading)
        {
            m_ComposeInfoOptList = objLoading.GetComponent<OptListCtrl>();
        }
        objLoading = GameObject.Find(m_strUIRoot + "/Main/LeftArea/ActivityChildPanel");
        if (null != objLoading)
        {
            m_ComposeDetailList = objLoading.GetComponent<OptListCtrl>();
        }

        // Starts with both right-hand contexts, the loading overlay, the return button and the
        // detail list hidden; only the entry list is visible.
        m_ComposeContext.Visiable = false;
        m_DetailContext.Visiable = false;

        VisiableAllLoading(false);
        VisiableReturn = false;
        VisiableDetailPanel = false;
        m_SelectDetail = null;
        ComposeMgr.Instance.SendVersion();
    }

    /// <summary>
    /// Restores the player model and removes every handler added in OnInitMainUI. Each one is
    /// unregistered with a delegate built from the same method on this instance.
    /// </summary>
    public override void OnDestroyUI()
    {
        if (null != GUIBase.m_PlayerControl.ControlPlayer)
        {
            GUIBase.m_PlayerControl.ControlPlayer.Visiable(true);
        }
        m_SelectDetail = null;
        m_DetailContext.Clear();
        EventMgr.Instance.UnRegisterEvent(EEventType.Item_Add, new HandleEvent(AddItem));
        EventMgr.Instance.UnRegisterEvent(EEventType.Compose_Accept, new HandleEvent(AcceptCompose));
        EventMgr.Instance.UnRegisterEvent(EEventType.Compose_VisiableAllLoading, new HandleEvent(VisiableAllLoading));
        EventMgr.Instance.UnRegisterEvent(EEventType.Compose_UpdateCompose, new HandleEvent(UpdateCompose));
        EventMgr.Instance.UnRegisterEvent(EEventType.Compose_ClickComposeInfo, new HandleEvent(ClickComposeInfo));
        EventMgr.Instance.UnRegisterEvent(EEventType.Compose_ClickComposeDetail, new HandleEvent(ClickComposeDetail));
        EventMgr.Instance.UnRegisterEvent(EEventType.Compose_Return, new HandleEvent(Return));
        EventMgr.Instance.UnRegisterEvent(EEventType.Compose_UpdateDetailContext, new HandleEvent(UpdateDetailContext));
        EventMgr.Instance.UnRegisterEvent(EEventType.Compose_UpdateDetailCount, new HandleEvent(UpdateDetailCount));
        EventMgr.Instance.UnRegisterEvent(EEventType.Compose_UpdataAcceptCompose, new HandleEvent(UpdataAcceptCompose));
        EventMgr.Instance.UnRegisterEvent(EEventType.Compose_ExchangePrize, new HandleEvent(ExchangePrize));
    }

    public override void OnFocus(object obj)
    {

    }
	
    public override void Update()
    {

    }

    /// <summary>
    /// This screen always requests the Show background state.
    /// </summary>
    public override GUIBase.EBackgroundState showBackgroundState
    {
        get
        {
            return GUIBase.EBackgroundState.Show;
        }
    }

    /// <summary>
    /// Only a border hit with negative y requests more entries. The request starts at
    /// ComposeMgr.ComposeCount, so with 20 entries loaded the next page is requested from index 20.
    /// </summary>
    static void OnHitBorder(Vector3 vDir)
    {
        if (vDir.y < 0.0f)
        {
            int nStartIndex = ComposeMgr.Instance.ComposeCount;
            ComposeMgr.Instance.SendReqComposeInfo(nStartIndex);
        }
    }

    /// <summary>
    /// Adds lTime milliseconds to 1970-01-01 after that date has been passed through the current
    /// time zone's ToLocalTime, and returns the result converted the same way.
    /// </summary>
    public static DateTime GetTime(long lTime)
    {
        DateTime dt1970 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        return TimeZone.CurrentTimeZone.ToLocalTime(dt1970.AddMilliseconds(lTime));
    }

    /// <summary>
    /// Refreshes accept state everywhere it is shown: the entry context, every row in the info
    /// list, and the Gotten sprite on the cloned row when an entry context has data. The foreach
    /// casts each summary to UIComposeInfo.
    /// </summary>
    void UpdataAcceptCompose(object obj)
    {
        m_ComposeContext.UpdateAcceptStatue();

        if (null != m_ComposeInfoOptList &&
            null != m_ComposeInfoOptList.SummaryList)
        {
            foreach(UIComposeInfo info in m_ComposeInfoOptList.SummaryList)
            {
                if (null != info)
                {
                    info.UpdateStatus();
                    info.UpdateExchange();
                }
            }
        }

        if (null != m_ComposeContext.Data)
        {
            UIComposeInfo.UpdateIconStatus(m_ComposeContext.Data.GetComposeStatus(), m_CloneStatusSprite);
        }
    }

    /// <summary>
    /// Moves the first Active entry found at a non-zero index to the front and returns true only
    /// when something moved. An Active entry already at index 0 does not stop the scan. Example:
    /// [A, B, C(Active)] becomes [C, A, B] and returns true, while [A(Active), B] returns false.
    /// </summary>
    bool FirstAccepted(List<OptListCtrl.OptListItem> lstTemp)
    {
        if (null == lstTemp)
        {
            return false;
        }

        for (int i = 0; i < lstTemp.Count; i++)
        {
            ComposeData data = lstTemp[i] as ComposeData;
            if (null == data)
            {
                continue;
            }

            if (data.GetComposeStatus() == ZenmeTec.CourseTaskState.Active)
            {
                // 把这个放到前面!
                if (0 != i)
                {
                    lstTemp.RemoveAt(i);
                    lstTemp.Insert(0, data);

                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// The cast may yield null; RefreshExchangeStatus then returns early.
    /// </summary>
    void UpdateDetailCount(object obj)
    {
        ComposeDetailData data = obj as ComposeDetailData;
        m_DetailContext.UpdateCount(data);
        RefreshExchangeStatus(data);
    }

    /// <summary>
    /// Item gains only matter while a detail context is on screen; in the entry view they are
    /// ignored.
    /// </summary>
    void AddItem(object obj)
    {
        if (false == m_DetailContext.Visiable)
        {
            return;
        }

        m_DetailContext.Refresh();
    }

    /// <summary>
    /// Entries with task id 0 are skipped. If an EXCHANGE course is already running, the accept is
    /// sent only after the player confirms the message box, with the task id passed along as its
    /// parameter.
    /// </summary>
    void AcceptCompose(object obj)
    {
        ComposeData data = obj as ComposeData;
        if (null == data)
        {
            return;
        }

        if (0 == data.CourseTaskID)
        {
            return;
        }

        if (false == data.IsInActiveTime())
        {
            // 不在活动时间
            m_ComposeContext.UpdateAcceptStatue();
            return;
        }

        if (null != CourseLogic.Instance.GetCourse(ZenmeTec.ECourseType.EXCHANGE))
        {
            MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.Compose_MissionTip, 
                                                MsgBoxCallback, data.CourseTaskID);
            return;
        }

        ComposeMgr.Instance.SendAcceptCompose(data.CourseTaskID);
    }

    /// <summary>
    /// param is the boxed task id given by AcceptCompose. The (int) unbox throws if it holds any
    /// other type. Cancelling sends nothing.
    /// </summary>
    public void MsgBoxCallback(bool bOK, object param)
    {
        if (null == param)
        {
            return;
        }

        if (bOK)
        {
            int courseIndex = (int)param;
            ComposeMgr.Instance.SendAcceptCompose(courseIndex);
        }
    }

    /// <summary>
    /// Builds a new list, so later edits to m_lstFilterCompose don't touch param.list. Items that
    /// are not ComposeData are kept as null entries at their position, which is why callers skip
    /// null items.
    /// </summary>
    List<OptListCtrl.OptListItem> Filter(List<OptListCtrl.OptListItem> lstTemp)
    {
        if (null == lstTemp)
        {
            return null;
        }

        List<OptListCtrl.OptListItem> lstFilter = new List<OptListCtrl.OptListItem>();
        int nCount = lstTemp.Count;
        for (int i = 0; i < nCount; i++)
        {
            ComposeData data = lstTemp[i] as ComposeData;
            lstFilter.Add(data);
        }

        return lstFilter;
    }

    /// <summary>
    /// Linear scan by UniqueId that ignores null slots. UpdateCompose calls it once per incoming
    /// item, so merging costs incoming count times current count.
    /// </summary>
    bool IsHave(long uniqueId)
    {
        if (null == m_lstFilterCompose)
        {
            return false;
        }

        for (int i = 0; i < m_lstFilterCompose.Count; i++)
        {
            if (null == m_lstFilterCompose[i])
            {
                continue;
            }

            if (m_lstFilterCompose[i].UniqueId == uniqueId)
            {
                return true;
            }
        }

        return false;
    }

	/// <summary>
	/// Reports whether lstTemp differs from m_lstFilterCompose. Two nulls count as equal, one null
	/// as a change, and a count mismatch as a change. Otherwise items are compared pairwise by
	/// UniqueId, and any pair with a null side is skipped, so [X, null] equals [X, Y].
	/// </summary>
	bool IsChange(List<OptListCtrl.OptListItem> lstTemp)
	{
		if (null == lstTemp &&
			null != m_lstFilterCompose)
		{
			return true;
		}

		if (null != lstTemp &&
			null == m_lstFilterCompose)
		{
			return true;
		}

		if (null == lstTemp &&
			null == m_lstFilterCompose)
		{
			return false;
		}

		if (lstTemp.Count != m_lstFilterCompose.Count)
		{
			return true;
		}

		int nCount = lstTemp.Count;
		for (int i = 0; i < nCount; i++)
		{
			if (null == lstTemp[i] ||
				null == m_lstFilterCompose[i])
			{
				continue;
			}

			if (m_lstFilterCompose[i].UniqueId != lstTemp[i].UniqueId)
			{
				return true;
			}
		}

		return false;
	}

    /// <summary>
    /// Re-checks the activity window on the client before sending; outside it, only the detail
    /// context's time display is refreshed. Each request exchanges a quantity of 1.
    /// </summary>
    void ExchangePrize(object obj)
    {
        ComposeDetailData detailData = obj as ComposeDetailData;
        if (null == detailData)
        {
            return;
        }

        ComposeData data = ComposeMgr.Instance.GetComposeData(detailData.ComposeId);
        if (null == data)
        {
            return;
        }

        if (false == data.IsInActiveTime())
        {
            m_DetailContext.UpdateActiveTime();
            return;
        }

        if (false == detailData.HaveExchange())
        {
            return;
        }

        ComposeMgr.Instance.SendExchangePrize(detailData.ComposeId, detailData.ItemIndex, 1);
    }

    /// <summary>
    /// nIndex 0 is a first page and replaces the whole list. Later pages append only items whose
    /// UniqueId is not yet present, so a repeated page leaves the list unchanged.
    /// </summary>
    void UpdateCompose(object obj)
    {
        if (null == m_ComposeInfoOptList ||
            null == obj)
        {
            return;
        }

        ComposeMgr.Compose_UpdateComposeParam param = obj as ComposeMgr.Compose_UpdateComposeParam;
        if (null == param)
        {
            return;
        }

        int nIndex = param.nIndex;
        List<OptListCtrl.OptListItem> lstFilter = Filter(param.list);
        if (null == lstFilter)
        {
            return;
        }

        bool bChange = false;
        if (0 == nIndex)
        {
            m_lstFilterCompose = lstFilter;
            bChange = true;
        }
        else
        {
            if (null == m_lstFilterCompose)
            {
                m_lstFilterCompose = new List<OptListCtrl.OptListItem>();
                bChange = true;
            }

            for (int i = 0; i < lstFilter.Count; i++)
            {
                if (null == lstFilter[i])
                {
                    continue;
                }

                if (false == IsHave(lstFilter[i].UniqueId))
                {
                    m_lstFilterCompose.Add(lstFilter[i]);
                    bChange = true;
                }
            }
        }

        // ComposeMgr's own list is reordered too, so both lists keep the Active entry first. Its
        // return value is ignored because the change is already known.
        if (FirstAccepted(m_lstFilterCompose))
        {
            bChange = true;
            FirstAccepted(ComposeMgr.Instance.ComposeDataList);
        }
        
        // The list is redrawn only when a page added something or the order changed.
        if (bChange)
        {
            UpdateComposeList(true);
        }
    }

    /// <summary>
    /// Shows the context of the first entry before the list is redrawn; after FirstAccepted this is
    /// the Active entry when one exists. bForece goes straight to OptListCtrl.UpdateItemList.
    /// </summary>
    void UpdateComposeList(bool bForece)
	{
		if (null == m_ComposeInfoOptList)
		{
			return;
		}

        if (null != m_lstFilterCompose &&
            m_lstFilterCompose.Count > 0 &&
            null != m_lstFilterCompose[0])
        {
            ComposeData data = m_lstFilterCompose[0] as ComposeData;
            if (null != data)
            {
                VisiableComposeContext(data);
            }
        }

        m_ComposeInfoOptList.UpdateItemList(m_lstFilterCompose, bForece);
	}

    /// <summary>
    /// Nothing happens without the Lv1Parent object, because the cloned row needs it as a parent.
    /// </summary>
    void ClickComposeInfo(object obj)
    {
        ComposeData data = obj as ComposeData;
        if (null == data ||
            null == data.ComposeInfo ||
            null == m_objLv1Parent)
        {
            return;
        }

        VisiableComposeContext(data);
        ExpandCompose(data);
    }

    /// <summary>
    /// obj must be a boxed bool; the cast throws for any other type.
    /// </summary>
    void VisiableAllLoading(object obj)
    {
        if (null == m_LoadingScript ||
            null == obj)
        {
            return;
        }

        bool bVisiable = (bool)obj;
        m_LoadingScript.Visiable = bVisiable;
    }

    /// <summary>
    /// Clones the entry's row before the list panel is hidden, because the row's world position is
    /// read from the original. The clone keeps that position under Lv1Parent and slides to local
    /// zero at 833.3333 units per second, so a distance of 250 gives a 0.3 s tween.
    /// </summary>
    void ExpandCompose(ComposeData composeData)
    {
        if (null == composeData ||
            null == composeData.ComposeInfo ||
            null == m_ComposeInfoOptList)
        {
            return;
        }

        OptListCtrl.OptListSummary summaryInfo = m_ComposeInfoOptList.GetSummary(composeData.UniqueId);
        if (null == summaryInfo)
        {
            return;
        }

        GameObject objComposeInfo = summaryInfo.gameObject;

        // Only one clone exists at a time; any earlier one is destroyed first.
        DestoryCloneComposeInfo();
        m_objCloneComposeInfo = Instantiate(objComposeInfo) as GameObject;

        VisiableComposePanel = false;

        m_CloneStatusSprite = NGUITools.FindChildComponent<UISprite>(m_objCloneComposeInfo, "Gotten");
        m_CloneExchangeStatus = NGUITools.FindChild(m_objCloneComposeInfo, "Mark");

        Vector3 targetPos = objComposeInfo.transform.position;
        // The world position is set again after reparenting and scaling, so the clone starts
        // exactly where the row was on screen.
        m_objCloneComposeInfo.transform.parent = m_objLv1Parent.transform;
        m_objCloneComposeInfo.transform.localScale = Vector3.one;
        m_objCloneComposeInfo.transform.position = targetPos;
        float fDis = CommonHeader.Dis(Vector3.zero,
                                        m_objCloneComposeInfo.transform.localPosition);
        float fNeedTime = fDis / 833.3333f;
        if (fNeedTime < 0.0001)
        {
            // 立刻移动到目标位置
            MoveComposeUI(composeData);
        }
        else
        {
            TweenPosition tweenP = TweenPosition.Begin(m_objCloneComposeInfo, fNeedTime, Vector3.zero, OnFinished);
            // The entry is carried on the tween so OnFinished can open its detail list.
            tweenP.mUserParam = composeData;
        }
    }

    /// <summary>
    /// Shared end step for both the instant and the tweened move.
    /// </summary>
    void MoveComposeUI(ComposeData composeData)
    {
        VisiableDetailPanel = true;
        VisiableReturn = true;


        // 刷新他的详细列表
        UpdateDetail(composeData);
    }

    void OnFinished(UITweener tween)
    {
        if (null == tween)
        {
            return;
        }

        ComposeData data = tween.mUserParam as ComposeData;
        MoveComposeUI(data);
       
    }

    /// <summary>
    /// Shows the entry context with null, which keeps whatever data it last displayed. Clearing
    /// m_SelectDetail makes late detail replies be ignored. The list is reordered and redrawn only
    /// if an Active entry is not already first.
    /// </summary>
    void Return(object obj)
    {
        DestoryCloneComposeInfo();
        VisiableDetailPanel = false;
        VisiableComposePanel = true;
        VisiableReturn = false;
        VisiableComposeContext(null);
        m_SelectDetail = null;

        if (FirstAccepted(m_lstFilterCompose))
        {
            FirstAccepted(ComposeMgr.Instance.ComposeDataList);
            UpdateComposeList(true);
        }
    }

    /// <summary>
    /// Clears the selection mark on every row of the detail list; null rows are skipped.
    /// </summary>
    void ComposeDetailResetSelect(object obj)
    {
        if (null == m_ComposeDetailList ||
            null == m_ComposeDetailList.SummaryList)
        {
            return;
        }

        foreach (OptListCtrl.OptListSummary summary in m_ComposeDetailList.SummaryList)
        {
            if (null == summary)
            {
                continue;
            }
            
            summary.OnSelectItem(false);
        }
    }

    void UpdateDetail(ComposeData param)
    {
        if (null == param ||
            null == param.DetailItemList ||
            null == m_ComposeDetailList)
        {
            return;
        }

        // The detail list is always redrawn in full from the entry's DetailItemList.
        m_ComposeDetailList.UpdateItemList(param.DetailItemList, true);
    }

    /// <summary>
    /// The selection is stored before the request is sent, so the reply handled in
    /// UpdateDetailContext can be matched to this row.
    /// </summary>
    void ClickComposeDetail(object obj)
    {
        ComposeDetailData data = obj as ComposeDetailData;
        if (null == data ||
            null == m_ComposeDetailList)
        {
            return;
        }

        m_SelectDetail = data;
        ComposeMgr.Instance.SendReqComposeDetail(data.ComposeId, data.ItemIndex);

        m_ComposeDetailList.SelectItemSummary(data.UniqueId, true);
    }

    /// <summary>
    /// Works out the exchange mark shown on the detail row, the cloned row and the entry's row in
    /// the info list.
    /// </summary>
    void RefreshExchangeStatus(ComposeDetailData data)
    {
        if (null == data ||
            null == m_ComposeInfoOptList ||
            null == m_ComposeDetailList)
        {
            return;
        }

        ComposeData composeData = ComposeMgr.Instance.GetComposeData(data.ComposeId);
        if (null == composeData)
        {
            return;
        }

        OptListCtrl.OptListSummary childDetail = m_ComposeDetailList.GetSummary(data.UniqueId);
        UIComposeDetail uiDetail = childDetail as UIComposeDetail;
        // 子列表的刷新
        bool bVisiable = false;
        if (null != uiDetail)
        {
            bVisiable = uiDetail.UpdateExchange();
        }

        // 计算是否应该显示兑奖提示
        int nCanExchangeCount = composeData.HaveCanExchange();

        // The fallback to the entry-wide exchangeable count only happens when a cloned row exists.
        // Otherwise the info row gets just the detail row's own result.
        if (null != m_CloneExchangeStatus)
        {
            if (false == bVisiable &&
                nCanExchangeCount > 0)
            {
                bVisiable = true;
            }

            m_CloneExchangeStatus.SetActive(bVisiable);
        }


        OptListCtrl.OptListSummary parentInfo = m_ComposeInfoOptList.GetSummary(composeData.UniqueId);
        UIComposeInfo uiDetailInfo = parentInfo as UIComposeInfo;
        if (null != uiDetailInfo)
        {
            uiDetailInfo.VisiableExchangeStatus = bVisiable;
        }
    }

    /// <summary>
    /// Drops replies for any row other than the last clicked one, including every reply after
    /// Return.
    /// </summary>
    void UpdateDetailContext(object obj)
    {
        ComposeDetailData data = obj as ComposeDetailData;
        if (null == m_ComposeDetailList ||
            null == data)
        {
            return;
        }

        if (null == m_SelectDetail)
        {
            return;
        }

        if (m_SelectDetail.UniqueId != data.UniqueId)
        {
            return;
        }

        RefreshExchangeStatus(data);

        VisiableDetailContext(data);
    }

    /// <summary>
    /// Null-safe show and hide for the return button; the two setters below do the same for the
    /// entry and detail panels.
    /// </summary>
    bool VisiableReturn
    {
        set
        {
            if (null == m_objReturn)
            {
                return;
            }

            m_objReturn.SetActive(value);
        }
    }

    /// <summary>
    /// DestroyImmediate removes the clone at once, and the cached sprite and mark are cleared with
    /// it so later refreshes skip them.
    /// </summary>
    void DestoryCloneComposeInfo()
    {
        if (null == m_objCloneComposeInfo)
        {
            return;
        }

        DestroyImmediate(m_objCloneComposeInfo);
        m_objCloneComposeInfo = null;
        m_CloneStatusSprite = null;
        m_CloneExchangeStatus = null;
    }

    bool VisiableComposePanel
    {
        set
        {
            if (null == m_objComposePanel)
            {
                return;
            }

            m_objComposePanel.SetActive(value);
        }
    }

    bool VisiableDetailPanel
    {
        set
        {
            if (null == m_objDetailPanel)
            {
                return;
            }

            m_objDetailPanel.SetActive(value);
        }
    }

    /// <summary>
    /// The two right-hand contexts are exclusive: showing one always hides the other. With null
    /// data the shown context keeps its previous contents.
    /// </summary>
    void VisiableDetailContext(ComposeDetailData data)
    {
        m_ComposeContext.Visiable = false;
        m_DetailContext.Visiable = true;

        if (null != data)
        {
            m_DetailContext.UpdateInfo(data);
        }
    }

    void VisiableComposeContext(ComposeData data)
    {
        m_DetailContext.Visiable = false;
        m_ComposeContext.Visiable = true;

        if (null != data)
        {
            m_ComposeContext.UpdateInfo(data);
        }
    }
}
