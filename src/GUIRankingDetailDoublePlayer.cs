/*
 * Backs a two-player ranking detail screen: on init it finds the list panel and the detail panel
 * under the screen's UI root, and the four detail properties read and write the two character ids
 * and two pose ids straight through to the detail panel. While the panel reference is null the
 * getters return 0 and the setters do nothing, so OnDestroyUI clears both character ids before
 * dropping the panel references; swapping that order would turn the resets into no-ops. The screen
 * asks for the shared background at the origin and hides the chat widget while the chat UI is
 * open.
 */
using ZenmeTec;
using UnityEngine;

public class GUIRankingDetailDoublePlayer : GUIBase
{
	private RankingDoublePlayerListPanel cboRankingDoubleListPanel;
	
	private RankingDoublePlayerDetailPanel cboRankingDoubleDetailPanel;
	
	private byte bSex = 2;

	private EMusicLevel eMusicLevel;

	private GameObject objDiffSelBtn;
	
	private GameObject objSexSelBtn;

	public override void OnInitMainUI(AssetBundle AssetData)
	{
		ClientDataLoader dataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
		
		cboRankingDoubleListPanel = NGUITools.FindChildComponent<RankingDoublePlayerListPanel>(m_UIObject, "Main/ShowArea/NormalPhotoShow");
		cboRankingDoubleDetailPanel = NGUITools.FindChildComponent<RankingDoublePlayerDetailPanel>(m_UIObject, "Main/PlayArea");
		
		ERankingType curType = RankingsLogic.Instance.CurrRankingType;
		ERankingParentType curParentType = RankingsLogic.Instance.CurrRankingParentType;
	}
	
	public override void OnDestroyUI()
	{
		detailCharId1 = 0;
		detailCharId2 = 0;
		cboRankingDoubleListPanel = null;
		cboRankingDoubleDetailPanel = null;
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
			return Vector3.zero;
		}
	}
	
	public override int OnPreLoadUI(string strAsset)
	{
		PublicUIMgr.Instance.ShowSysInfo = true;
		return 0;
	}

	public override void OnFocus(object obj)
	{	
		// The shared chat widget is the inverse of the full chat UI: it is hidden while chat is
		// open and shown otherwise. This is checked again each time the screen gains focus.
		if(m_DynamicUI.IsUIShow(GUIDefines.UI_ASSET_ID.CHAT))
		{
			PublicUIMgr.Instance.ShowChatWidget = false;
		}
		else
		{
			PublicUIMgr.Instance.ShowChatWidget = true;
		}
	}
	
	public long detailCharId1
	{
		get { return null == cboRankingDoubleDetailPanel ? 0 : cboRankingDoubleDetailPanel.CurrDetailCharId1; }
		set
		{
			if (null != cboRankingDoubleDetailPanel)
				cboRankingDoubleDetailPanel.CurrDetailCharId1 = value;
		}
	}
	
	public long detailCharId2
	{
		get { return null == cboRankingDoubleDetailPanel ? 0 : cboRankingDoubleDetailPanel.CurrDetailCharId2; }
		set
		{
			if (null != cboRankingDoubleDetailPanel)
				cboRankingDoubleDetailPanel.CurrDetailCharId2 = value;
		}
	}
	
	public int detailPoseId1
	{
		get { return null == cboRankingDoubleDetailPanel ? 0 : cboRankingDoubleDetailPanel.CurrDetailPoseId1; }
		set
		{
			if (null != cboRankingDoubleDetailPanel)
				cboRankingDoubleDetailPanel.CurrDetailPoseId1 = value;
		}
	}

	public int detailPoseId2
	{
		get { return null == cboRankingDoubleDetailPanel ? 0 : cboRankingDoubleDetailPanel.CurrDetailPoseId2; }
		set
		{
			if (null != cboRankingDoubleDetailPanel)
				cboRankingDoubleDetailPanel.CurrDetailPoseId2 = value;
		}
	}

	public bool isDiffSelBtnShow
	{
		// activeInHierarchy is false when any parent is inactive, so the getter can report false
		// even right after the setter passed true.
		get 		{ return objDiffSelBtn.activeInHierarchy; }
		set			{ objDiffSelBtn.SetActive(value); }
	}

	public bool isSexSelBtnShow
	{
		get 		{ return objSexSelBtn.activeInHierarchy; }
		set			{ objSexSelBtn.SetActive(value); }
	}
}
