/*
 * Drives the song-selection screen: a horizontally scrolling list of songs grouped into columns, a
 * detail panel for the chosen song (cover, difficulties, grade, start button, leaderboard rows),
 * filter buttons, name search and a quick random-pick panel. OnInitMainUI caches the widgets,
 * builds a fixed pool of song item views and subscribes handlers to EventMgr events that push data
 * into the screen; OnDestroyUI removes the same handlers and tears the views down. Song data lives
 * in MusicUnitUI columns as MusicCopyData entries, while only the pooled MusicCopyBase views are
 * real scene objects. Update moves pooled views between columns as the panel scrolls, so only
 * columns near the visible area carry rendered items. Nested helper classes wrap the difficulty
 * badges, record rows and filter buttons.
 */
using System.Collections.Generic;
using UnityEngine;


public class GUISelMusic : GUIBase
{
	//音乐列表结构
	private List<MusicUnitUI> m_LstMusicUnit;
	/// <summary>
	/// Fixed pool of item views shared by all columns; its order follows the columns left to right,
	/// and Update rotates it as the list scrolls.
	/// </summary>
	private List<MusicCopyBase> m_LstMusicCopy;
	/// <summary>
	/// Panel x position at the last recycle, the baseline Update measures scrolling against.
	/// </summary>
	private float m_fLastPanelPosX;
	/// <summary>
	/// Pool size computed in OnInitMainUI; it also caps how many views InitMusicList hands out.
	/// </summary>
	private int m_iMusicCopyMax;

	//文件夹
	private GameObject m_objMainGroup;
	private GameObject m_objStageInput;
	private UILabel m_labStageInput;

	/// <summary>
	/// Template column, kept hidden and cloned once per column by MusicUnitUI.Init.
	/// </summary>
	private GameObject m_objMusicUnit;
	/// <summary>
	/// Template item view, kept hidden and cloned once per pool entry by the MusicCopyBase
	/// constructor.
	/// </summary>
	private GameObject m_objMusicCopy;

	private UIPanel m_panelMusicLst;
	/// <summary>
	/// Position and clip range captured at start so InitMusicList can scroll a freshly built list
	/// back to its beginning.
	/// </summary>
	private Vector3 m_vpanelMusicLstPos;
	private Vector4 m_vpanelMusicLstClip;
	private UIGrid m_gridMusicLst;
	/// <summary>
	/// Centering component that OnMoveMusicLst steps through one column at a time.
	/// </summary>
	private UICenterOnChild m_centerMusicLst;

	private UICenterOnChild m_centerFilter;

	private GameObject m_objLoading;

	private UILabel m_labSearch;

	/// <summary>
	/// One entry per filter button slot in button order; UpdateFilterGroup highlights the entries
	/// whose type matches.
	/// </summary>
	private List<FilterButtonUI> m_filterBtnLst;


	//右侧文件夹
	private GameObject m_objMusicInfoGroup;

	private UITexture m_texMusicCover;

	//label
	private UILabel m_labDownloadProgress;
	private UILabel m_labMusicName;
	private UILabel m_labSingerName;
	private UILabel m_labBpm;

	//sprite
    private UISprite m_sprGrade;
    private UISprite m_sprCollect;


    private UISprite m_sprStartBtn;

	/// <summary>
	/// Difficulty badges; in UpdateDifficulty the list position, not the object's name, decides
	/// which EMusicLevel a badge shows.
	/// </summary>
	private List<DifficultyUI> m_DiffUILst;

	/// <summary>
	/// Leaderboard rows; row i shows the i-th record returned for the current difficulty.
	/// </summary>
	private List<RecordUI> m_RecordLst;

	private GameObject m_objRandMusic;
	private GameObject m_objRandButton;
	private GameObject m_objContainNeedDownload;
	/// <summary>
	/// Checkmarks for the quick-pick difficulty levels, indexed by EMusicLevel value.
	/// </summary>
	private GameObject[] m_objRandLev = new GameObject[4];


