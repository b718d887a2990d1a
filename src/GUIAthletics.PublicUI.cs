/*
 * Builds and drives the in-match HUD of the athletics screen: on init it finds its widgets by
 * child name or absolute path, fills the song panel from the current song and the music table,
 * prepares four player slots, sets up the lovers-mode heart bar, and then applies the observer
 * rules. Afterwards callers show, hide and update those widgets through the public methods and
 * properties, most of which do nothing when their widget was not found. Init registers a
 * download-progress handler and destroy removes it and releases head icons, so the two must be
 * paired. The player slots share two parallel arrays, the slot objects and the local positions
 * captured at init, and those positions later serve as the targets for ranks.
 */
using UnityEngine;

public class GUIAthleticsPublic : GUIBase
{
	#region 成员变量
	private GameObject m_ObjMusicInfo = null;
	private GameObject m_ObjMusicGroup = null;
	private GameObject m_ObjMatchTip = null;
	private TweenPosition m_TpMusicGroup = null;
	private UILabel m_LabMusicName = null;
	private UILabel m_LabSingerName = null;
	private UILabel m_LabBPM = null;
	private UILabel m_LabDifficulty = null;
	private UILabel m_LabLevel = null;
	private Transform m_TransMusicInfoRoot = null;

    private UILabel m_LabGameRank = null;
    private UILabel m_labGameValue = null;
    private UILabel m_labSongName = null;
    private UISlider m_sliderSongBar = null;
    /// <summary>
    /// Exposes the score label object itself, not just its text, so callers can set or hide it;
    /// ProcessObserver hides it for observers.
    /// </summary>
    public UILabel GameScoreLab { get { return m_labGameValue; } }
    /// <summary>
    /// Write-only; the text is dropped when the "SongLabel" child was not found.
    /// </summary>
    public string SongNameLab { set { if (null != m_labSongName) m_labSongName.text = value; } }
    /// <summary>
    /// Write-only; the value goes straight to the progress slider, and init sets it to 0.
    /// </summary>
    public float SongBar 
    { 
        set 
        { 
            if (null != m_sliderSongBar)
            {
                m_sliderSongBar.sliderValue = value;
            }
        } 
    }

    private GameObject m_ObjShowNow = null;
    /// <summary>
    /// Returns null when the "ShowNow" child was not found at init.
    /// </summary>
    public Transform ShowNowRoot { get { if (null != m_ObjShowNow) return m_ObjShowNow.transform; else return null; } }
	#endregion
	
