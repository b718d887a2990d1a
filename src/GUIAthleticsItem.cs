/*
 * Runs a slide-in prop panel for the match room. Clicking the prop button toggles the panel, which
 * tweens between two fixed positions. Opening it also shows a loading indicator and asks Mall for
 * its version. The version reply triggers a request for page 0 of athletics prop data. The
 * grid-update reply hides the loader, flattens every page's items into list entries and hands them
 * to the OptListCtrl. Init must run before any of these events fire, because it registers the
 * handlers and finds the components; Destory unregisters the same handlers.
 */
using System.Collections.Generic;
using UnityEngine;

public class GUIAthleticsItem
{
    TweenPosition m_Tween = null;
    GameObject m_Object = null;
	List<OptListCtrl.OptListItem> m_lstData = new List<OptListCtrl.OptListItem> ();
	LoadingWaitEvent m_Loading = null;
	OptListCtrl m_otpList = null;
	bool m_bVisiable = false;
	int m_nPage = 0;	// 当前页
	/// <summary>
	/// m_vForm and m_vTo are the tween's from and to endpoints, copied once in Init; the Visiable
	/// setter uses them as the fixed hidden and shown positions.
	/// </summary>
	Vector3 m_vForm = new Vector3 ();
	Vector3 m_vTo = new Vector3 ();
    public GUIAthleticsItem()
    {
    }
    
    public void Init(string strRoot)
    {
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_Click_PropBtn, new HandleEvent(ClickPropBtn));
        EventMgr.Instance.RegisterEvent(EEventType.Shop_RecvVersion, new HandleEvent(RecvMallVersion));
        EventMgr.Instance.RegisterEvent(EEventType.Mall_UpdateGrid, new HandleEvent(RecvData));
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_VisiablePropLoading, new HandleEvent(UpdateVisiableLoading));
        
        m_Object = GameObject.Find(strRoot);
        m_Tween = GUIBase.GetComponent<TweenPosition>(strRoot);
		m_Loading = GUIBase.GetComponent<LoadingWaitEvent>(strRoot + "/Area/Loading");
		m_otpList = GUIBase.GetComponent<OptListCtrl> (strRoot + "/Area/PropsPannel");

        if (null != m_Tween)
        {
            m_vForm = m_Tween.from;
            m_vTo = m_Tween.to;
        }
        
        m_nPage = 0;
        m_bVisiable = false;
		// Goes through the setter, which does nothing if no Loading child was found under Area.
		VisiableLoading = false;
    }

    public void Destory()
    {
        m_nPage = 0;
        m_bVisiable = false;
        // Resets the page index stored on the shared Mall singleton as well as the local one.
        Mall.Instance.ShowSmallPage = 0;
        // Fresh delegates on the same instance and method compare equal to those registered in
        // Init, so these calls remove them.
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_Click_PropBtn, new HandleEvent(ClickPropBtn));
        EventMgr.Instance.UnRegisterEvent(EEventType.Shop_RecvVersion, new HandleEvent(RecvMallVersion));
        EventMgr.Instance.UnRegisterEvent(EEventType.Mall_UpdateGrid, new HandleEvent(RecvData));
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_VisiablePropLoading, new HandleEvent(UpdateVisiableLoading));
    }

    public bool Visiable
	{
		get { 
			return m_bVisiable;
		}
        
        set
        {
            // Assigning the current value returns here, so the tween does not restart.
            if(m_bVisiable == value)
            {
                return;
            }
            
            m_bVisiable = value;
            
            if(null != m_Tween && null != m_Object)
            {
                // Snaps to the start and tweens to the end, so each toggle animates the full
                // distance even if a previous tween was mid-way. Opening jumps to from and slides
                // to to; closing does the reverse.
                m_Object.transform.localPosition = m_bVisiable ? m_vForm : m_vTo;
                
                Vector3 v3 = m_bVisiable ? m_vTo : m_vForm;
                TweenPosition.Begin(m_Object, m_Tween.duration, v3);
            }
        }
    }
    
    /// <summary>
    /// Write-only; it forwards straight to the loading widget when one exists.
    /// </summary>
    bool VisiableLoading
    {
        set
        {
            if (null == m_Loading)
            {
                return;
            }
            m_Loading.Visiable = value;
        }
    }

    // 收到版本号，发送下载数据
    private void RecvMallVersion(object obj)
    {
        // Always asks for small page 0, the first page.
        Mall.Instance.SendAthlePropSmallPageData(0);
    }

    // 点击游戏界面道具按钮处理
    private void ClickPropBtn(object obj)
    {
        // Only opening starts the request chain: loader on, version request, then Shop_RecvVersion
        // leads to RecvMallVersion and the page request.
        Visiable = !Visiable;
        if (Visiable)
	    {	
		    VisiableLoading = true; 

            Mall.Instance.SendMallVersion();
            Mall.Instance.ShowSmallPage = 0;
        }	
    }

	private void QequestProps(int nIndex) {
	}

    // 去加载菊花图
	private void UpdateVisiableLoading(object obj)
	{
		// The event payload carries the loader's new visibility as a boxed bool; a null payload is
		// ignored.
		if (obj == null) {
			return ;
		}
        VisiableLoading = (bool)obj;
	}

    private void RecvData(object obj)
    {
		// The loader is hidden before the null check, so it stops even when no page data came
		// back.
		VisiableLoading = false; 

		m_lstData.Clear (); 
		List<MallSmallPageData> lstData = Mall.Instance.AthleticesPageData;
		// When the page data is null, the cleared list is never pushed, so the control keeps
		// showing its previous items.
		if (null == lstData) {
			return ;
		}
        
		// Pages are flattened in order. For example, pages with 3 and 2 items give five entries,
		// in that order. Null pages and pages with a null item list are skipped.
		for (int i=0; i<lstData.Count; ++i) {
			if (null == lstData[i] || null == lstData[i].MallItemList) {
				continue;
			}
			for (int j=0; j<lstData[i].MallItemList.Count; ++j) {
				UIAthleticesListData data = new UIAthleticesListData(lstData[i].MallItemList[j]);
				m_lstData.Add(data); 
			}
		}
        if (null != m_otpList)
		{
			m_otpList.UpdateItemList (m_lstData, true); 
		}
    }
}