	/// <summary>
	/// Caches widgets, fills the item view pool, collects filter, difficulty and record helpers,
	/// hides the list loading mark and the detail panel, then registers every event handler before
	/// asking SelectMuscMgr to load its data.
	/// </summary>
	public override void OnInitMainUI(UnityEngine.AssetBundle AssetData)
	{
		// Runs before the UI object check, so it happens even when the early return below skips
		// everything else.
		MusicPlayerMgr.Instance.DestoryEx();
		if (null == m_UIObject)
		{
			return;
		}

		m_LstMusicUnit = new List<MusicUnitUI>();
		m_DiffUILst = new List<DifficultyUI>();
		m_RecordLst = new List<RecordUI>();
		m_filterBtnLst = new List<FilterButtonUI>();

		m_LstMusicCopy = new List<MusicCopyBase>();
		m_fLastPanelPosX = 0;

		m_objMainGroup = GetChildObject(m_UIObject.transform, "Main");
		if (null != m_objMainGroup)
		{
			m_objStageInput = GetChildObject(m_objMainGroup.transform, "StageInput");
			if (null != m_objStageInput)
			{
				m_labStageInput = NGUITools.FindChildComponent<UILabel>(m_objStageInput, "Label");
				// The stage input stays hidden; StageInputTxt still reads its label text.
				m_objStageInput.SetActive(false);
			}

			m_objMusicUnit = GetChildObject(m_objMainGroup.transform, "MusicPanel/MusicUnit");
			if (null != m_objMusicUnit)
			{
				m_objMusicUnit.SetActive(false);
			}

			m_objMusicCopy = GetChildObject(m_objMainGroup.transform, "MusicPanel/MusicCopy");
			if (null != m_objMusicCopy)
			{
				int iIndex = 0;
				// One page plus the preload pages on each side: with 1 page left, 2 right and 3
				// items a page (values for illustration) the pool holds (1 + 2) * 3 + 3 = 12
				// views.
				m_iMusicCopyMax = (CommonHeader.PRELOAD_MUSIC_PAGE_LEFT + CommonHeader.PRELOAD_MUSIC_PAGE_RIGHT) * CommonHeader.MUSIC_ITME_PRE_PAGE + CommonHeader.MUSIC_ITME_PRE_PAGE;
				while (iIndex < m_iMusicCopyMax)
				{
					iIndex += 1;
					MusicCopyBase copyUI = new MusicCopyBase(m_objMusicCopy);
					m_LstMusicCopy.Add(copyUI);
				}
				// The template is hidden after cloning so only pool copies ever show.
				m_objMusicCopy.SetActive(false);
			}

			m_panelMusicLst = NGUITools.FindChildComponent<UIPanel>(m_objMainGroup, "MusicPanel");
			if (null != m_panelMusicLst)
			{
				// Saved once here; InitMusicList restores both values each time a new list is
				// built.
				m_vpanelMusicLstPos = m_panelMusicLst.transform.localPosition;
				m_vpanelMusicLstClip = m_panelMusicLst.clipRange;
			}
			m_gridMusicLst = NGUITools.FindChildComponent<UIGrid>(m_objMainGroup, "MusicPanel/MusicList");
			m_centerMusicLst = NGUITools.FindChildComponent<UICenterOnChild>(m_objMainGroup, "MusicPanel/MusicList");


			m_centerFilter = NGUITools.FindChildComponent<UICenterOnChild>(m_objMainGroup, "Pannel/Grid");

			m_objLoading = GetChildObject(m_objMainGroup.transform, "Loading");

			m_labSearch = NGUITools.FindChildComponent<UILabel>(m_objMainGroup, "SearchArea/Input/Label");
		

			// Buttons are looked up as Button0 to Button8; a button without SelectMusicEvent gets
			// EMusicType.Max, and even a missing button still gets an entry, so list positions
			// stay aligned with button names.
			for (int iIndex = 0; iIndex < 9; ++iIndex)
			{
				EMusicType eFilterType = EMusicType.Max;
				GameObject objFilterBtn = GetChildObject(m_objMainGroup.transform, "Pannel/Grid/Button" + iIndex.ToString());

				if (null != objFilterBtn)
				{
					SelectMusicEvent selScr = objFilterBtn.GetComponent<SelectMusicEvent>();
					if (null != selScr)
					{
						eFilterType = selScr.mFilter;
					}
				}
				FilterButtonUI btnUI = new FilterButtonUI(objFilterBtn, eFilterType);
				m_filterBtnLst.Add(btnUI);
			}

			// The loading mark starts hidden; the SelectMusic_VisbleMusicLstLoading event toggles
			// it later with a boxed bool.
			VisMusicLstLoading(false);
		}

		m_objMusicInfoGroup = GetChildObject(m_UIObject.transform, "MusicInfo");
		if (null != m_objMusicInfoGroup)
		{
			// Prefix shared by the song detail widgets inside the info group.
			string strHead = "MusicGroup/";
			m_texMusicCover = NGUITools.FindChildComponent<UITexture>(m_objMusicInfoGroup, strHead + "Cover");

			m_labDownloadProgress =	NGUITools.FindChildComponent<UILabel>(m_objMusicInfoGroup, strHead +  "DownLoad");

			m_labMusicName = NGUITools.FindChildComponent<UILabel>(m_objMusicInfoGroup, strHead + "MusicName");
			m_labSingerName = NGUITools.FindChildComponent<UILabel>(m_objMusicInfoGroup, strHead + "SingerName");

			m_labBpm = NGUITools.FindChildComponent<UILabel>(m_objMusicInfoGroup, strHead + "BPM");

			m_sprGrade = NGUITools.FindChildComponent<UISprite>(m_objMusicInfoGroup, strHead + "Grade");

			m_sprCollect = NGUITools.FindChildComponent<UISprite>(m_objMusicInfoGroup, "CollectButton/Background");
            m_sprStartBtn = NGUITools.FindChildComponent<UISprite>(m_objMusicInfoGroup, "StartButton/Start");

			// Badges MusicDifficulty0 to MusicDifficulty3; missing ones are skipped, so the list
			// can hold fewer than four.
			for (int iIndex = 0; iIndex < 4; ++iIndex)
			{
				GameObject go = null;
				go = GetChildObject(m_objMusicInfoGroup.transform, "MusicDifficulty/MusicDifficulty" + iIndex.ToString());
				if(null == go)
					continue;
				DifficultyUI diffUI = new DifficultyUI(go);
				m_DiffUILst.Add(diffUI);
			}

			// Rows Record0 up to RECORD_NUM - 1; missing rows are skipped, so the list can be
			// shorter than RECORD_NUM.
			for (int iIndex = 0; iIndex < CommonHeader.RECORD_NUM; ++iIndex)
            {
                GameObject objRecord = GetChildObject(m_objMusicInfoGroup.transform, "Record/Record" + iIndex.ToString());
				if (null == objRecord)
					continue;
				RecordUI recordUI = new RecordUI(objRecord);
				m_RecordLst.Add(recordUI);
			}

			// The detail panel stays hidden until InitMusicInfo shows it for a chosen song.
			VisMusicInfo(false);
		}

		// Found by absolute path from the UI root; GameObject.Find returns only active objects, so
		// these resolve only if the objects are active at this point.
		m_objRandButton = GameObject.Find(m_strUIRoot + "/Main/RandButton");
		m_objRandMusic = GameObject.Find(m_strUIRoot + "/DifficultySelect");
		m_objContainNeedDownload = GameObject.Find(m_strUIRoot + "/DifficultySelect/Label4/Checkbox/Checkmark");
		m_objRandLev[0] = GameObject.Find(m_strUIRoot + "/DifficultySelect/Label1/Checkbox/Checkmark");
		m_objRandLev[1] = GameObject.Find(m_strUIRoot + "/DifficultySelect/Label2/Checkbox/Checkmark");
		m_objRandLev[2] = GameObject.Find(m_strUIRoot + "/DifficultySelect/Label3/Checkbox/Checkmark");
		// The quick-pick button shows only inside an invite room, and its difficulty panel starts
		// hidden.
		VisiableRandButton = MatchRoom.Instance.InInviteRoom;
		VisiableRandMusic = false;

		// Each handler receives the event's single object argument and casts it itself, so the
		// raiser must pass the expected type: bool, EMusicType, MusicListTabLine, string,
		// DownloadMusicCallbackData or ESelectMusic_StartStyle.
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_InitMusicLst, InitMusicList);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_VisbleMusicLstLoading, VisMusicLstLoading);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_ClearMusicList, ClearMusicList);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_InitMusicInfo, InitMusicInfo);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_CloseMusicInfo, CloesMusicInfo);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_InitRecord, InitRecord);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_UpdateRecord, UpdateRecord);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_VisbleDownLoadInfo, VisDownload);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_UpdateDownLoadProgressValue, UpdateDownLoadProgressValue);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_UpdateFavorite, UpdateFavorite);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_UpdateDifficulty, UpdateDifficulty);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_UpdateStartButton, UpdateStartBtn);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_MoveMusicList, OnMoveMusicLst);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_MoveFilter, OnMoveFilter);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_SearchMusic, OnSearchMusic);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_UpdateFilterGroup, UpdateFilterGroup);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_DownloadMusicEnd, DownLoadMusicEnd);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_VisiableRandMusic, UpdateVisiableRandMusic);
		EventMgr.Instance.RegisterEvent(EEventType.SelectMusic_UpdateRandMusicInfo, UpdateCheckBox);

		// InitData runs after every handler is registered, so any of these events it raises
		// reaches this screen.
		SelectMuscMgr.Instance.InitData();
	}
	public override void OnFocus(object obj)
	{
	}

	/// <summary>
	/// Removes exactly the handlers registered in OnInitMainUI, then detaches and destroys the
	/// list, releases record icons and destroys the pooled views.
	/// </summary>
	public override void OnDestroyUI()
	{
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_InitMusicLst, InitMusicList);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_VisbleMusicLstLoading, VisMusicLstLoading);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_ClearMusicList, ClearMusicList);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_InitMusicInfo, InitMusicInfo);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_CloseMusicInfo, CloesMusicInfo);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_InitRecord, InitRecord);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_UpdateRecord, UpdateRecord);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_VisbleDownLoadInfo, VisDownload);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_UpdateDownLoadProgressValue, UpdateDownLoadProgressValue);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_UpdateFavorite, UpdateFavorite);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_UpdateDifficulty, UpdateDifficulty);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_UpdateStartButton, UpdateStartBtn);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_MoveMusicList, OnMoveMusicLst);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_MoveFilter, OnMoveFilter);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_SearchMusic, OnSearchMusic);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_UpdateFilterGroup, UpdateFilterGroup);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_DownloadMusicEnd, DownLoadMusicEnd);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_VisiableRandMusic, UpdateVisiableRandMusic);
		EventMgr.Instance.UnRegisterEvent(EEventType.SelectMusic_UpdateRandMusicInfo, UpdateCheckBox);

		// ClearMusicList detaches the pooled views before destroying the columns, so the pool
		// entries are still alive for the destroy loop below.
		ClearMusicList(null);
		// Passing true also empties the record row list after releasing the head icons.
		ClearMusicInfo(true);

		if (null != m_LstMusicCopy)
		{
			for (int iIndex = 0; iIndex < m_LstMusicCopy.Count; ++iIndex)
			{
				if(null == m_LstMusicCopy[iIndex])
					continue;
				m_LstMusicCopy[iIndex].Destroy();
			}
			m_LstMusicCopy.Clear();
		}

		// Covers loaded for this screen are released together once the pool views are gone.
		MusicCoverLoader.Instance.DelettAll();
		SelectMuscMgr.Instance.DestoryData();
    }
	public override EBackgroundState showBackgroundState
	{
		get
		{
			return EBackgroundState.Show;
		}
	}
	public override Vector3 showBackgroundPos
	{
		get
		{
			return new Vector3(0f, 0f, 20000f);
		}
	}

	/// <summary>
	/// Text of the hidden stage input label, or "1" when the label was not found.
	/// </summary>
	public string StageInputTxt
	{
		get
		{
			if(null != m_labStageInput)
			{
				return m_labStageInput.text;
			}
			return "1";
		}
	}
	/// <summary>
	/// Maps a rank to its large grade sprite; any other rank, including EScoreRank_NONE, gives an
	/// empty string, which callers treat as no grade.
	/// </summary>
	public static string GetGradeSprName(EScoreRank eRank)
	{
        string ret = string.Empty;

		switch (eRank)
		{
		case EScoreRank.EScoreRank_SSS:
			ret = "Rank_SSS_Big";
			break;
		case EScoreRank.EScoreRank_SS:
			ret = "Rank_SS_Big";
			break;
		case EScoreRank.EScoreRank_S:
			ret = "Rank_S_Big";
			break;
		case EScoreRank.EScoreRank_A:
			ret = "Rank_A_Big";
			break;
		case EScoreRank.EScoreRank_B:
			ret = "Rank_B_Big";
			break;
		case EScoreRank.EScoreRank_C:
			ret = "Rank_C_Big";
			break;
		default:
			break;
		}

        return ret;
	}

	
	//处理数据
	private void ClearMusicList(object obj)
	{
		// Attached pool views are children of column objects, so they are detached and hidden
		// first; DestroyImmediate on a column would otherwise destroy them too and leave dead
		// entries in the pool.
		if(null != m_LstMusicCopy)
		{
			foreach (MusicCopyBase copy in m_LstMusicCopy)
			{
				copy.SetParent(null);
			}
		}
		if(null == m_LstMusicUnit)
			return;
		foreach (MusicUnitUI unit in m_LstMusicUnit)
		{
			if(null == unit)
				continue;
			unit.Destroy(true);
		}
		// The pool itself is kept for reuse; only the columns and their song data are dropped.
		m_LstMusicUnit.Clear();
	}
	private void InitMusicList(object obj)
	{
		// Ends the list loading tick before anything else, including when the argument checks
		// below return early.
		SelectMuscMgr.Instance.EndLoadingMusicLstTick(false);

		ClearMusicList(null);
		if (null == m_objMusicUnit ||
			null == m_gridMusicLst ||
            null == obj ||
			null == m_LstMusicUnit)
			return;

		// The argument is a boxed EMusicType naming the list to show.
		EMusicType eType = (EMusicType)obj;
        List<MusicListTabLine> MusicLst = SelectMuscMgr.Instance.GetMusicDataLst(eType);
        if (null == MusicLst)
            return;
		MusicExtraData extraData = null;
		int iIndex = 0;
			// Views are handed out from pool position PRELOAD_MUSIC_PAGE_LEFT *
			// MUSIC_ITME_PRE_PAGE onward, leaving the earlier positions detached as spares; once
			// the pool runs out, later songs get data only and receive views when Update reaches
			// their columns.
			int iStepCopyIndex = CommonHeader.PRELOAD_MUSIC_PAGE_LEFT * CommonHeader.MUSIC_ITME_PRE_PAGE;
		// Each pass builds one column from the next MUSIC_ITME_PRE_PAGE songs, e.g. 7 songs at 3
		// per column give columns of 3, 3 and 1. If a column's Init fails, its songs are skipped,
		// but iIndex still advances.
		for (int iChildIndex = 0; iChildIndex < MusicLst.Count; iChildIndex += CommonHeader.MUSIC_ITME_PRE_PAGE, ++iIndex)
		{
			MusicUnitUI unit = new MusicUnitUI();
			if(false == unit.Init(m_gridMusicLst.transform, m_objMusicUnit, iIndex))
				continue;

			for (int i = 0; i < CommonHeader.MUSIC_ITME_PRE_PAGE && iChildIndex + i < MusicLst.Count; ++i)
			{
				MusicListTabLine data = MusicLst[iChildIndex + i];
				if(null == data)
					continue;

				EScoreRank eRank = EScoreRank.EScoreRank_NONE;
				// Items in the list show the song's best rank over all difficulties, not the rank
				// of the current difficulty.
				extraData = SelectMuscMgr.Instance.GetMusicExtraData(data.M_wId);
				if (extraData != null)
					eRank = extraData.GetBestRank();

				//获取赋值用文件
				MusicCopyData copyData = unit.AddChild(data, SelectMuscMgr.Instance.GetMusciTag(eType, data), eRank);
				if (null != copyData && iStepCopyIndex < m_iMusicCopyMax)
				{
					// Items stack downward inside a column: with cellHeight 300 and 3 per column
					// the offsets are 0, -100 and -200.
					Vector3 pos = new Vector3(0f, -i * m_gridMusicLst.cellHeight / CommonHeader.MUSIC_ITME_PRE_PAGE, 0f);
					m_LstMusicCopy[iStepCopyIndex++].Instance(
						unit.RootTrans,
						pos,
						copyData.Data,
						copyData.MusicTag,
						copyData.Grade,
						copyData.NeedDownLoad,
						copyData.DownloadProgress);
				}

			}
			m_LstMusicUnit.Add(unit);
		}
		// All columns go on one grid line, so the list runs horizontally.
		m_gridMusicLst.maxPerLine = m_LstMusicUnit.Count;
		m_gridMusicLst.Reposition();

		if (null != m_panelMusicLst)
		{
			// Restores the scroll position and clip captured at start so the new list begins at
			// its first column.
			m_panelMusicLst.transform.localPosition = m_vpanelMusicLstPos;
			m_panelMusicLst.clipRange = m_vpanelMusicLstClip;
		}
		if(null != m_centerMusicLst)
		{
			m_centerMusicLst.MoveIndex(0);
		}
        


        // Baseline for Update, so the first recycle happens only after moving a full cell from the
        // centered start.
        m_fLastPanelPosX = m_vpanelMusicLstPos.x + m_centerMusicLst.OffsetPos.x;

    }

	/// <summary>
	/// Nothing happens until the panel has moved at least one cell width from the baseline; then
	/// the column index is recomputed and, for each column crossed, one column's worth of views is
	/// moved from the far end of the pool to a column on the leading side.
	/// </summary>
	public override void Update()
	{
		if(null == m_gridMusicLst || null == m_LstMusicUnit || null == m_LstMusicCopy)
			return;

		float fLeft = m_panelMusicLst.transform.localPosition.x;
		float fChange = Mathf.Abs(fLeft - m_fLastPanelPosX);
		if(fChange < m_gridMusicLst.cellWidth)
			return;


		// Example: with cellWidth 200, baseline -100 and panel x -520, the change of 420 passes
		// the check, iFromLine = |(int)-0.5| = 0 and iLine = |(int)-2.6| = 2, so iOffset = 2.
		int iFromLine = Mathf.Abs((int)(m_fLastPanelPosX / m_gridMusicLst.cellWidth));
		int iLine = Mathf.Abs((int)(fLeft / m_gridMusicLst.cellWidth));
		int iOffset = iLine - iFromLine;

		int iPreloadLine = CommonHeader.PRELOAD_MUSIC_PAGE_LEFT;
		int iAfterloadLine = CommonHeader.PRELOAD_MUSIC_PAGE_RIGHT;
		int iMusicIndex = CommonHeader.MUSIC_ITME_PRE_PAGE;

		int iLineCount = m_LstMusicUnit.Count;
		// Near the end of the list no recycling happens and the baseline is left unchanged, so the
		// next frame compares against the same old position.
		if (iLine > iLineCount - iAfterloadLine)
			return;

		// A positive offset means the column index grew since the last recycle.
		if(iOffset > 0) //左移
		{
			for (int i = iOffset - 1; i >= 0; --i)
			{
				int iCurrentLine = iLine - i;
				for (int j = 0; j < iLineCount; j++)
				{
					if(null == m_LstMusicUnit[j])
						continue;
					// The target is the first non-null column at or past iCurrentLine +
					// PRELOAD_MUSIC_PAGE_LEFT - 1; the break after filling it ends the search.
					if (j >= iCurrentLine + iPreloadLine - 1)
					{
						Vector3 vPos = Vector3.zero;
						MusicListTabLine data = null;
						EMusicTag eTag = EMusicTag.None;
						EScoreRank eScore = EScoreRank.EScoreRank_NONE;
						bool bNeedDownLoad = false;
						float fDownLoadProgress = 0;
						// Every slot of the column takes a view, even when the column has no data
						// there; a null song makes Instance hide the view.
						for (int k = 0; k < iMusicIndex; k++)
						{
							MusicCopyData tempData = m_LstMusicUnit[j].GetDataChild(k);
							if(null != tempData)
							{
								data = tempData.Data;
								eTag = tempData.MusicTag;
								eScore = tempData.Grade;
								bNeedDownLoad = tempData.NeedDownLoad;
								fDownLoadProgress = tempData.DownloadProgress;
							}
							else
							{
								data = null;
								eTag = EMusicTag.None;
								eScore = EScoreRank.EScoreRank_NONE;
								bNeedDownLoad = false;
								fDownLoadProgress = 0f;
							}

							// The front of the pool holds the views attached furthest left, since
							// they were handed out in column order; moving each to the back keeps
							// the pool in column order.
							MusicCopyBase copyUI = m_LstMusicCopy[0];
							vPos.y = -k * m_gridMusicLst.cellHeight / iMusicIndex;

							copyUI.Instance(
								m_LstMusicUnit[j].RootTrans,
								vPos,
								data,
								eTag,
								eScore,
								bNeedDownLoad,
								fDownLoadProgress);

							m_LstMusicCopy.RemoveAt(0);
							m_LstMusicCopy.Add(copyUI);

						}
						break;
					}
				}
			}
		}
		else //右移
		{
			iOffset = Mathf.Abs(iOffset);
			for (int i = iOffset - 1; i >= 0; --i)
			{
				int iCurrentLine = iLine + i;
				for (int j = 0; j < iLineCount; j++)
				{
					if(null == m_LstMusicUnit[j])
						continue;
					if (j >= iCurrentLine - iAfterloadLine)
					{
						Vector3 vPos = Vector3.zero;
						MusicListTabLine data = null;
						EMusicTag eTag = EMusicTag.None;
						EScoreRank eScore = EScoreRank.EScoreRank_NONE;
						bool bNeedDownLoad = false;
						float fDownLoadProgress = 0;
						for (int k = 0; k < iMusicIndex; k++)
						{
							MusicCopyData tempData = m_LstMusicUnit[j].GetDataChild(k);
							if(null != tempData)
							{
								data = tempData.Data;
								eTag = tempData.MusicTag;
								eScore = tempData.Grade;
								bNeedDownLoad = tempData.NeedDownLoad;
								fDownLoadProgress = tempData.DownloadProgress;
							}
							else
							{
								data = null;
								eTag = EMusicTag.None;
								eScore = EScoreRank.EScoreRank_NONE;
								bNeedDownLoad = false;
								fDownLoadProgress = 0f;
							}

							// Mirror of the forward case: the rightmost view is taken from the
							// back and inserted at the front.
							MusicCopyBase copyUI = m_LstMusicCopy[m_LstMusicCopy.Count - 1];
							vPos.y = -k * m_gridMusicLst.cellHeight / iMusicIndex;

							copyUI.Instance(
								m_LstMusicUnit[j].RootTrans,
								vPos,
								data,
								eTag,
								eScore,
								bNeedDownLoad,
								fDownLoadProgress);

							m_LstMusicCopy.RemoveAt(m_LstMusicCopy.Count - 1);
							m_LstMusicCopy.Insert(0, copyUI);
						}
						break;
					}
				}
			}
		}

		// Only updated after a recycle, so smaller moves accumulate until they reach a full cell.
		m_fLastPanelPosX = fLeft;
	}

	//偏移音乐详细信息显示
	private void VisMusicInfo(object obj)
	{
		// The argument must be a boxed bool.
		bool bVis = (bool)obj;
		if(null == m_objMusicInfoGroup)
			return;
		m_objMusicInfoGroup.SetActive(bVis);
	}
	
	//显示信息
	private void InitMusicInfo(object obj)
	{
		// Fills the detail panel for a song: badges first, then the record rows go into their
		// loading state before the query for records 0 to RECORD_NUM - 1 is sent, so UpdateRecord
		// later replaces the loading marks.
		MusicListTabLine data = (MusicListTabLine)obj;
		if(null == data)
			return;

		VisMusicInfo(true);
		UpdateDifficulty(data);
		InitRecord(null);
		SelectMuscMgr.Instance.SendQueryMusicRecord(data.M_wId, 0, CommonHeader.RECORD_NUM - 1);

		if(null != m_texMusicCover)
		{
			MusicCoverLoader.Instance.LoadCover(
				data.M_szCover,
				m_texMusicCover,
				null,
				null);
		}

		// The download label starts hidden; the SelectMusic_VisbleDownLoadInfo event shows it
		// again.
		VisDownload(false);

		if(null != m_labMusicName)
		{
			m_labMusicName.text = data.M_szName;
		}

		if(null != m_labSingerName)
		{
			m_labSingerName.text = data.M_szSinger;
		}
		if (null != m_labBpm)
		{
			m_labBpm.text = "BPM " + data.M_szDisplayBPM;
		}

		// iPage is only an out slot for GetFavoriteData; true is passed when no favorite entry
		// exists for the song.
		int iPage = -1;
		UpdateFavorite(SelectMuscMgr.Instance.GetFavoriteData(data.M_wId, ref iPage) == null);
		SetGrade(data);
        UpdateStartBtn(SelectMuscMgr.Instance.CurSelectMusicStartStyle);
	}
	private void ClearMusicInfo(bool bReal)
	{
		// Does nothing when no song is selected, so in that case the record head icons are not
		// released either.
		if(null == SelectMuscMgr.Instance.SelectMusicData)
			return;

		MusicCoverLoader.Instance.DeleteCover(SelectMuscMgr.Instance.SelectMusicData.M_szCover);

		if(null != m_RecordLst)
		{
			foreach (RecordUI recordUI in m_RecordLst)
			{
				recordUI.Clear();
			}
			// OnDestroyUI passes true; CloesMusicInfo passes false so the rows stay for the next
			// song.
			if(bReal)
			{
				m_RecordLst.Clear();
			}
		}
	}
	//记录UI
	private void InitRecord(object obj)
	{
		// Puts every row into its loading state until UpdateRecord fills it.
		if(null == m_RecordLst)
			return;
		foreach (RecordUI recordUI in m_RecordLst)
		{
			recordUI.VisGroup(false);
			recordUI.VisTip(false);
			recordUI.VisLoading(true);
		}
	}
	private void UpdateRecord(object obj)
	{
		// Row i takes record i of the current difficulty; rows past the list's end or with a null
		// entry show the tip instead. With no extra data for the song, the rows are left
		// unchanged.
		MusicListTabLine data = (MusicListTabLine)obj;
		if(null == data)
			return;
		MusicExtraData extraData = SelectMuscMgr.Instance.GetMusicExtraData(data.M_wId);
		if (null != extraData && null != m_RecordLst)
		{
			List<ZenmeTec.MusicRecordInfo> recordInfoLst = extraData.GetRecordInfoList(SelectMuscMgr.Instance.MusicDifficulty);
			for (int iIndex = 0; iIndex < m_RecordLst.Count; ++iIndex)
			{
				if(null == m_RecordLst[iIndex])
					continue;

				bool bVis = false;
				string szIcon = string.Empty;
				string szName = string.Empty;
				byte bSex = 0;
				int iScore = 0;
				ZenmeTec.PlayerBaseInfo show = null;
				if (null != recordInfoLst)
				{
					if(iIndex < recordInfoLst.Count)
					{
						if(null != recordInfoLst[iIndex])
						{
							bVis = true;
							szIcon = recordInfoLst[iIndex].HeadIconId;
							szName = recordInfoLst[iIndex].RecordName;
							bSex = recordInfoLst[iIndex].Sex;
							iScore = recordInfoLst[iIndex].MaxScore;
							show = recordInfoLst[iIndex].PlayerBaseInfo;
						}
					}
				}
				m_RecordLst[iIndex].Refresh(bVis, szIcon, szName, bSex, iScore, show);
			}
		}
	}
	//下载回调UI
	private void GetCopyDataAndUI(string szAssetName, out MusicCopyBase UI, out MusicCopyData Data)
	{
		// Finds, by prefab name, the song's data entry in the columns and the pool view currently
		// showing it; an output stays null when nothing matches. The break only ends the search
		// inside one column, so when several columns match, the last one found is kept.
		UI = null;
		Data = null;
		if (string.IsNullOrEmpty(szAssetName))
			return;

		if(null != m_LstMusicUnit)
		{
			for (int i = 0; i < m_LstMusicUnit.Count; i++)
			{
				if(null == m_LstMusicUnit[i])
					continue;
				for (int k = 0; k < m_LstMusicUnit[i].DataChildCount; k++)
				{
					MusicCopyData pChildData = m_LstMusicUnit[i].GetDataChild(k);
					if (null == pChildData || null == pChildData.Data || pChildData.Data.M_PrefabsName != szAssetName)
						continue;

					Data = pChildData;
					break;
				}
			}
		}
		
		if(null != m_LstMusicCopy)
		{
			int iCount = m_LstMusicCopy.Count;
			for (int i = 0; i < iCount; i++)
			{
				// Only views whose SelectMusicEvent holds song data can match, since
				// GetMusicPerfebName reads the name from there.
				MusicCopyBase pUI = m_LstMusicCopy[i];
				if (null == pUI || pUI.GetMusicPerfebName() != szAssetName)
					continue;
				UI = pUI;
				break;
			}
		}
	}
	private void DownLoadMusicEnd(object obj)
	{
		if(null == obj)
			return;

		// The argument is the finished song's prefab name.
		string szAssetName = (string)obj;
		if(string.IsNullOrEmpty(szAssetName))
			return;

		if(null != SelectMuscMgr.Instance.SelectMusicData &&
			SelectMuscMgr.Instance.SelectMusicData.M_PrefabsName == szAssetName)
		{
			// The detail panel's progress label is hidden only when the finished song is the
			// selected one.
			VisDownload(false);
		}

		MusicCopyBase UI = null;
		MusicCopyData Data = null;
		GetCopyDataAndUI(szAssetName, out UI, out Data);

		if(null != UI)
		{
			UI.VisDownLoadGroup(false);
			UI.VisDownLoadTag(false);
		}

		if(null != Data)
		{
			Data.NeedDownLoad = false;
			// Stored progress 100 keeps the download group hidden whenever Instance later
			// reattaches a view to this entry, as it shows only between 0 and 100.
			Data.DownloadProgress = 100f;
		}
	}
	//下载
	private void VisDownload(object obj)
	{
		bool bVis = (bool)obj;
		if(null == m_labDownloadProgress || null == m_labDownloadProgress.gameObject)
			return;
		m_labDownloadProgress.gameObject.SetActive(bVis);
	}
	private void UpdateDownLoadProgressValue(object obj)
	{
		// Progress is treated as a fraction here, so 0.42 becomes "42%"; negative values are
		// ignored entirely.
		DownloadMusicCallbackData Data = (DownloadMusicCallbackData)obj;
		if(null == Data || Data._fProgress < 0)
			return;
		
		if(null != m_labDownloadProgress)
		{
			m_labDownloadProgress.text = ((int)(Data._fProgress * 100)).ToString() + "%";
		}

		MusicCopyBase UI = null;
		MusicCopyData Data2 = null;
		GetCopyDataAndUI(Data._szAssetName, out UI, out Data2);

		if(null != UI)
		{
			UI.VisDownLoadGroup(true);
			UI.SetDownLoadProgress(Data._fProgress);
		}

		if(null != Data2)
		{
			// The data entry keeps the value so a view reattached by Update later shows the same
			// progress.
			Data2.DownloadProgress = Data._fProgress;
		}
	}
	//设置标签
	private void UpdateFavorite(object obj)
	{
		// true selects the CollectButton sprite and false UnCollectButton; the transform scale is
		// then set to the sprite's inner size so the widget matches the new sprite.
		bool bCollect = (bool)obj;
		if (null != m_sprCollect)
		{
			m_sprCollect.spriteName = bCollect ? "CollectButton" : "UnCollectButton";
			m_sprCollect.transform.localScale = new Vector3(m_sprCollect.sprite.inner.width, m_sprCollect.sprite.inner.height, 1f);
		}
	}
	//需要知道当前行为
	private void UpdateDifficulty(object obj)
	{
		// The argument is the song whose badges to show; null returns without changes.
		MusicListTabLine data = (MusicListTabLine)obj;
		if (null == data || null == m_DiffUILst)
			return;

		for (int iIndex = 0; iIndex < m_DiffUILst.Count; ++iIndex)
		{
			if(null == m_DiffUILst[iIndex])
				continue;

            
            // Badge i stands for level i; it shows only if the song has that level in the current
            // mode.
            EMusicLevel level = (EMusicLevel)iIndex;
			bool bVis = true;
			if (false == data.IsHaveLevel(SelectMuscMgr.Instance.MusicMode, level))
			{
				bVis = false;
			}
			m_DiffUILst[iIndex].UpdateLv(data, level, SelectMuscMgr.Instance.MusicMode);
			m_DiffUILst[iIndex].VisObj(bVis);

			bool bTs = true;
			bool bTc = true;
			// Only the current difficulty plays its scale and color tweens forward; every other
			// badge plays them in reverse.
			if (SelectMuscMgr.Instance.MusicDifficulty != level)
			{
				bTs = false;
				bTc = false;
			}
			m_DiffUILst[iIndex].TSObj(bTs);
			m_DiffUILst[iIndex].TCObj(bTc);

			m_DiffUILst[iIndex].VisLock(SelectMuscMgr.Instance.IsMusicLock(data.M_wId, level));

		}
        // The grade depends on the current difficulty, so it is refreshed after the badges.
        SetGrade(data);
	}
    private void SetGrade(object obj)
    {
        // Shows the grade for the current difficulty only; with no extra data or no rank, NoRank
        // is shown rather than hiding the sprite.
        MusicListTabLine data = (MusicListTabLine)obj;
        if (null == data || null == m_sprGrade)
        {
            return;
        }

        EScoreRank eRank = EScoreRank.EScoreRank_NONE;
        MusicExtraData extraData = SelectMuscMgr.Instance.GetMusicExtraData(data.M_wId);
        if (extraData != null)
        {
            eRank = extraData.GetRank(SelectMuscMgr.Instance.MusicDifficulty);
        }

        string szTex = GetGradeSprName(eRank);
        if (string.IsNullOrEmpty(szTex))
            szTex = "NoRank";

        m_sprGrade.spriteName = szTex;
        m_sprGrade.transform.localScale = new UnityEngine.Vector3(m_sprGrade.sprite.inner.width, m_sprGrade.sprite.inner.height, 1f);
    }
    private void UpdateStartBtn(object obj)
    {
        if (null ==  m_sprStartBtn)
            return;

        // START shows Select inside an invite room and StartFont otherwise; any other style
        // returns and leaves the sprite unchanged.
        ESelectMusic_StartStyle eStyle = (ESelectMusic_StartStyle)obj;
        string szFont = string.Empty;
        switch(eStyle)
        {
            case ESelectMusic_StartStyle.START:
                if (MatchRoom.Instance.InInviteRoom)
                {
                    szFont = "Select";
                }
                else
                {
                    szFont = "StartFont";
                }
                break;
            case ESelectMusic_StartStyle.DOWNLOAD:
                szFont = "DownLoadFont";
                break;
            case ESelectMusic_StartStyle.LOCKED:
                szFont = "UnLockFont";
                break;
            default:
                return;

        }
        if (null != m_sprStartBtn)
        {
            m_sprStartBtn.spriteName = szFont;
            m_sprStartBtn.transform.localScale = new UnityEngine.Vector3(m_sprStartBtn.sprite.inner.width, m_sprStartBtn.sprite.inner.height, 1f);
        }
    }

	private void CloesMusicInfo(object obj)
	{
		// Passing false releases head icons but keeps the row objects for reuse.
		ClearMusicInfo(false);
		VisMusicInfo(false);
	}


	private void VisMusicLstLoading(object obj)
	{
		if(null == m_objLoading)
			return;
		// The argument must be a boxed bool.
		m_objLoading.SetActive((bool)obj);
	}

	private void OnMoveMusicLst(object obj)
	{
		// true steps the centered column to the previous index, false to the next.
		bool bForward =(bool)obj;
		if(null == m_centerMusicLst)
			return;
		int iIndex = m_centerMusicLst.CenterIndex;
		if(bForward)
		{
			iIndex -= 1;
		}
		else
		{
			iIndex += 1;
		}
		m_centerMusicLst.MoveIndex(iIndex);
	}
	private void OnMoveFilter(object obj)
	{
		// Same stepping as the song list, applied to the filter buttons.
		bool bForward = (bool)obj;
		if(null == m_centerFilter)
			return;
		int iIndex = m_centerFilter.CenterIndex;
		if(bForward)
		{
			iIndex -= 1;
		}
		else
		{
			iIndex += 1;
		}
		m_centerFilter.MoveIndex(iIndex);
	}


	private void OnSearchMusic(object obj)
	{
		if(null == m_labSearch)
			return;
		// Searches with the label text; empty text or no match does nothing, and a hit goes
		// through SelectMuscMgr.SelectMusic rather than filling the panel here.
		string szName = m_labSearch.text;
		if(string.IsNullOrEmpty(szName))
			return;

		MusicListTabLine data = SelectMuscMgr.Instance.SearchMusicByName(szName);
		if(null == data)
			return;

		SelectMuscMgr.Instance.SelectMusic(data);
	}

	private void UpdateFilterGroup(object obj)
	{
		// Buttons whose type equals the given type are drawn pressed; all others are released.
		EMusicType eType = (EMusicType)obj;
		if(null == m_filterBtnLst)
			return;

		int iCount = m_filterBtnLst.Count;
		for (int iIndex = 0; iIndex < iCount; ++iIndex)
		{
			if(null == m_filterBtnLst[iIndex])
				continue;

			bool bPress = false;
			if (m_filterBtnLst[iIndex].Type == eType)
			{
				bPress = true;
			}
			m_filterBtnLst[iIndex].SetPressed(bPress);
		}
	}

    #region 快选难度功能
    private bool VisiableRandMusic
    {
        set
        {
            if (null == m_objRandMusic)
                return;
            m_objRandMusic.SetActive(value);
        }
    }
    private bool VisiableRandButton
    {
        set
        {
            if (null == m_objRandButton)
                return;
            m_objRandButton.SetActive(value);
        }
    }

	private void UpdateVisiableRandMusic(object obj)
	{
		// A null argument is ignored; when shown, the checkmarks are refreshed from
		// RandSelectMusic before the panel appears.
		if(null == obj)
            return;
        bool bVis = (bool)obj;
        if (bVis)
        {
            InitRandMusicInfo();
        }

		VisiableRandMusic = bVis;

	}

	private void UpdateCheckBox(object obj)
	{
		// The argument is not used; the checkmarks are always reread from RandSelectMusic.
		InitRandMusicInfo();
	}

	#region 显示难度勾选
	private bool VisiableContainNeedDownload
    {
        set
        {
            if (null == m_objContainNeedDownload)
                return;
            m_objContainNeedDownload.SetActive(value);
        }
    }

    private void VisiableRandLev(EMusicLevel eLev, bool bVisialbe)
    {
        if (null == m_objRandLev)
            return;
        // The index is the EMusicLevel value; values outside 0 to 3 and unset slots are ignored.
        int index = (int)eLev;
        if (index <0 || index >= 4)
            return;
        if (null == m_objRandLev[index])
            return;
        m_objRandLev[index].SetActive(bVisialbe);
    }
    #endregion
    #endregion

    #region 刷新勾选难度
    private void InitRandMusicInfo()
    {
        // Copies RandSelectMusic's current choices onto the checkmarks: the download option and
        // levels 0 to 3.
        VisiableContainNeedDownload = RandSelectMusic.Instance.IsContainNeedDownload;
        for (int i = 0; i < 4; i++)
        {
            VisiableRandLev((EMusicLevel)i, RandSelectMusic.Instance.IsContainLev((EMusicLevel)i));
        }
    }
    #endregion

    #region 音乐列表， 每列

    //每个音乐项
    public class MusicCopyBase
	{
		/// <summary>
		/// Clones the item template once and caches its child widgets by name; the clone starts
		/// hidden and waits for Instance to attach and fill it.
		/// </summary>
		public MusicCopyBase(GameObject objCopy)
		{
			if(null == objCopy)
				return;

			_objMain = (GameObject)GameObject.Instantiate(objCopy);

			_TexCover = NGUITools.FindChildComponent<UITexture>(_objMain, "Cover");

			_objLoadingGroup = NGUITools.FindChild(_objMain, "LoadingGroup");
			if (null != _objLoadingGroup)
			{
                _labLoadingProcess = NGUITools.FindChildComponent<UILabel>(_objLoadingGroup, "Label");
			}


			_labMusicName = NGUITools.FindChildComponent<UILabel>(_objMain, "MusicName");

			_objDownloadGroup = NGUITools.FindChild(_objMain, "DownLoadGroup");
			if (null != _objDownloadGroup)
			{
				_labDownloadProgress = NGUITools.FindChildComponent<UILabel>(_objDownloadGroup, "Label");
			}
			_sprDownloadTag = NGUITools.FindChildComponent<UISprite>(_objMain, "DownLoad");

			_sprTag = NGUITools.FindChildComponent<UISprite>(_objMain, "New");
			_sprGrade = NGUITools.FindChildComponent<UISprite>(_objMain, "Grade");

            _scriptEvent = _objMain.GetComponent<SelectMusicEvent>();



			_objMain.SetActive(false);
		}

		/// <summary>
		/// Attaches this view to a column at the given offset and fills it with a song's data;
		/// returns false and hides the view when there is no song, which is how the empty slots of
		/// a short last column are shown.
		/// </summary>
		public bool Instance(
			Transform transRoot, 
			Vector3 vPos,
			MusicListTabLine MusicData,
			EMusicTag eType,
			EScoreRank eGrade,
			bool bNeedDownload,
			float fDownloadProgress)
		{
			if(null == transRoot || null == _objMain)
				return false;

			_objMain.transform.parent = transRoot;
			_objMain.transform.localPosition = vPos;
			_objMain.transform.localScale = Vector3.one;

			// Toggling off and on makes Unity run the disable and enable callbacks of its
			// components again, even if the object was already active.
			_objMain.SetActive(false);
			_objMain.SetActive(true);

			if(null == MusicData)
			{
				_objMain.SetActive(false);
				return false;
			}

			if(null != _TexCover)
			{
				CoverName = MusicData.M_szCover;
				// The cover callback hides the loading group once the texture arrives.
				MusicCoverLoader.Instance.LoadCover(CoverName, _TexCover, new LoadCoverDone(CoverLoadedCallback), null);
			}

			if(null != _labMusicName)
			{
				_labMusicName.text = MusicData.M_szName;
			}

			// Setting false shows the loading group and resets its label to 0% until the cover
			// callback hides it.
			IsLoaded = false;
			SetLoadingProgress(0f);

			SetDownLoadProgress(fDownloadProgress);
			// Shown only for progress strictly between 0 and 100; 0 and 100 both hide it.
			VisDownLoadGroup((fDownloadProgress > 0) && (fDownloadProgress < 100));

			VisDownLoadTag(bNeedDownload);

			SetType(eType);
			SetGrade(eGrade);

            if(null != _scriptEvent)
            {
                // Storing the song on SelectMusicEvent is what lets GetMusicPerfebName find this
                // view after a download.
                _scriptEvent.mMusicData = MusicData;
            }
			return true;
		}

		public void SetParent(Transform trans)
		{
			// Passing null detaches and hides the view; a non-null parent does not reactivate it,
			// that is left to Instance.
			_objMain.transform.parent = trans;
			if(null == trans)
			{
				_objMain.SetActive(false);
			}
		}

		public void VisDownLoadTag(bool bVis)
		{
			if(null == _sprDownloadTag)
				return;
			_sprDownloadTag.gameObject.SetActive(bVis);
		}
		public void VisDownLoadGroup(bool bVis)
		{
			if(null == _objDownloadGroup)
				return;
			_objDownloadGroup.SetActive(bVis);
		}
		public void SetDownLoadProgress(float fProgress)
		{
			// Takes a fraction, so 0.5 shows "50%"; negative values leave the label unchanged.
			if(fProgress < 0f || null == _labDownloadProgress)
				return;
			_labDownloadProgress.text = ((int)(fProgress * 100)).ToString() + "%";
		}
		/// <summary>
		/// Only Hot and New have sprites; any other tag hides the sprite.
		/// </summary>
		public void SetType(EMusicTag eType)
		{
			if(null ==  _sprTag)
				return;
			string szType = string.Empty;
			switch (eType)
			{
			case EMusicTag.Hot:
				szType = "Hot";
				break;
			case EMusicTag.New:
				szType = "New";
				break;
			default:
				break;
			}
			bool bVis = true;
			if(false == string.IsNullOrEmpty(szType))
			{
				_sprTag.spriteName = szType;
				_sprTag.transform.localScale = new Vector3(_sprTag.sprite.inner.width, _sprTag.sprite.inner.height, 1f);
			}
			else
			{
				bVis = false;
			}
			_sprTag.gameObject.SetActive(bVis);

		}
		public void SetGrade(EScoreRank eRank)
		{
			if(null == _sprGrade)
				return;
			// An empty name from GetGradeSprName hides the grade sprite instead of showing a
			// placeholder.
			string szGrade = GUISelMusic.GetGradeSprName(eRank);
			bool bVis = true;
			if(false == string.IsNullOrEmpty(szGrade))
			{
				_sprGrade.spriteName = szGrade;
				_sprGrade.transform.localScale = new Vector3(_sprGrade.sprite.inner.width, _sprGrade.sprite.inner.height, 1f);
			}
			else
			{
				bVis = false;
			}
			_sprGrade.gameObject.SetActive(bVis);
		}
		#region 重载lock属性
		/// <summary>
		/// Setting the flag also shows the loading group when false and hides it when true.
		/// </summary>
		public bool IsLoaded
		{
			get
			{
				return _bIsLoaded;
			}
			set
			{
				_bIsLoaded = value;
				VisLoadingGroup(!_bIsLoaded);
			}
		}
		#endregion

		public void VisLoadingGroup(bool bVis)
		{
			if(null == _objLoadingGroup)
				return;
			_objLoadingGroup.SetActive(bVis);
		}
		public void SetLoadingProgress(float fProgress)
		{
			if(fProgress < 0 || null == _labLoadingProcess)
				return;
            _labLoadingProcess.text = ((int)(fProgress * 100)).ToString() + "%";
		}
		private void CoverLoadedCallback()
		{
			VisLoadingGroup(false);
		}
		#region 重载Cover属性
		public string CoverName
		{
			get
			{
				return _strCoverName;
			}
			set
			{
				_strCoverName = value;
			}
		}
		#endregion
		/// <summary>
		/// Returns an empty string until Instance has stored a song on the view's SelectMusicEvent.
		/// </summary>
		public string GetMusicPerfebName()
		{
            if(null == _scriptEvent || null == _scriptEvent.mMusicData)
                return string.Empty;
            return _scriptEvent.mMusicData.M_PrefabsName;
		}


		public void Destroy()
		{
			// Setting IsLoaded first shows the loading group before the object is destroyed.
			IsLoaded = false;
			if(null != _objMain)
			{
				GameObject.DestroyImmediate(_objMain);
			}
		}


		private GameObject _objMain;
		private UITexture _TexCover;
		private UILabel _labMusicName;
		private string _strCoverName;
		private UISprite _sprDownloadTag;
		private GameObject _objDownloadGroup;
		private UILabel _labDownloadProgress;
		private UISprite _sprTag;
		private UISprite _sprGrade;
		private GameObject _objLoadingGroup;
		private UILabel _labLoadingProcess;
        private SelectMusicEvent _scriptEvent;
		private bool _bIsLoaded;
	}

	/// <summary>
	/// Data for one song slot in a column, kept apart from the views so it survives while no pooled
	/// view shows it; Update copies it back into a view whenever one is attached.
	/// </summary>
	public class MusicCopyData
	{
		public MusicCopyData()
		{

		}
		/// <summary>
		/// Returns false and leaves the fields unchanged for null data; NeedDownLoad is set when
		/// MusicMgr reports the song missing.
		/// </summary>
		public bool Init(MusicListTabLine MusicData, EMusicTag eType, EScoreRank eGrade)
		{
			if(null == MusicData)
				return false;
			Data = MusicData;
			NeedDownLoad = !MusicMgr.Instance.IsExistMusic(MusicData.M_wId);

			MusicTag = eType;
			Grade = eGrade;
			return true;
		}

		#region 重载Data属性
		public MusicListTabLine Data
		{
			get
			{
				return _MusicData;
			}
			set
			{
				_MusicData = value;
			}
		}
		#endregion
		#region 重载NeedDownLoad属性
		public bool NeedDownLoad
		{
			get
			{
				return _bNeedDownLoad;
			}
			set
			{
				_bNeedDownLoad = value;
			}
		}
		#endregion
		#region 重载DownloadProgress属性
		public float DownloadProgress
		{
			get
			{
				return _fDownloadProgress;
			}
			set
			{
				_fDownloadProgress = value;
			}
		}
		#endregion
		#region 重载MusicTag属性
		public EMusicTag MusicTag
		{
			get
			{
				return _eType;
			}
			set
			{
				_eType = value;
			}
		}
		#endregion
		#region 重载Grade属性
		public EScoreRank Grade
		{
			get
			{
				return _eGrade;
			}
			set
			{
				_eGrade = value;
			}
		}
		#endregion

		private MusicListTabLine _MusicData;
		private bool _bNeedDownLoad;
		private float _fDownloadProgress;
		private EMusicTag _eType;
		private EScoreRank _eGrade;
	}

	//每行
	public class MusicUnitUI
	{
		/// <summary>
		/// A column: one cloned grid cell plus the data of its songs; AddChild returns null until
		/// Init has created the data list.
		/// </summary>
		public MusicUnitUI()
		{

		}

		/// <summary>
		/// Fails for a null parent or template or a negative index. The name is prefixed with the
		/// zero-padded index, e.g. 7 gives "0007" followed by the template's name, so names compare
		/// in column order.
		/// </summary>
		public bool Init(Transform transRoot, GameObject objUnit, int iIndex)
		{
			if(null == transRoot || null == objUnit || 0 > iIndex)
				return false;

			_objMain = (GameObject)GameObject.Instantiate(objUnit);
			if(null == _objMain)
				return false;

			_iIndex = iIndex;
			_objMain.name = _iIndex.ToString("D4") + objUnit.name;
			_objMain.transform.parent = transRoot;
			_objMain.transform.localPosition = Vector3.zero;
			_objMain.transform.localScale = Vector3.one;
			_objMain.SetActive(true);

			_DataChildLst = new List<MusicCopyData>();


			return true;
		}
		public MusicCopyData AddChild(MusicListTabLine MusicData, EMusicTag eType, EScoreRank eGrade)
		{
			// The song was checked for null above, so the Init result below can be ignored.
			if(null == MusicData || null == _DataChildLst)
				return null;
			MusicCopyData data = new MusicCopyData();
			data.Init(MusicData, eType, eGrade);
			_DataChildLst.Add(data);
			return data;
		}
		#region 重载RootTrans属性
		public Transform RootTrans
		{
			get
			{
				if(null != _objMain)
				{
					return _objMain.transform;
				}
				return null;
			}
		}
		#endregion	
		public void SetDownloadProgress(int iIndex, float fProgress)
		{
			MusicCopyData data = GetDataChild(iIndex);
			if(null == data)
				return;
			data.DownloadProgress = fProgress;
		}

		/// <summary>
		/// Only bReal true does anything: the cell object is destroyed immediately, with any pooled
		/// views still under it, and the data list is dropped so later lookups return null or 0.
		/// </summary>
		public void Destroy(bool bReal)
		{
			if(bReal)
			{
				if(null != _objMain)
				{
					GameObject.DestroyImmediate(_objMain);
				}
				if(null != _DataChildLst)
				{
                    _DataChildLst.Clear();
					_DataChildLst = null;
				}
			}
		}

		public MusicCopyData GetDataChild(int iIndex)
		{
			// Out-of-range indexes give null, which Update turns into an empty, hidden slot.
			if(null == _DataChildLst || iIndex < 0 || iIndex >= _DataChildLst.Count)
				return null;
			return _DataChildLst[iIndex];
		}
		#region 重载DataChildCount属性
		public int DataChildCount
		{
			get
			{
				if(null == _DataChildLst)
					return 0;
				return _DataChildLst.Count;
			}
		}
		#endregion

		private GameObject _objMain;
		private int _iIndex;

		private bool _bInstance;
		private List<MusicCopyData> _DataChildLst;
	}