	/// <summary>
	/// The event handler is registered before the m_UIObject check, so it is registered even when
	/// there is no UI object, and OnDestroyUI always removes it.
	/// </summary>
	public override void OnInitMainUI(AssetBundle AssetData)
	{
        EventMgr.Instance.RegisterEvent(EEventType.MatchRoom_UpdateDownloadInfo, UpdateDownloadInfo);

        // Without the root object no widget can be found, so every field stays null and most later
        // calls do nothing.
        if (null == m_UIObject)
			return;
		// 获取相关的GameObj
		GameObject ObjTemp = null;
        // The return button and the download label are found by absolute path under m_strUIRoot,
        // not as children of m_UIObject.
        m_objReturn = GameObject.Find(m_strUIRoot + "/ReturnButton");
        
        m_LabGameRank = NGUITools.FindChildComponent<UILabel>(m_UIObject, "GameRank");

		m_ObjMusicInfo = GetChildObject(m_UIObject.transform, "MusicInfo");
        ObjTemp = GameObject.Find(m_strUIRoot + "/DownloadLabel");
        if (null != ObjTemp)
        {
            m_DownloadLabel = ObjTemp.GetComponent<UILabel>();
        }

        m_objFixedCamButton = GetChildObject(m_UIObject.transform, "CameraType");
        m_sprFixedCam = NGUITools.FindChildComponent<UISlicedSprite>(m_UIObject, "CameraType/Button/Background");
        // Each button sprite is set to the current camera or hide setting before the button is
        // hidden, so it already shows the right state when it is activated later.
        SetFixedCam(m_MusicDemoMain.FixedCam);
        ActiveFixedButton(false);
            
        m_objHideButton = GetChildObject(m_UIObject.transform, "EffectType");
        m_sprHideType = NGUITools.FindChildComponent<UISlicedSprite>(m_UIObject, "EffectType/Button/Background");
        SetHideType(m_MusicDemoMain.HideType);
        ActiveHideButton(false);

        m_objTrdtParent = GameObject.Find(m_strUIRoot + "/AthleticesPropsT");
        m_ojDyParent = GameObject.Find(m_strUIRoot + "/AthleticesPropsD");

        if (null != m_ObjMusicInfo)
        {
            ObjTemp = GetChildObject(m_ObjMusicInfo.transform, "EffRoot");
            if (null != ObjTemp)
                m_TransMusicInfoRoot = ObjTemp.transform;

			m_ObjMatchTip = GetChildObject(m_ObjMusicInfo.transform, "Middle");
			if(null != m_ObjMatchTip)
			{
                // The tip is chosen only online, outside training, when a song is selected and the
                // playing song differs from it; for example, selected id 12 and playing id 30 sets
                // it, while equal ids do not.
                bool bMatchTip = false;
                if(!OfflinePlay.Offline && !OfflinePlay.TrainPlay 
                    && SelectMuscMgr.Instance.SelectMusicData != null
                    && m_MusicDemoMain.SongId != SelectMuscMgr.Instance.SelectMusicData.M_wId )
                {
                    bMatchTip=true;
                }
				m_ObjMatchTip.SetActive(bMatchTip);
			}
			m_ObjMusicGroup = GetChildObject(m_ObjMusicInfo.transform, "Group");
            if (null != m_ObjMusicGroup)
            {
                m_TpMusicGroup = m_ObjMusicGroup.GetComponent<TweenPosition>();
                
                ObjTemp = GetChildObject(m_ObjMusicGroup.transform, "MusicName");
                if (null != ObjTemp)
                    m_LabMusicName = ObjTemp.GetComponent<UILabel>();
                ObjTemp = GetChildObject(m_ObjMusicGroup.transform, "SingerName");
                if (null != ObjTemp)
                    m_LabSingerName = ObjTemp.GetComponent<UILabel>();
                ObjTemp = GetChildObject(m_ObjMusicGroup.transform, "BPM");
                if (null != ObjTemp)
                    m_LabBPM = ObjTemp.GetComponent<UILabel>();
                ObjTemp = GetChildObject(m_ObjMusicGroup.transform, "Difficulty");
                if (null != ObjTemp)
                    m_LabDifficulty = ObjTemp.GetComponent<UILabel>();
                ObjTemp = GetChildObject(m_ObjMusicGroup.transform, "Level");
                if (null != ObjTemp)
                    m_LabLevel = ObjTemp.GetComponent<UILabel>();

                if (null != m_MusicDemoMain)
                {
                    if (null != m_LabMusicName)
                        m_LabMusicName.text = m_MusicDemoMain.MusicName;
                    if (null != m_LabDifficulty)
                    {
                        // Only the four known levels map to a message; any other level stays NONE
                        // and the label gets whatever GetMessageTxt returns for NONE.
                        MESSAGE_ID msgID = MESSAGE_ID.NONE;
                        switch (m_MusicDemoMain.SongLevel)
                        {
                            case EMusicLevel.EMusicLevel_Easy:
                                msgID = MESSAGE_ID.DIFF_LEVEL_EASY;
                                break;
                            case EMusicLevel.EMusicLevel_Normal:
                                msgID = MESSAGE_ID.DIFF_LEVEL_NORMAL;
                                break;
                            case EMusicLevel.EMusicLevel_Hard:
                                msgID = MESSAGE_ID.DIFF_LEVEL_HARD;
                                break;
                            case EMusicLevel.EMusicLevel_Crazy:
                                msgID = MESSAGE_ID.DIFF_LEVEL_CRAZY;
                                break;
                        }
                        m_LabDifficulty.text = m_ClientLoader.GetMessageTxt(msgID);
                    }
                    MusicListTabLine Mtl = m_ClientLoader.GetMusicData(m_MusicDemoMain.SongId);
                    if (Mtl != null)
                    {
                        if (null != m_LabSingerName)
                            m_LabSingerName.text = Mtl.M_szSinger;
                        if (null != m_LabLevel)
                            m_LabLevel.text = "Lv" + Mtl.GetStarLev(m_MusicDemoMain.DanceMode, m_MusicDemoMain.SongLevel).ToString();
                        if (null != m_LabBPM)
                            m_LabBPM.text = "BPM " + Mtl.M_szDisplayBPM;
                    }
                }
            }
        }

		// Both are hidden at the end of init whatever was set above; callers show them later
		// through VisbleMatchTip and VisGameRank.
		VisbleMatchTip(false);
        VisGameRank(false);

        m_ObjShowNow = GetChildObject(m_UIObject.transform, "ShowNow");

        // The slot count is fixed at four; array index i maps to the object named "Player" i+1, so
        // index 0 is Player1.
        m_PlayerInfoList = new AthleticsPlayerInfo[4];
        m_PlayerInfoPos = new Vector3[4];
        for (int i = 0; i < 4; i++)
        {
            m_PlayerInfoList[i] = new AthleticsPlayerInfo();
            m_PlayerInfoList[i].MainObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/PlayerInfoList/Player" + (i + 1).ToString());
            // store position
            if (null != m_PlayerInfoList[i].MainObj)
            {
                // These start positions become the targets in UpdatePlayerInfo and
                // VisblePlayerOffline; a slot whose object was not found keeps Vector3.zero.
                m_PlayerInfoPos[i] = m_PlayerInfoList[i].MainObj.transform.localPosition;
            }
            ObjTemp = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/PlayerInfoList/Player" + (i + 1).ToString() + "/Icon");
            if (null != ObjTemp)
                m_PlayerInfoList[i].Icon = ObjTemp.GetComponent<UITexture>();
            ObjTemp = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/PlayerInfoList/Player" + (i + 1).ToString() + "/Score");
            if (null != ObjTemp)
                m_PlayerInfoList[i].Score = ObjTemp.GetComponent<UILabel>();
            m_PlayerInfoList[i].Offline = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/PlayerInfoList/Player" + (i + 1).ToString() + "/Offline");

            // These are searched under the slot's own object and may be null, which SetPlayerInfo
            // checks before use.
            m_PlayerInfoList[i].vipHead = NGUITools.FindChildComponent<VipHeadIcon>(m_PlayerInfoList[i].MainObj, "VipHead");
            m_PlayerInfoList[i].vipName = NGUITools.FindChildComponent<VipName>(m_PlayerInfoList[i].MainObj, "VipName");

            m_PlayerInfoList[i].PlayerTitle = NGUITools.FindChildComponent<UIPlayerTitle>(m_PlayerInfoList[i].MainObj, "Player");
            // Every slot starts hidden until a caller shows it.
            VisblePlayerInfo(i, false);
        }

        // Two alternative parents for the slots; SetPlayerInfoRoot moves every slot under one of
        // them.
        m_PlayerInfoRoot = new GameObject[2];
        m_PlayerInfoRoot[0] = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath+m_UIObject.name+"/" + "PlayerInfoList");
        m_PlayerInfoRoot[1] = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/" + "PlayerInfoList1");

