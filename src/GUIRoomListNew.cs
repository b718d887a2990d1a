/*
 * Shows a paged room list. GUIRoomListNew answers room-list events by building one page object per
 * page from hidden template objects. RoomPageUI holds each page's room entries and its loading
 * flag. InitGrid rebuilds all pages. UpdateGrid adds or drops pages at the end as the page count
 * changes. MovedPage fills only the pages around the given index with RoomInfoUI entries, taken
 * from RoomListMgrNew's page data. The panel position and clip are saved at start and restored
 * before rebuilding or jumping to a page, and a separate countdown ticks once per real second in
 * Update.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Wraps one instantiated page: its grid of room entries and a Loading indicator, both found by
/// path under the root given to Init.
/// </summary>
public class RoomPageUI
{
    /// <summary>
    /// Room entries built by LoadRoomPage; Clear and Destory call Destory on every non-null entry
    /// and then empty the list.
    /// </summary>
    private List<RoomInfoUI> m_lstRoomInfo = new List<RoomInfoUI>();
    private GameObject m_objPage;
    private string m_strRoot;
    private bool m_bLoaded;
    private GameObject m_objGrid;
    private UIGrid m_RoomInfoGrid;
    private GameObject m_objLoading;
    private int m_nPageIndex;

    public RoomPageUI()
    {

    }

    /// <summary>
    /// Looks up "Grid" and "Loading" by full path with GameObject.Find, which only finds active
    /// objects, so the page must already be active and parented along strRoot's chain. Setting
    /// IsLoaded to false here shows the Loading indicator until rooms are filled in.
    /// </summary>
    public void Init(GameObject obj,string strRoot,int nIndex)
    {
        m_nPageIndex = nIndex;
        m_objPage = obj;
        m_strRoot = strRoot;
        m_objGrid = GameObject.Find(strRoot+"/Grid");
        if(null != m_objGrid)
        {
            m_RoomInfoGrid = m_objGrid.GetComponent<UIGrid>();
        }

        m_objLoading = GameObject.Find(strRoot + "/Loading");
        IsLoaded = false;
    }

    /// <summary>
    /// Unlike Clear, this also destroys the page's own GameObject with DestroyImmediate, so the
    /// object is gone within the same frame.
    /// </summary>
    public void Destory()
    {
        foreach(RoomInfoUI pUI in m_lstRoomInfo)
        {
            if(null == pUI)
            {
                continue;
            }
            pUI.Destory();
        }

        m_lstRoomInfo.Clear();

        if(null != m_objPage)
        {
            GameObject.DestroyImmediate(m_objPage);
        }

        IsLoaded = false;
    }

    /// <summary>
    /// Empties the room entries but keeps the page object, so LoadRoomPage can fill the page again
    /// later.
    /// </summary>
    public void Clear()
    {
        foreach (RoomInfoUI pUI in m_lstRoomInfo)
        {
            if (null == pUI)
            {
                continue;
            }
            pUI.Destory();
        }

        m_lstRoomInfo.Clear();

        IsLoaded = false;
    }

    public List<RoomInfoUI> RoomInfoList { get { return m_lstRoomInfo; } }
    /// <summary>
    /// The Loading indicator is shown exactly while the page is not loaded: setting true hides it,
    /// setting false shows it.
    /// </summary>
    public bool IsLoaded { get { return m_bLoaded; } set { m_bLoaded = value; if (null != m_objLoading) { m_objLoading.SetActive(!m_bLoaded); } } }
    public GameObject RoomInfoParent { get { return m_objGrid; } }
    public UIGrid RoomInfoGrid { get { return m_RoomInfoGrid; } }
    public string Root { get { return m_strRoot; } }
}

/// <summary>
/// Room list screen whose handlers are driven by EventMgr room-list events, with page and room data
/// read from RoomListMgrNew.
/// </summary>
public class GUIRoomListNew : GUIBase
{
    /// <summary>
    /// Seconds left on the countdown; -1 means no countdown is running, and UpdateCountDown then
    /// does nothing.
    /// </summary>
    private int m_nCountDown = -1;
    private UILabel m_PageLabel;
    private UIInput m_RoomIDInput;
    private UIGrid m_PageGrid;
    private UICenterOnChild m_PageCenter;
    private GameObject m_objPageParent;
    /// <summary>
    /// Hidden templates copied by CreatePage and LoadRoomPage; InitGrid and CreatePage do nothing
    /// if either was not found.
    /// </summary>
    private GameObject m_objRoomCopy;
    private GameObject m_objPageCopy;
    private UILabel m_TotalRoomLabel;
    private UILabel m_AthleticsRoomLabel;
    /// <summary>
    /// Panel position and clip range saved at start and restored in InitGrid and MoveToPage to undo
    /// any scrolling.
    /// </summary>
    private Vector3 m_vPanelPos;
    private Vector4 m_vPanelClip;
    private UIPanel m_Panel;
    private GameObject m_objCountdown;
    private UISprite m_CountdownSprite;
    /// <summary>
    /// Real time of the last countdown tick, from Time.realtimeSinceStartup, so the game's time
    /// scale does not change the tick rate.
    /// </summary>
    private float m_fStartTime;
    private GameObject m_objSelectMode;

    /// <summary>
    /// Page wrappers in page order, so index i corresponds to page i in RoomListMgrNew; entries can
    /// be null and are skipped where used.
    /// </summary>
    private List<RoomPageUI> m_lstRoomPageUI = new List<RoomPageUI>();

    public GUIRoomListNew()
    {

    }

    /// <summary>
    /// Skips all setup when the UI object is missing. Handlers are registered first, then controls
    /// are found by path, the templates and countdown are hidden, the manager is initialised, and
    /// the channel and mode tabs are set from the manager's current channel and filter.
    /// </summary>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
            return;

        EventMgr.Instance.RegisterEvent(EEventType.RoomList_UpdateRoomCount, new HandleEvent(UpdateRoomCount));
        EventMgr.Instance.RegisterEvent(EEventType.RoomList_ClearRoomList, new HandleEvent(ClearGird));
        EventMgr.Instance.RegisterEvent(EEventType.RoomList_UpdatePageCount, new HandleEvent(UpdatePageCount));
        EventMgr.Instance.RegisterEvent(EEventType.RoomList_UpdateGrid, new HandleEvent(UpdateGrid));       
        EventMgr.Instance.RegisterEvent(EEventType.RoomList_MovedPage, new HandleEvent(MovedPage));
        EventMgr.Instance.RegisterEvent(EEventType.RoomList_InitGrid, new HandleEvent(InitGrid));
        EventMgr.Instance.RegisterEvent(EEventType.RoomList_MoveTo, new HandleEvent(MoveToPage));
        EventMgr.Instance.RegisterEvent(EEventType.RoomList_CountDown, new HandleEvent(StartCountDown));

        m_objPageCopy = GameObject.Find(m_strUIRoot+"/Main/RoomPage");
        m_objRoomCopy = GameObject.Find(m_strUIRoot+"/Main/RoomInfo");
        m_objPageParent = GameObject.Find(m_strUIRoot+"/Main/RoomArea/Grid");
        m_objCountdown = GameObject.Find(m_strUIRoot+"/Main/CountDown");
        m_objSelectMode = GameObject.Find(m_strUIRoot + "/Main/ModeGroup");

        if(null != m_objPageParent)
        {
            m_PageGrid = m_objPageParent.GetComponent<UIGrid>();
            m_PageCenter = m_objPageParent.GetComponent<UICenterOnChild>();
        }

        GameObject objChild = null;
        objChild = GameObject.Find(m_strUIRoot+"/Main/CountDown/CountNumber");
        if(null != objChild)
        {
           m_CountdownSprite = objChild.GetComponent<UISprite>();
        }

        objChild = GameObject.Find(m_strUIRoot+"/Main/Page/Label");
        if(null != objChild)
        {
            m_PageLabel = objChild.GetComponent<UILabel>();
        }

        objChild = GameObject.Find(m_strUIRoot+"/Main/Search/Input");
        if(null != objChild)
        {
            m_RoomIDInput = objChild.GetComponent<UIInput>();
        }

        objChild = GameObject.Find(m_strUIRoot+"/Main/RoomCountInfo/allLabel");
        if (null != objChild)
        {
            m_TotalRoomLabel = objChild.GetComponent<UILabel>();
        }

        objChild = GameObject.Find(m_strUIRoot+"/Main/RoomCountInfo/dancingLabel");
        if(null != objChild)
        {
            m_AthleticsRoomLabel = objChild.GetComponent<UILabel>();
        }

        objChild = GameObject.Find(m_strUIRoot+"/Main/RoomArea");
        if (null != objChild)
        {
            m_Panel = objChild.GetComponent<UIPanel>();
            if(null != m_Panel)
            {
                m_vPanelPos = m_Panel.transform.localPosition;
                m_vPanelClip = m_Panel.clipRange;
            }
        }

        if(null != m_objRoomCopy)
        {
            m_objRoomCopy.SetActive(false);
        }

        if(null != m_objPageCopy)
        {
            m_objPageCopy.SetActive(false);
        }

        if(null != m_objCountdown)
        { 
            m_objCountdown.SetActive(false);
        }
        // Runs before the tabs below read RoomChannel and RoomFilter from the manager.
        RoomListMgrNew.Instance.Init();

        objChild = GameObject.Find(m_strUIRoot+"/Main/ChannelGrid");
        if (null != objChild)
        {
            UITabCrtl pTab = objChild.GetComponent<UITabCrtl>();
            if(null != pTab)
            {
                pTab.ReflushChild();
                // Each channel maps to a tab key; a channel with no case leaves the tab selection
                // unchanged.
                switch (RoomListMgrNew.Instance.RoomChannel)
                {
                    case ZenmeTec.RoomChannel.FREE:
                        pTab.Select("free");
                        break;
                    case ZenmeTec.RoomChannel.NOVICE:
                        pTab.Select("new");
                        break;
                    case ZenmeTec.RoomChannel.WEDDING:
                        pTab.Select("wedding");
                        break;
                }  
            }
        }

        objChild = GameObject.Find(m_strUIRoot + "/Main/ModeGroup");
        if (null != objChild)
        {
            UITabCrtl pTab = objChild.GetComponent<UITabCrtl>();
            if (null != pTab)
            {
                pTab.ReflushChild();
                // Same mapping for the mode tabs; a filter with no case selects nothing.
                switch (RoomListMgrNew.Instance.RoomFilter)
                {
                    case RoomListMgrNew.ERoomFilter.All:
                        pTab.Select("all");
                        break;
                    case RoomListMgrNew.ERoomFilter.Dy:
                        pTab.Select("dy");
                        break;
                    case RoomListMgrNew.ERoomFilter.Trdt:
                        pTab.Select("trdt");
                        break;
                    case RoomListMgrNew.ERoomFilter.Near:
                        pTab.Select("near");
                        break;
                    case RoomListMgrNew.ERoomFilter.DynLovers:
                        pTab.Select("dylovers");
                        break;
                    case RoomListMgrNew.ERoomFilter.TrdLovers:
                        pTab.Select("trdtlovers");
                        break;
                }
            }
        }
        // The list's answer can come before the view is built: show what it left in the cache.
        RoomListMgrNew.Instance.UpdateUIRoomInfo(0);
    }

    public override EBackgroundState showBackgroundState
    {
        get { return EBackgroundState.Show; }
    }

    /// <summary>
    /// Stops the countdown, destroys every page and tears down the manager, then unregisters the
    /// handlers that OnInitMainUI registered.
    /// </summary>
    public override void OnDestroyUI()
    {
        m_nCountDown = -1;
        ClearGird(0);
        RoomListMgrNew.Instance.Destory();
        EventMgr.Instance.UnRegisterEvent(EEventType.RoomList_UpdateRoomCount, new HandleEvent(UpdateRoomCount));
        EventMgr.Instance.UnRegisterEvent(EEventType.RoomList_ClearRoomList, new HandleEvent(ClearGird));
        EventMgr.Instance.UnRegisterEvent(EEventType.RoomList_UpdatePageCount, new HandleEvent(UpdatePageCount));
        EventMgr.Instance.UnRegisterEvent(EEventType.RoomList_UpdateGrid, new HandleEvent(UpdateGrid));
        EventMgr.Instance.UnRegisterEvent(EEventType.RoomList_MovedPage, new HandleEvent(MovedPage));
        EventMgr.Instance.UnRegisterEvent(EEventType.RoomList_InitGrid, new HandleEvent(InitGrid));
        EventMgr.Instance.UnRegisterEvent(EEventType.RoomList_MoveTo, new HandleEvent(MoveToPage));
        EventMgr.Instance.UnRegisterEvent(EEventType.RoomList_CountDown, new HandleEvent(StartCountDown));
    }

    public override void OnFocus(object obj)
    {

    }

    public override void Update()
    {
        UpdateCountDown();
    }

    /// <summary>
    /// Room ID typed in the search box, or an empty string when the input was not found.
    /// </summary>
    public string InputRoomID
    {
        get 
        {
            if (null == m_RoomIDInput)
            {
                return string.Empty;
            }
            return m_RoomIDInput.text;
        }
    }

    /// <summary>
    /// Shows the current page counted from one, over a total of at least 1. CurrPage 0 with
    /// TotalPage 0 gives "1/1"; CurrPage 2 of 5 gives "3/5".
    /// </summary>
    private void UpdatePageCount(object obj)
    {
        if(null == m_PageLabel)
        {
            return;
        }

        if(RoomListMgrNew.Instance.TotalPage <= 0)
        {
            m_PageLabel.text = string.Empty;
        }

        int nTotal = (RoomListMgrNew.Instance.TotalPage <= 0 ? 1 : RoomListMgrNew.Instance.TotalPage);

        m_PageLabel.text = (RoomListMgrNew.Instance.CurrPage+1) + "/" + nTotal;
    }

    private void UpdateRoomCount(object obj)
    {
        if(null != m_TotalRoomLabel)
        {
            m_TotalRoomLabel.text = RoomListMgrNew.Instance.RoomTotalCount.ToString();
        }

        if(null != m_AthleticsRoomLabel)
        {
            m_AthleticsRoomLabel.text = RoomListMgrNew.Instance.AthleticsRoomCount.ToString();
        }
    }

    /// <summary>
    /// The argument is ignored, so callers pass any value, such as 0.
    /// </summary>
    private void ClearGird(object obj)
    {
        if (null == m_lstRoomPageUI)
        {
            return;
        }
        foreach(RoomPageUI pUI in m_lstRoomPageUI)
        {
            if(null == pUI)
            {
                continue;
            }
            pUI.Destory();
        }
        m_lstRoomPageUI.Clear();
    }

    /// <summary>
    /// Rebuilds every page from scratch: it clears the old pages, resets the panel scroll, creates
    /// TotalPage pages, lays them out and centres page 0. New pages hold no rooms until
    /// LoadRoomPage fills them.
    /// </summary>
    private void InitGrid(object obj)
    {
        ClearGird(0);
        if(null != m_Panel)
        {
            m_Panel.transform.localPosition = m_vPanelPos;
            m_Panel.clipRange = m_vPanelClip;
        }

        if(null == m_objPageParent || null == m_objRoomCopy || null == m_objPageCopy)
        {
            return;
        }
        RoomPageUI pUI = null;
        int nCount = RoomListMgrNew.Instance.TotalPage;
        for (int i = 0; i < nCount; i++)
        {
            pUI = CreatePage(i);
            m_lstRoomPageUI.Add(pUI);
        }

        if(null != m_PageGrid)
        {
            m_PageGrid.Reposition();
        }

        if(null != m_PageCenter)
        {
            m_PageCenter.MoveIndex(0);
        }
    }

    /// <summary>
    /// Copies the page template under the page grid and wraps it in a RoomPageUI. Returns null if a
    /// template, the parent or the grid is missing.
    /// </summary>
    private RoomPageUI CreatePage(int nIndex)
    {
        if(null == m_objPageParent || null == m_objRoomCopy || null == m_objPageCopy || null == m_PageGrid)
        {
            return null;
        }

        GameObject objPage = Instantiate(m_objPageCopy) as GameObject;
        if (null == objPage)
        {
            return null;
        }

        string strRoot = m_strUIRoot + "/Main/RoomArea/Grid/";
        
        // Activation and parenting come before Init, because Init finds the page's children by
        // full path and GameObject.Find only sees active objects.
        objPage.SetActive(true);
        objPage.transform.parent = m_objPageParent.transform;
        // Position comes from the grid's slot for this index, with y forced to 0.
        Vector3 vPos = m_PageGrid.GetChildPos(nIndex);
        vPos.y = 0;
        objPage.transform.localPosition = vPos;
        objPage.transform.localScale = Vector3.one;
        // Zero-padded names keep pages in index order by name. Index 7 becomes "Page0007", with
        // root path m_strUIRoot + "/Main/RoomArea/Grid/Page0007".
        objPage.name = "Page" + nIndex.ToString().PadLeft(4, '0');

        RoomPageUI roomUI = new RoomPageUI();
        roomUI.Init(objPage, strRoot+objPage.name, nIndex);

        return roomUI;
    }

    /// <summary>
    /// The argument is a boxed int giving the change in page count, and the loop treats TotalPage
    /// as the new total. With TotalPage 7 and a change of +2, pages 5 and 6 are created; with -2,
    /// the last two pages are destroyed and removed.
    /// </summary>
    private void UpdateGrid(object obj)
    {
        if (null == obj)
        {
            return;
        }

        int nNewTotal = (int)obj;

        if(nNewTotal > 0)
        {
            for (int i = RoomListMgrNew.Instance.TotalPage - nNewTotal; i < RoomListMgrNew.Instance.TotalPage; i++)
            {
                RoomPageUI pUI = CreatePage(i);
                m_lstRoomPageUI.Add(pUI);
            }
        }
        else if(nNewTotal < 0)
        {
            // Each pass removes the current last page until the change is used up.
            while (nNewTotal < 0)
            {
                nNewTotal++;
                if (null != m_lstRoomPageUI[m_lstRoomPageUI.Count - 1])
                {
                    m_lstRoomPageUI[m_lstRoomPageUI.Count - 1].Destory();
                }
                m_lstRoomPageUI.RemoveAt(m_lstRoomPageUI.Count - 1);
            }
        }

        if(null != m_PageGrid)
        {
            m_PageGrid.ReBuildList();
        }
    }

    /// <summary>
    /// Resets the panel scroll, then centres on the page index passed in as a boxed int.
    /// </summary>
    private void MoveToPage(object obj)
    {
        if(null == obj || null == m_PageCenter)
        {
            return;
        }

        if(null != m_Panel)
        {
            m_Panel.transform.localPosition = m_vPanelPos;
            m_Panel.clipRange = m_vPanelClip;
        }

        int nIndex = (int)obj;

        m_PageCenter.MoveIndex(nIndex);
    }

    /// <summary>
    /// Fills the pages within one of the given index and clears all others, so at most three pages
    /// hold room objects. For index 5, pages 4, 5 and 6 are loaded if they are not already; for
    /// index 0, pages 0 and 1. Out-of-range indexes do nothing.
    /// </summary>
    private void MovedPage(object obj)
    {
        if(null == obj)
        {
            return;
        }

        int nIndex = (int)obj;

        if(nIndex < 0 || nIndex >= m_lstRoomPageUI.Count)
        {
            return;
        }

        for (int i = 0; i < m_lstRoomPageUI.Count; i++)
        {
            if(null == m_lstRoomPageUI[i])
            {
                continue;
            }

            if(i <nIndex-1 || i > nIndex+1)
            {
                m_lstRoomPageUI[i].Clear();
                continue;
            }

            if(!m_lstRoomPageUI[i].IsLoaded)
            {
                LoadRoomPage(i);
            }
        }
    }

    /// <summary>
    /// Clears the page, then builds one RoomInfoUI for each non-null room in that page's data,
    /// marks the page loaded and repositions its grid. If the data is missing or empty, the page
    /// stays cleared and not loaded, so its Loading indicator stays visible.
    /// </summary>
    private void LoadRoomPage(int nIndex)
    {
        if(null == m_lstRoomPageUI || null == m_objRoomCopy)
        {
            return;
        }

        if(nIndex < 0 || nIndex >= m_lstRoomPageUI.Count)
        {
            return;
        }

        RoomPageUI pUI = m_lstRoomPageUI[nIndex];
        if(null == pUI || null == pUI.RoomInfoParent)
        {
            return;
        }
        pUI.Clear();
        RoomPage pPage = RoomListMgrNew.Instance.GetRoomPage(nIndex);
        if(null == pPage || null == pPage.RoomInfoList || pPage.RoomInfoList.Count <= 0)
        {
            return;
        }

        for (int i = 0; i < pPage.RoomInfoList.Count; i++)
        {
            RoomInfo pRoomInfo = pPage.RoomInfoList[i];
            if(null == pRoomInfo)
            {
                continue;
            }
            GameObject objRoom = GameObject.Instantiate(m_objRoomCopy) as GameObject;
            if (null != objRoom)
            {
                objRoom.SetActive(true);
                objRoom.transform.parent = pUI.RoomInfoParent.transform;
                objRoom.transform.localPosition = Vector3.zero;
                objRoom.transform.localScale = Vector3.one;
                // Names use the data index, so a skipped null room leaves a gap: entries 0 and 2
                // become "room0000" and "room0002".
                objRoom.name = "room" + i.ToString().PadLeft(4, '0'); ;
                RoomInfoUI uiRoom = new RoomInfoUI();
                uiRoom.Init(objRoom, pUI.Root+"/Grid/"+objRoom.name, pRoomInfo);
                pUI.RoomInfoList.Add(uiRoom);
            }
        }

        pUI.IsLoaded = true;

        if (null != pUI.RoomInfoGrid)
        {
            pUI.RoomInfoGrid.Reposition();
        }
    }

    /// <summary>
    /// Starts the countdown from a boxed int and shows the first number at once; Update then drives
    /// the per-second ticks.
    /// </summary>
    private void StartCountDown(object obj)
    {
        if(null == obj)
        {
            return;
        }

        m_nCountDown = (int)obj;
        if(null != m_objCountdown)
        {
            m_objCountdown.SetActive(true);
        }
        m_fStartTime = Time.realtimeSinceStartup;
        SetCountDown();
    }

    /// <summary>
    /// Each time a second of real time passes, counts down by one but never below 1. The countdown
    /// therefore stays on 1 until m_nCountDown is set back to -1.
    /// </summary>
    private void UpdateCountDown()
    {
        if (-1 == m_nCountDown)
        {
            return;
        }

        if (Time.realtimeSinceStartup - m_fStartTime > 1.0f)
        {
            m_fStartTime = Time.realtimeSinceStartup;
            --m_nCountDown;
            m_nCountDown = (m_nCountDown < 1 ? 1 : m_nCountDown);
            SetCountDown();
        }
    }

    /// <summary>
    /// Values of 3 and above all show the "Count_3" sprite. Starting at 5, the sprites on
    /// successive seconds are 3, 3, 3, 2, 1, and then 1 stays.
    /// </summary>
    private void SetCountDown()
    {
        if(null != m_CountdownSprite)
        {
            string strBaseName = "Count_";
            m_CountdownSprite.spriteName = strBaseName + (m_nCountDown >= 3 ? "3" : m_nCountDown.ToString());
        }
    }

    /// <summary>
    /// Shows or hides the mode tabs; does nothing if they were not found.
    /// </summary>
    public void visbleSelectModeUI(bool bShow)
    {
        if (null == m_objSelectMode)
        {
            return;
        }
        m_objSelectMode.SetActive(bShow);
    }
}
