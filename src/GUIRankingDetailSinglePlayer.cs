/*
 * Backs a single-player ranking detail screen. Init finds the top title, list, detail and award
 * panels under the UI root, gives the top title a reference to the list panel, hides the award
 * panel and subscribes OnShowAward to the Ranking_ShowRankAward event. OnDestroyUI unsubscribes,
 * clears the detail character id while the detail panel is still set, and resets the static
 * last-selected rank and summary so a later opening starts with no selection. The background is
 * requested at z = 1500 once initialized, and at zero before that.
 */
using ZenmeTec;
using UnityEngine;

public class GUIRankingDetailSinglePlayer : GUIBase
{
	private RankingSinglePlayerTop cboRankingSingleTop;
	
	private RankingSinglePlayerListPanel cboRankingSingleListPanel;
	
	private RankingSinglePlayerDetailPanel cboRankingSingleDetailPanel;

	private RankingAwardInfoPanel cboRankingAwardInfoPanel;
	
	private Vector3 vShowBackgroundPos = Vector3.zero;

	public override void OnInitMainUI(AssetBundle AssetData)
	{
		cboRankingSingleTop = NGUITools.FindChildComponent<RankingSinglePlayerTop>(m_UIObject, "Main/ShowArea/TopTitle");
		cboRankingSingleListPanel = NGUITools.FindChildComponent<RankingSinglePlayerListPanel>(m_UIObject, "Main/ShowArea/NormalPhotoShow");
		cboRankingSingleDetailPanel = NGUITools.FindChildComponent<RankingSinglePlayerDetailPanel>(m_UIObject, "Main/PlayArea");
		cboRankingSingleTop.RankingSingleListPanel = cboRankingSingleListPanel;

		cboRankingAwardInfoPanel = NGUITools.FindChildComponent<RankingAwardInfoPanel>(m_UIObject, "Main/AwardArea");
		if(null != cboRankingAwardInfoPanel)
			cboRankingAwardInfoPanel.gameObject.SetActive(false);

		vShowBackgroundPos = new Vector3(0, 0, 1500);

		EventMgr.Instance.RegisterEvent(EEventType.Ranking_ShowRankAward, OnShowAward);
	}
	
	public override void OnDestroyUI()
	{
		EventMgr.Instance.UnRegisterEvent(EEventType.Ranking_ShowRankAward, OnShowAward);
		detailCharId = 0;
		cboRankingSingleListPanel = null;
		cboRankingSingleDetailPanel = null;
		RankingSinglePlayerPhotoSummary.LastSelectRank = 0;
		RankingSinglePlayerPhotoSummary.LastSelectRankSummary = null;
	}
	
	public long detailCharId
	{
		get { return null == cboRankingSingleDetailPanel ? 0 : cboRankingSingleDetailPanel.CurrDetailCharId; }
		set
		{
			if (null != cboRankingSingleDetailPanel)
				cboRankingSingleDetailPanel.CurrDetailCharId = value;
		}
	}
	
	public BusinessCardInfo detailBusinesscardInfo
	{
		get { return null == cboRankingSingleDetailPanel ? null : cboRankingSingleDetailPanel.CurrBusinessCardInfo; }
	}

	public override int OnPreLoadUI(string strAsset)
	{
		PublicUIMgr.Instance.ShowSysInfo = true;
		return 0;
	}

	public override void OnFocus(object obj)
	{	
		if(m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
		{
			PublicUIMgr.Instance.ShowChatWidget = false;
		}
		else
		{
			PublicUIMgr.Instance.ShowChatWidget = true;
		}
	}

	public override GUIBase.EBackgroundState showBackgroundState
	{
		get 
		{
			return GUIBase.EBackgroundState.Show;
		}
	}
	
	public override Vector3 showBackgroundPos
	{
		get
		{
			return vShowBackgroundPos;
		}
	}

	private void OnShowAward(object param)
	{
		// The event payload must be a boxed bool: any other type throws InvalidCastException, and
		// null throws NullReferenceException on unboxing. Showing the panel also refreshes it for
		// the ranking type current at that moment; hiding leaves its contents untouched.
		bool show = (bool)param;
		if(null != cboRankingAwardInfoPanel)
		{
			cboRankingAwardInfoPanel.gameObject.SetActive(show);
			if(show)
				cboRankingAwardInfoPanel.SetAwardInfo(RankingsLogic.Instance.CurrRankingType);
		}
	}
}