        // Entries start null and are filled by SetPlayerInfo; OnDestroyUI releases each one.
        m_PlayerHeadIconList = new UserHeadIconWidget[4];

        // Uses the same "MusicInfo/Middle" child names as the match tip, but found by absolute
        // path.
        m_RandomMusicInfoObj = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/" + "MusicInfo/Middle");

        m_labGameValue = NGUITools.FindChildComponent<UILabel>(m_UIObject, "ValueLabel");
        if (null != GameScoreLab)
        {
            GameScoreLab.text = "0";
        }

        m_labSongName = NGUITools.FindChildComponent<UILabel>(m_UIObject, "SongLabel");
        string strSongName = GlobalScriptInstanceMgr.Instance._DataLoader.GetMusicName(m_MusicDemoMain.SongId);
        if (!System.String.IsNullOrEmpty(strSongName))
        {
            // Each '^' in the song name becomes a space, so "A^B" is shown as "A B".
            SongNameLab = strSongName.Replace('^', ' ');
        }

        m_sliderSongBar = NGUITools.FindChildComponent<UISlider>(m_UIObject, "SongProgressBarPanel/SongProgressBar");
        SongBar = 0.0f;

        m_objLoversGroup = NGUITools.FindChild(m_UIObject, "LoverScrollBar");
        if (null != m_objLoversGroup)
        {
            m_sliderLoversHeart = NGUITools.FindChildComponent<UISlider>(m_objLoversGroup, "Slider");

            bool bActive = false;
            // The heart bar is shown only in the two lovers modes; every other mode hides it.
            switch (m_MusicDemoMain.DanceMode)
            {
                case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                    bActive = true;
                    break;
                default:
                    break;
            }

            if (bActive && null != m_sliderLoversHeart)
            {
                // The effect is attached to the heart slider's transform and is played only when
                // the bar is active.
                EffLoadParam effLoadParam = new EffLoadParam(1000, true, m_sliderLoversHeart.transform, Vector3.one, Vector3.zero);
                EffectTools.AutoPlayAndDel(EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GASTANK_NORMAL, effLoadParam);
            }
            

            ActiveLoversHeart(bActive);

            LoversHeartSlider = 0.0f;
        }