#endregion

	//难度
	public class DifficultyUI
	{
		/// <summary>
		/// Wraps one difficulty badge; the endpoints and durations of the TweenScale and TweenColor
		/// already on the object are saved so the tweens can be replayed in either direction.
		/// </summary>
		public DifficultyUI(GameObject objMain)
		{
			if(null == objMain)
				return;
			_objMain = objMain;
			TweenScale TS = _objMain.GetComponent<TweenScale>();
			if(null != TS)
			{
				_vObjTSPosFrom = TS.from;
				_vObjTSPosTo = TS.to;
				_fObjTSTime = TS.duration;
			}
			TweenColor TC = _objMain.GetComponent<TweenColor>();
			if(null != TC)
			{
				_cObjFrom = TC.from;
				_cObjTo = TC.to;
				_cObjTime = TC.duration;
			}
			_sprBackground = NGUITools.FindChildComponent<UISprite>(_objMain, "Difficulty");
			_objLock = NGUITools.FindChild(_objMain, "Lock");
			_labLv = NGUITools.FindChildComponent<UILabel>(_objMain, "Lv");
		}

		public void VisObj(bool bVis)
		{
			if(null == _objMain)
				return;
			_objMain.SetActive(bVis);
		}
		public void VisLock(bool bVis)
		{
			if(null == _objLock)
				return;

			_objLock.SetActive(bVis);
		}
		public void TSObj(bool bForward)
		{
			if(null == _objMain)
				return;

			// Forward plays from the saved start to the saved end, otherwise the reverse.
			Vector3 vFrom = _vObjTSPosFrom;
			Vector3 vTo = _vObjTSPosTo;
			if(false == bForward)
			{
				vFrom = _vObjTSPosTo;
				vTo = _vObjTSPosFrom;
			}

			// If the scale already equals the target nothing restarts, so repeated calls with the
			// same state do not replay the tween.
			if(_objMain.transform.localScale == vTo)
				return;

			_objMain.transform.localScale = vFrom;
			TweenScale.Begin(_objMain, _fObjTSTime, vTo);
		}
		public void TCObj(bool bForward)
		{
			if(null == _sprBackground || null == _labLv)
				return;

			// Background and level label tween together; only the background's color is checked to
			// decide whether the tween is already done.
			Color cFrom = _cObjFrom;
			Color cTo = _cObjTo;
			if(false == bForward)
			{
				cFrom = _cObjTo;
				cTo = _cObjFrom;
			}
			if(_sprBackground.color == cTo)
				return;

			_sprBackground.color = cFrom;
			_labLv.color = cFrom;
			TweenColor.Begin(_sprBackground.gameObject, _cObjTime, cTo);
			TweenColor.Begin(_labLv.gameObject, _cObjTime, cTo);
		}
		public void UpdateLv(MusicListTabLine MusicData, EMusicLevel eLvl, EDanceMode eMode)
		{

			if (null == _labLv || null == MusicData)
				return;

			// Appends the star level for the mode; any other mode leaves the text as "Lv ".
			string szStar = "Lv ";
			switch (eMode)
			{
				case EDanceMode.DANCE_MODE_DYNAMIC:
					szStar += ((MusicData.GetDynStarLevel(eLvl))).ToString();
					break;
				case EDanceMode.DANCE_MODE_TRADITIONAL:
					szStar += ((MusicData.GetTrd2StarLevel(eLvl))).ToString();
					break;
				case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
					szStar += ((MusicData.GetLvsDynStarLevel(eLvl))).ToString();
					break;
				case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
					szStar += ((MusicData.GetLvsTrdStarLevel(eLvl))).ToString();
					break;
			}
            _labLv.text = szStar;
		}


		private GameObject _objMain;

		private Vector3 _vObjTSPosFrom;
		private Vector3 _vObjTSPosTo;
		private float _fObjTSTime;
		private Color _cObjFrom;
		private Color _cObjTo;
		private float _cObjTime;

		private UISprite _sprBackground;
		private GameObject _objLock;
		private UILabel _labLv;
	}
	//记录
	public class RecordUI
	{
		/// <summary>
		/// Wraps one leaderboard row with three states: the player group, a tip for an empty row,
		/// and a loading mark.
		/// </summary>
		public RecordUI(GameObject objMain)
		{
			if(null == objMain)
				return;

			_objMain = objMain;
			_objGroup = NGUITools.FindChild(_objMain, "Group");
			if(null != _objGroup)
			{
				_texHeadIcon = NGUITools.FindChildComponent<UITexture>(_objGroup, "PhotoTex");
				_labPlayerName = NGUITools.FindChildComponent<UILabel>(_objGroup, "Name");
				_labPlayerScore = NGUITools.FindChildComponent<UILabel>(_objGroup, "Score");
				_vipHead = NGUITools.FindChildComponent<VipHeadIcon>(_objGroup, "VipHead");
				_vipName = NGUITools.FindChildComponent<VipName>(_objGroup, "VipName");
				_PlayerTitle = NGUITools.FindChildComponent<UIPlayerTitle>(_objGroup, "Player");
			}
			_objTip = NGUITools.FindChild(_objMain, "TIP");
			_objLoading = NGUITools.FindChild(_objMain, "Loading");
		}


		public void VisGroup(bool bVis)
		{
			if(null == _objGroup)
				return;
			_objGroup.SetActive(bVis);
		}
		public void VisTip(bool bVis)
		{
			if(null == _objTip)
				return;
			_objTip.SetActive(bVis);
		}
		public void VisLoading(bool bVis)
		{
			if(null == _objLoading)
				return;
			_objLoading.SetActive(bVis);
		}
		public void Refresh(
			bool bVis,
			string szIcon,
			string szName,
			byte bSex,
			int iScore,
			ZenmeTec.PlayerBaseInfo baseInfo)
		{
			// Always leaves the loading state; with bVis false only the tip shows and the other
			// arguments are ignored.
			VisGroup(bVis);
			VisTip(!bVis);
			VisLoading(false);

			if(false == bVis)
				return;

			if(null != _texHeadIcon && !string.IsNullOrEmpty(szIcon))
			{
				// The returned widget replaces the stored one and is kept for Clear to release; an
				// empty icon id keeps the previous widget.
				_widHeadIcon = UserHeadIconWidget.ChangeUserHeadIconWidget(_widHeadIcon, szIcon, _texHeadIcon);
			}
		
			if(null != _labPlayerName)
			{
				_labPlayerName.text = szName;
				// Name color and outline color both depend on the player's sex value.
				_labPlayerName.color = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameColor(bSex);
				_labPlayerName.effectColor = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerNameEffectColor(bSex);
			}

			if(null != _labPlayerScore)
			{
				_labPlayerScore.text = iScore.ToString();
			}

			if (null != _vipHead)
			{
                _vipHead.Reset(DiamondMemberMgr.Instance.GetVipDecalId(baseInfo, EVipResStyle.Head));
			}

			if (null != _vipName)
			{
                _vipName.Reset(DiamondMemberMgr.Instance.GetVipDecalId(baseInfo, EVipResStyle.Name));
			}

			if (null != _PlayerTitle)
			{
			    _PlayerTitle.ResetInfo(baseInfo);
			}
			

		}

		public void Clear()
		{
			// Releases the head icon widget so the next Refresh starts a new one.
			if(_widHeadIcon != null)
			{
				UserHeadIconWidget.ReleaseUserHeadIconWidget(_widHeadIcon);
				_widHeadIcon = null;
			}
		}


        private GameObject _objMain;
		private GameObject _objGroup;
        private UserHeadIconWidget _widHeadIcon;
		private UITexture _texHeadIcon;
		private UILabel _labPlayerName;
		private UILabel _labPlayerScore;
		private GameObject _objTip;
		private GameObject _objLoading;
		private VipHeadIcon _vipHead;
		private VipName _vipName;
		private UIPlayerTitle _PlayerTitle;
    }

    //过滤器
    public class FilterButtonUI
	{
		/// <summary>
		/// A missing object leaves the entry empty with its Type unset, and SetPressed then does
		/// nothing.
		/// </summary>
		public FilterButtonUI(GameObject objMain, EMusicType eType)
		{
			if(null == objMain)
				return;

			_objMain = objMain;
			_sprBtn = NGUITools.FindChildComponent<UISprite>(_objMain, "Background");

			Type = eType;

			_event = _objMain.GetComponent<SelectMusicEvent>();
		}

		public void SetPressed(bool bPressed)
		{
			if(null == _sprBtn)
				return;
			// Pressed shows YellowBack and released RedBack; the button's SelectMusicEvent is told
			// the same state.
			string szSprName = bPressed ? "YellowBack" : "RedBack";
			_sprBtn.spriteName = szSprName;
			_sprBtn.transform.localScale = new Vector3(_sprBtn.sprite.inner.width, _sprBtn.sprite.inner.height, 1f);
			if(null != _event)
			{
				_event.Pressed = bPressed;
			}
		}
		#region 重载Type属性
		public EMusicType Type
		{
			get
			{
				return _eType;
			}
			set
			{
				_eType = value;
			}
		}
		#endregion

		private GameObject _objMain;
		private UISprite _sprBtn;
		private EMusicType _eType;
		private SelectMusicEvent _event;

	}

}