        m_LoversModeTestLab = NGUITools.FindChildComponent<UILabel>(m_UIObject, "LoversModeTest");
        if (null != m_LoversModeTestLab && null != m_LoversModeTestLab.gameObject)
        {
            // The test label is hidden at init, though the LoversModeTestLab setter can still
            // change its text.
            m_LoversModeTestLab.gameObject.SetActive(false);
        }

        LoversModeBurstFontRoot = NGUITools.FindChild(m_UIObject, "LoversModeBurstFontRoot");

        m_objLoversModeHeartGroup = NGUITools.FindChild(m_UIObject, "HeartBack");
        // A stop call with a near-zero duration fades the heart group from white to clear almost
        // at once, so it starts out invisible.
        PlayLoversModeHeartGroup(false, 0.001f);

        // Runs last because it needs the return button and the score label found above.
        ProcessObserver();
	}
	
	/// <summary>
	/// Releases every stored head icon widget and drops the array.
	/// </summary>
	public override void OnDestroyUI()
	{
        EventMgr.Instance.UnRegisterEvent(EEventType.MatchRoom_UpdateDownloadInfo, UpdateDownloadInfo);
        if (m_PlayerHeadIconList != null)
        {
            for (int i = 0; i < m_PlayerHeadIconList.Length; ++i)
            {
                UserHeadIconWidget.ReleaseUserHeadIconWidget(m_PlayerHeadIconList[i]);
            }
        }
        m_PlayerHeadIconList = null;
    }

    public override void OnFocus(System.Object obj)
    {
    }

    /// <summary>
    /// For an observer, the return button is shown and the score label is hidden; for anyone else,
    /// the return button is hidden. Nothing happens without a player control.
    /// </summary>
    private void ProcessObserver()
    {
        if (null == m_PlayerControl)
            return;

        if (m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId))
        {            
            VisiableReturn = true;
            if (m_DynamicUI.AthleticsPublicUI != null && null != m_DynamicUI.AthleticsPublicUI.GameScoreLab)
                m_DynamicUI.AthleticsPublicUI.GameScoreLab.gameObject.SetActive(false);
        }
        else
            VisiableReturn = false;
    }

    #region Object
    private GameObject m_objReturn = null;
    /// <summary>
    /// Write-only; ignored when the return button was not found.
    /// </summary>
    private bool VisiableReturn
    {
        set
        {
            if (null == m_objReturn)
                return;
            m_objReturn.SetActive(value);
        }
    }


	/// <summary>
	/// Sets the position tween's duration, then plays it forward.
	/// </summary>
	public void TpMusicGroup(float fDurtime)
	{
		if(null == m_TpMusicGroup)
			return;
		m_TpMusicGroup.duration = fDurtime;
		m_TpMusicGroup.Play(true);
	}

	/// <summary>
	/// Tweens the color of the music group and its children toward Color.clear over the given time.
	/// </summary>
	public void TcMusicGroup(float fDurtime)
	{
		if(null == m_ObjMusicGroup)
			return;
		TweenColorRecursion(m_ObjMusicGroup, fDurtime, Color.clear);
	}
	
	public void VisbleMusicInfo(bool bVisble)
	{
		if(null == m_ObjMusicInfo)
			return;
		m_ObjMusicInfo.SetActive(bVisble);
	}

	public void VisbleMatchTip(bool bVisble)
	{
		if(null == m_ObjMatchTip)
			return;
		m_ObjMatchTip.SetActive(bVisble);
	}

	/// <summary>
	/// Null when the "EffRoot" child was not found.
	/// </summary>
	public Transform MusicEffRoot
	{
		get { return m_TransMusicInfoRoot; }
	}

    public void VisGameRank(bool bVis)
    {
        if (null == m_LabGameRank || null == m_LabGameRank.gameObject)
            return;
        m_LabGameRank.gameObject.SetActive(bVis);
    }

    /// <summary>
    /// Ignores a rank of 0 or below. The rank text fills the GAME_RANK_TIP format with the mode
    /// name, the difficulty name and the rank; for example, traditional mode, Hard and rank 3 pass
    /// the MODE_TRAD text, the DIFF_LEVEL_HARD text and "3". A mode outside the five cases uses
    /// NONE. The label's visibility is left to VisGameRank.
    /// </summary>
    public void SetGameRank(EDanceMode eModel, EMusicLevel eLevel, short rank)
    {
        if (null == m_ClientLoader || rank <= 0)
            return;

        string model = string.Empty;
        string level = string.Empty;
        MESSAGE_ID msgID = MESSAGE_ID.NONE;
        switch(eModel)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
                msgID = MESSAGE_ID.MODE_DY;
            	break;
            case EDanceMode.DANCE_MODE_TRADITIONAL:
                msgID = MESSAGE_ID.MODE_TRAD;
            	break;
            case EDanceMode.DANCE_MODE_BATTLE:
                msgID = MESSAGE_ID.MODE_BATTLE;
            	break;
            case EDanceMode.DANCE_MODE_LOVERS_DYNAMIC:
                msgID = MESSAGE_ID.MODE_DYNLOVERS;
            	break;
            case EDanceMode.DANCE_MODE_LOVERS_TRADITIONAL:
                msgID = MESSAGE_ID.MODE_TRADLOVERS;
            	break;
        }
        MESSAGE_ID msg_Level = MESSAGE_ID.NONE;
        switch(eLevel)
        {
			case EMusicLevel.EMusicLevel_Easy:
                msg_Level = MESSAGE_ID.DIFF_LEVEL_EASY;
				break;
			case EMusicLevel.EMusicLevel_Normal:
                msg_Level = MESSAGE_ID.DIFF_LEVEL_NORMAL;
				break;
			case EMusicLevel.EMusicLevel_Hard:
                msg_Level = MESSAGE_ID.DIFF_LEVEL_HARD;
				break;
			case EMusicLevel.EMusicLevel_Crazy:
                msg_Level = MESSAGE_ID.DIFF_LEVEL_CRAZY;
				break;
        }
        model = m_ClientLoader.GetMessageTxt(msgID);
        level = m_ClientLoader.GetMessageTxt(msg_Level);

        string szFormat = m_ClientLoader.GetMessageTxt(MESSAGE_ID.GAME_RANK_TIP);
        // An empty format, or an empty result, leaves the label text unchanged.
        if (!string.IsNullOrEmpty(szFormat))
        {
            szFormat = StringFormat.Format(szFormat, model, level, rank.ToString());
            if (null != m_LabGameRank && !string.IsNullOrEmpty(szFormat))
            {
                m_LabGameRank.text = szFormat;
            }
        }
    }

    private UILabel m_DownloadLabel = null;
    /// <summary>
    /// Handles MatchRoom_UpdateDownloadInfo events; the payload must be a PlayerDownloadInfo, and
    /// anything else is ignored.
    /// </summary>
    private void UpdateDownloadInfo(System.Object obj)
    {
        if (null == m_DownloadLabel)
        {
            return;
        }

        MatchRoom.PlayerDownloadInfo downloadInfo = obj as MatchRoom.PlayerDownloadInfo;
        if (downloadInfo == null) return;

        // Updates only when the local player is an observer and the event is about that same
        // character.
        if(m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId) && null !=downloadInfo.Player && downloadInfo.Player.CharId == m_PlayerControl.ControlPlayer.CharId)
        {
            string strTemp = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.Download_Athletic_Res);
            // The cast truncates the percentage, so a progress of 57.8 shows as "57%".
            m_DownloadLabel.text = strTemp + ((int)downloadInfo.Process).ToString() + "%";
            // At 100 or more the text is cleared, so a finished download leaves no label.
            if (downloadInfo.Process >= 100.0f)
            {
                m_DownloadLabel.text = string.Empty;
            }
        }
    }
    #endregion
    #region 固定镜头
    private GameObject m_objFixedCamButton = null;
    private UISlicedSprite m_sprFixedCam = null;
    public void ActiveFixedButton(bool bActive)
    {
        if (null != m_objFixedCamButton)
            NGUITools.SetActive(m_objFixedCamButton, bActive);
    }
    /// <summary>
    /// Uses the sprite "CameraType1" when fixed and "CameraType0" otherwise, then scales the sprite
    /// to the outer width and height of the chosen atlas sprite.
    /// </summary>
    public void SetFixedCam(bool bFixed)
    {
        if (null == m_sprFixedCam)
            return;

        string strName = bFixed ? "CameraType1" : "CameraType0";
        m_sprFixedCam.spriteName = strName;
        m_sprFixedCam.transform.localScale = new Vector3(m_sprFixedCam.sprite.outer.width, m_sprFixedCam.sprite.outer.height, 1.0f);
    }
    #endregion

    #region 显示场景类型（体感舞台）
    private GameObject m_objHideButton = null;
    private UISlicedSprite m_sprHideType = null;
    public void ActiveHideButton(bool bActive)
    {
        if (null != m_objHideButton)
            NGUITools.SetActive(m_objHideButton, bActive);
    }

    /// <summary>
    /// Maps None, HideStage and HideWing to "EffectType0", "EffectType1" and "EffectType2"; any
    /// other value returns before the sprite is touched. The scale is then matched to the sprite as
    /// in SetFixedCam.
    /// </summary>
    public void SetHideType(EHideType eType)
    {
        if (null == m_sprHideType)
            return;

        string strName = "EffectType0";
        switch (eType)
        {
            case EHideType.None:
                break;
            case EHideType.HideStage:
                strName = "EffectType1";
                break;
            case EHideType.HideWing:
                strName = "EffectType2";
                break;
            default:
                return;
        }

        m_sprHideType.spriteName = strName;
        m_sprHideType.transform.localScale = new Vector3(m_sprHideType.sprite.outer.width, m_sprHideType.sprite.outer.height, 1);

    }
    #endregion


    #region PlayerInfo
    /// <summary>
    /// Indexed by slot, holding the widgets of each player.
    /// </summary>
    private AthleticsPlayerInfo[] m_PlayerInfoList = null;
    /// <summary>
    /// Same index as m_PlayerInfoList; slot j's start position, used as the position for rank j+1.
    /// </summary>
    private Vector3[]             m_PlayerInfoPos = null;
    private GameObject[] m_PlayerInfoRoot = null;
    private UserHeadIconWidget[] m_PlayerHeadIconList = null;
    
    public void VisbleAllPlayerInfo(bool bVisble)
    {
        if (m_PlayerInfoList == null)
        {
            return;
        }

        for (int i = 0; i < m_PlayerInfoList.Length; i++)
        {
            if (m_PlayerInfoList[i] == null || null == m_PlayerInfoList[i].MainObj)
            {
                continue;
            }
            m_PlayerInfoList[i].MainObj.SetActive(bVisble);
        }
    }
    /// <summary>
    /// Out-of-range indexes and missing slots are ignored.
    /// </summary>
    public void VisblePlayerInfo(int iIndex, bool bVisble)
    {
        if (m_PlayerInfoList == null || 0 > iIndex || iIndex >= m_PlayerInfoList.Length || m_PlayerInfoList[iIndex] == null)
        {
            return;
        }
        if (null != m_PlayerInfoList[iIndex].MainObj)
        {
            m_PlayerInfoList[iIndex].MainObj.SetActive(bVisble);
        }
    }
    /// <summary>
    /// When a slot goes offline, the scan runs from the last slot down to the first slot whose
    /// Offline marker is inactive, and this slot tweens there over 0.5 s. The scan runs before this
    /// slot's own marker is set, so it can match this slot; for example, with nobody offline,
    /// marking index 1 moves it to index 3's position. If every marker is already active the target
    /// is Vector3.zero. Turning the marker off does not move the slot.
    /// </summary>
    public void VisblePlayerOffline(int iIndex, bool bVisble)
    {
        if (m_PlayerInfoList == null || 0 > iIndex || iIndex >= m_PlayerInfoList.Length || m_PlayerInfoList[iIndex] == null)
        {
            return;
        }

        if (bVisble)
        {
            Vector3 vTarget = Vector3.zero;
            for (int j = m_PlayerInfoList.Length - 1; j >= 0; --j)
            {
                if (!m_PlayerInfoList[j].Offline.activeSelf)
                {
                    vTarget = m_PlayerInfoPos[j];
                    break;
                }
            }
            TweenPosition.Begin(m_PlayerInfoList[iIndex].MainObj, 0.5f, vTarget);
        }
        m_PlayerInfoList[iIndex].Icon.gameObject.SetActive(!bVisble);
        m_PlayerInfoList[iIndex].Offline.SetActive(bVisble);
    }
    /// <summary>
    /// Matches on the CharId stored by SetPlayerInfo, swaps the icon and the offline marker for
    /// every slot with that id, and moves nothing.
    /// </summary>
    public void VisblePlayerOffline(long lCharId, bool bVisble)
    {
        if (m_PlayerInfoList == null)
        {
            return;
        }
        foreach (AthleticsPlayerInfo render in m_PlayerInfoList)
        {
            if (render.CharId != lCharId)
            {
                continue;
            }
            render.Icon.gameObject.SetActive(!bVisble);
            render.Offline.SetActive(bVisble);
        }
    }
    public void VisblePlayerScore(int iIndex, bool bVisble)
    {
        if (m_PlayerInfoList == null || 0 > iIndex || iIndex >= m_PlayerInfoList.Length || m_PlayerInfoList[iIndex] == null)
        {
            return;
        }
        m_PlayerInfoList[iIndex].Score.gameObject.SetActive(bVisble);
    }
    /// <summary>
    /// The head icon changes only for a non-empty icon id, and the returned widget replaces the
    /// stored one. The stored CharId is what VisblePlayerOffline(long) matches on.
    /// </summary>
    public void SetPlayerInfo(int iIndex, DancePlayer player)
    {
        if (m_PlayerInfoList == null || 0 > iIndex || iIndex >= m_PlayerInfoList.Length || m_PlayerInfoList[iIndex] == null || null == player)
        {
            return;
        }


        if (!string.IsNullOrEmpty(player.HeadIconId))
        {
            m_PlayerHeadIconList[iIndex] = UserHeadIconWidget.ChangeUserHeadIconWidget(m_PlayerHeadIconList[iIndex], player.HeadIconId, m_PlayerInfoList[iIndex].Icon);
        }

        m_PlayerInfoList[iIndex].CharId = player.CharId;
        if (null != m_PlayerInfoList[iIndex].vipHead)
        {
            m_PlayerInfoList[iIndex].vipHead.Reset(DiamondMemberMgr.Instance.GetVipDecalId(player, EVipResStyle.Head));
        }
        if (null != m_PlayerInfoList[iIndex].vipName)
        {
            m_PlayerInfoList[iIndex].vipName.Reset(DiamondMemberMgr.Instance.GetVipDecalId(player, EVipResStyle.Name));
        }
        if (null != m_PlayerInfoList[iIndex].PlayerTitle)
        {
            m_PlayerInfoList[iIndex].PlayerTitle.ResetInfo(player.PlayerName, player.PlayerSex,player.VipLvl, (int)player.TagID,player.GuildName);
        }
    }
    /// <summary>
    /// Ranks are 1-based from 1 to the slot count; a rank outside that range skips the whole
    /// update, the score included. For example, index 2 with rank 1 sets the score and tweens the
    /// slot to m_PlayerInfoPos[0] over 0.5 s.
    /// </summary>
    public void UpdatePlayerInfo(int iIndex, int iRank, int iScore)
    {
        if (m_PlayerInfoList == null)
        {
            return;
        }
        if (1 > iRank || iRank > m_PlayerInfoList.Length)
        {
            return;
        }
        if (0 > iIndex || iIndex >= m_PlayerInfoList.Length || m_PlayerInfoList[iIndex] == null)
        {
            return;
        }

        m_PlayerInfoList[iIndex].Score.text = iScore.ToString();
        TweenPosition.Begin(m_PlayerInfoList[iIndex].MainObj, 0.5f, m_PlayerInfoPos[iRank - 1]);
    }
    /// <summary>
    /// Returns null when the list is missing or the index is at or past the end.
    /// </summary>
    public AthleticsPlayerInfo GetPlayerInfo(int iIndex)
    {
        if (m_PlayerInfoList == null || iIndex >= m_PlayerInfoList.Length)
        {
            return null;
        }
        return m_PlayerInfoList[iIndex];
    }
    /// <summary>
    /// Reparents every slot under root 0 or root 1; Unity keeps the world position on reparenting,
    /// then local y is set to 0, so a local position of (120, 45, 0) becomes (120, 0, 0). The
    /// stored start positions are not updated.
    /// </summary>
    public void SetPlayerInfoRoot(int iRootIndex)
    {
        if (m_PlayerInfoList == null || m_PlayerInfoRoot == null)
        {
            return;
        }
        if (0 > iRootIndex || iRootIndex >= m_PlayerInfoRoot.Length || null == m_PlayerInfoRoot[iRootIndex])
        {
            return;
        }
        for (int j = 0; j < m_PlayerInfoList.Length; j++)
        {
            if (m_PlayerInfoList[j] == null || null == m_PlayerInfoList[j].MainObj)
            {
                continue;
            }
            m_PlayerInfoList[j].MainObj.transform.parent = m_PlayerInfoRoot[iRootIndex].transform;
            m_PlayerInfoList[j].MainObj.transform.localPosition = new Vector3(m_PlayerInfoList[j].MainObj.transform.localPosition.x, 0, m_PlayerInfoList[j].MainObj.transform.localPosition.z);
        }
    }

    GameObject m_RandomMusicInfoObj = null;
    /// <summary>
    /// Toggles the object found at "MusicInfo/Middle"; ignored when it was not found.
    /// </summary>
    public void VisbleRandomMusicInfo(bool bVisble)
    {
        if (null == m_RandomMusicInfoObj)
        {
            return;
        }
        m_RandomMusicInfoObj.SetActive(bVisble);
    }
    #endregion

    #region 滚条
    private GameObject m_objLoversGroup = null;
    private UISlider m_sliderLoversHeart = null;
    /// <summary>
    /// Shows or hides the whole heart bar group, which init enables only in lovers modes.
    /// </summary>
    public void ActiveLoversHeart(bool bActive)
    {
        if (null != m_objLoversGroup)
            m_objLoversGroup.SetActive(bActive);
    }
    public GameObject LoversHeartGroup { get { return m_objLoversGroup; } }
    /// <summary>
    /// Null when the heart slider was not found; init plays its effect on this transform.
    /// </summary>
    public Transform LoversHeartEffRoot
    {
        get
        {
            if (null != m_sliderLoversHeart)
                return m_sliderLoversHeart.transform;
            return null;
        }
    }
    /// <summary>
    /// Reads 0 and ignores writes when the slider was not found.
    /// </summary>
    public float LoversHeartSlider
    {
        get
        {
            if (null != m_sliderLoversHeart)
                return m_sliderLoversHeart.sliderValue;
            return 0.0f;
        }
        set
        {
            if (null != m_sliderLoversHeart)
                m_sliderLoversHeart.sliderValue = value;
        }
    }

    /// <summary>
    /// Write-only; the text is dropped when the test label was not found.
    /// </summary>
    public string LoversModeTestLab
    {
        set
        {
            if (null != m_LoversModeTestLab)
                m_LoversModeTestLab.text = value;
        }
    }

    private UILabel m_LoversModeTestLab = null;

    public GameObject LoversModeBurstFontRoot
    {
        get
        {
            return m_objLoversModeBurstFontRoot;
        }
        set
        {
            m_objLoversModeBurstFontRoot = value;
        }
    }
    private GameObject m_objLoversModeBurstFontRoot = null;

    private GameObject m_objLoversModeHeartGroup = null;
    /// <summary>
    /// Playing activates the group and ping-pongs its color between white and a translucent gray at
    /// 0.3 over the given time. Stopping fades it from white to clear but leaves the object active.
    /// </summary>
    public void PlayLoversModeHeartGroup(bool bPlay, float fDurtime)
	{
        if (null == m_objLoversModeHeartGroup)
			return;
        if (bPlay)
        {
            m_objLoversModeHeartGroup.SetActive(true);
            TweenColorRecursionStyle(m_objLoversModeHeartGroup, fDurtime, Color.white, new Color(0.3f, 0.3f, 0.3f, 0.3f), UITweener.Style.PingPong);
        }
        else
            TweenColorRecursion(m_objLoversModeHeartGroup, fDurtime, Color.white, Color.clear);
	}
    #endregion

    #region 拥有道具位置

    private GameObject m_objTrdtParent = null;
    /// <summary>
    /// Null when the "AthleticesPropsT" object was not found at init.
    /// </summary>
    public Transform TrdtParent
    {
        get { if (null == m_objTrdtParent) return null; else return m_objTrdtParent.transform; }
    }
    private GameObject m_ojDyParent = null;
    /// <summary>
    /// Null when the "AthleticesPropsD" object was not found at init.
    /// </summary>
    public Transform DyParent
    {
        get { if (null == m_ojDyParent) return null; else return m_ojDyParent.transform; }
    }
    #endregion
}
