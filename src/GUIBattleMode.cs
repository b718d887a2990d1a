/*
 * Builds and drives the two-player battle screen. OnInitMainUI finds NGUI objects under the loaded
 * UI by hierarchy path and caches them, along with the from/to positions of their TweenPosition
 * components, into per-player input groups, per-team records and a hidden instance of a shared
 * icon prefab. Later calls use these caches to replay slide-in tweens in either direction, sweep
 * each player's scan line, and set scores, combo, round and per-result counters. They also show
 * player head icons or offline markers. Many public methods return early when a reference they
 * need is null, so a missing child disables only what depends on it. OnDestroyUI switches
 * multi-touch back off, shows chat again, releases the head icons and destroys the prefab
 * instance.
 */
using UnityEngine;

/// <summary>
/// UI游戏界面
/// </summary>
public class GUIBattleMode : GUIBase 
{
	//###节奏评分
	private PlayerInputGroup[] m_PlayerInputGroup;
	/// <summary>
	/// Root for particles in the input area, filled from "InputData/ParticleRoot" during
	/// initialisation and exposed through ParticleRoot.
	/// </summary>
	public Transform m_TransParticleRoot;
	//###基本信息
	private GameObject m_ObjInputGroup;
	/// <summary>
	/// The from/to values are copied from the input group's TweenPosition at initialisation, so
	/// TweenPosInputGroup can replay the slide in either direction without relying on the
	/// component's current state.
	/// </summary>
	private Vector3 m_TPInputGroupfrom;
	private Vector3 m_TPInputGroupto;
	//###比赛信息
	private GameObject m_ObjBattleGroup;
	/// <summary>
	/// Same role as the input-group pair, for the battle-info panel and TweenPosBattleGroup.
	/// </summary>
	private Vector3 m_TPBattleGroupfrom;
	private Vector3 m_TPBattleGroupto;
	/// <summary>
	/// Two entries, one per "Team0"/"Team1" child, each holding two BattlePlayerInfo slots; the
	/// team methods index it with 0 or 1.
	/// </summary>
	private BattleTeamInfo[] m_TeamInfo;
	/// <summary>
	/// Four slots addressed as teamIndex*2+playerIndex by SetPlayerInfo and released in
	/// OnDestroyUI.
	/// </summary>
	private UserHeadIconWidget[] m_PlayerHeadIconList;
	/// <summary>
	/// Label under "RoundNum", written by SetRoundNum.
	/// </summary>
	private UILabel m_LabRoundNum;
	//###Combo
	private GameObject m_ObjComboShow;
	/// <summary>
	/// Parent of the combo label inside the input group, toggled by VisbleComboGroup; separate from
	/// m_ObjComboShow, which sits under "MainUI/Word/Combo".
	/// </summary>
	private GameObject m_ComboGroup;
	private UILabel m_LabComboLabel;
	/// <summary>
	/// Scale tween replayed each time SetComboValue writes a new number.
	/// </summary>
	private TweenScale m_TSComboLabel;
	//###Team特效
	private GameObject m_ObjTeamParticle;
	/// <summary>
	/// Taken only from team 0's "Particle" child; TweenPosPTeamParticleRoot reuses its from/to.
	/// </summary>
	private TweenPosition m_TPTeamParticle;
	//###AB静态图片信息
	private GameObject m_ObjBattleStaticIcon;
	/// <summary>
	/// Feedback objects come from the instantiated static icon prefab and stay null if that prefab
	/// could not be loaded.
	/// </summary>
	private GameObject m_ObjFeedMiss;
	private GameObject m_ObjFeedGood;
	private GameObject m_ObjFeedGreat;
	private GameObject m_ObjFeedPerfect;
	private GameObject m_ObjFeedPerfectCombo;
	/// <summary>
	/// Each of these holds a single shared object from the static prefab; GetHit, GetHold and
	/// GetSlider return that same object on every call.
	/// </summary>
	private Input_Hit m_Hit = new Input_Hit();
	private Input_Hold m_Hold = new Input_Hold();
	private Input_Slider m_Slider = new Input_Slider();

	/// <summary>
	/// Runs once the UI object exists. The global side effects at the top (closing the wait
	/// indicator, hiding chat, enabling multi-touch, destroying the music player) happen before the
	/// m_UIObject check, so they occur even when initialisation stops there. The later lookups use
	/// GameObject.Find with the full UI path, so they depend on this object's name and layout.
	/// InitPlayingMainUI is called last, after every reference it could reach has been cached.
	/// </summary>
	public override void OnInitMainUI(AssetBundle AssetData)
	{
		PlayWait.Instance.Destroy();
		PublicUIMgr.Instance.ShowChatWidget = false;
		GlobalScriptInstanceMgr.Instance._UICameraScript.allowMultiTouch = true;
		MusicPlayerMgr.Instance.Destory();
		if(null == m_UIObject) return;
		GameObject obj = null;
		//###基本信息
		m_ObjInputGroup = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/InputInfo");
		if(null != m_ObjInputGroup)
		{
			//tween
			TweenPosition tp = m_ObjInputGroup.GetComponent<TweenPosition>();
			if(null != tp)
			{
				m_TPInputGroupfrom = tp.from;
				m_TPInputGroupto = tp.to;
			}
			//combo
			m_ComboGroup = GetChildObject(m_ObjInputGroup.transform, "StateGroup/ComboGroup");
			if(null != m_ComboGroup)
			{
				obj = GetChildObject(m_ComboGroup.transform, "ComboLabel");
				if(null != obj)
				{
					m_LabComboLabel = obj.GetComponent<UILabel>();
					m_TSComboLabel = obj.GetComponent<TweenScale>();
				}
			}
			//###节奏评分
			m_PlayerInputGroup = new PlayerInputGroup[2];
			for(int i=0; i<2; ++i)
			{
				m_PlayerInputGroup[i] = new PlayerInputGroup();
				//main
				m_PlayerInputGroup[i].MainObj = GetChildObject(m_ObjInputGroup.transform, "InputData/NootGroup" + i);
				if(null != m_PlayerInputGroup[i].MainObj)
				{
					m_PlayerInputGroup[i].TPMainObj = m_PlayerInputGroup[i].MainObj.GetComponent<TweenPosition>();
					if(null != m_PlayerInputGroup[i].TPMainObj)
					{
						m_PlayerInputGroup[i].vMainObjBeginPos = m_PlayerInputGroup[i].TPMainObj.from;
						m_PlayerInputGroup[i].vMainObjEndPos = m_PlayerInputGroup[i].TPMainObj.to;
					}
					//scanline
					m_PlayerInputGroup[i].ObjScanLine = GetChildObject(m_PlayerInputGroup[i].MainObj.transform, "Other/ScanLine");
					if(null != m_PlayerInputGroup[i].ObjScanLine)
					{
						m_PlayerInputGroup[i].TPScanLine = m_PlayerInputGroup[i].ObjScanLine.GetComponent<TweenPosition>();
						if(null != m_PlayerInputGroup[i].TPScanLine)
						{
							m_PlayerInputGroup[i].vScanLineBeginPos = m_PlayerInputGroup[i].TPScanLine.from;
							m_PlayerInputGroup[i].vScanLineEndPos = m_PlayerInputGroup[i].TPScanLine.to;
						}
					}
					//NootData
					obj = GetChildObject(m_PlayerInputGroup[i].MainObj.transform, "NoteRoot");
					if(null != obj)
					{
						m_PlayerInputGroup[i].TransNoteRoot = obj.transform;
					}
					//LabRecord
					m_PlayerInputGroup[i].LabRecord = new UILabel[5];
					obj = GetChildObject(m_PlayerInputGroup[i].MainObj.transform, "FeedBackRoot/FeedMissSign/Label");
					if(null != obj)
					{
						m_PlayerInputGroup[i].LabRecord[0] = obj.GetComponent<UILabel>();
					}
					obj = GetChildObject(m_PlayerInputGroup[i].MainObj.transform, "FeedBackRoot/FeedGoodSign/Label");
					if(null != obj)
					{
						m_PlayerInputGroup[i].LabRecord[1] = obj.GetComponent<UILabel>();
					}
					obj = GetChildObject(m_PlayerInputGroup[i].MainObj.transform, "FeedBackRoot/FeedGreatSign/Label");
					if(null != obj)
					{
						m_PlayerInputGroup[i].LabRecord[2] = obj.GetComponent<UILabel>();
					}
					obj = GetChildObject(m_PlayerInputGroup[i].MainObj.transform, "FeedBackRoot/FeedPerfectSign/Label");
					if(null != obj)
					{
						m_PlayerInputGroup[i].LabRecord[3] = obj.GetComponent<UILabel>();
					}
				}
			}
			//particle
			obj = GetChildObject(m_ObjInputGroup.transform, "InputData/ParticleRoot");
			if(null != obj)
			{
				m_TransParticleRoot = obj.transform;
			}
		}
		//###比赛信息
		m_ObjBattleGroup = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/BattleInfo");
		if(null != m_ObjBattleGroup)
		{
			//tween
			TweenPosition tp = m_ObjBattleGroup.GetComponent<TweenPosition>();
			if(null != tp)
			{
				m_TPBattleGroupfrom = tp.from;
				m_TPBattleGroupto = tp.to;
			}
			//team info
			m_TeamInfo = new BattleTeamInfo[2];
			for(int k=0; k<2; ++k)
			{
				m_TeamInfo[k] = new BattleTeamInfo();
				m_TeamInfo[k].TeamMainObj = GetChildObject(m_ObjBattleGroup.transform, "Team" + k);
				if(null != m_TeamInfo[k].TeamMainObj)
				{
					// Only the first team's "Particle" child is looked up, so the team particle
					// always belongs to Team0's panel.
					if(k == 0)
					{
						m_ObjTeamParticle = GetChildObject(m_TeamInfo[k].TeamMainObj.transform, "Particle");
						if(null != m_ObjTeamParticle)
						{
							m_TPTeamParticle = m_ObjTeamParticle.GetComponent<TweenPosition>();
						}
					}
					obj = GetChildObject(m_TeamInfo[k].TeamMainObj.transform, "ValueLabel");
					if(null != obj)
					{
						m_TeamInfo[k].ScoreLab = obj.GetComponent<UILabel>();
					}
					obj = GetChildObject(m_TeamInfo[k].TeamMainObj.transform, "Label");
					if(null != obj)
					{
						m_TeamInfo[k].VictoryLab = obj.GetComponent<UILabel>();
					}

					m_TeamInfo[k].PlayerInfo = new BattlePlayerInfo[2];
					for(int j=0; j<2; ++j)
					{
						m_TeamInfo[k].PlayerInfo[j] = new BattlePlayerInfo();
						m_TeamInfo[k].PlayerInfo[j].MainObj = GetChildObject(m_TeamInfo[k].TeamMainObj.transform, "Player" + j);
						if(null != m_TeamInfo[k].PlayerInfo[j].MainObj)
						{
							obj = GetChildObject(m_TeamInfo[k].PlayerInfo[j].MainObj.transform, "Icon");
							if(null != obj)
							{
								m_TeamInfo[k].PlayerInfo[j].Icon = obj.GetComponent<UITexture>();
							}
							m_TeamInfo[k].PlayerInfo[j].Offline = GetChildObject(m_TeamInfo[k].PlayerInfo[j].MainObj.transform, "Offline");
							obj = GetChildObject(m_TeamInfo[k].PlayerInfo[j].MainObj.transform, "Team");
							if(null != obj)
							{
								m_TeamInfo[k].PlayerInfo[j].TeamSpr = obj.GetComponent<UISprite>();
							}
						}
					}
				}
			}
			//RoundNum
			obj = GetChildObject(m_ObjBattleGroup.transform, "RoundNum");
			if(null != obj)
			{
				m_LabRoundNum = obj.GetComponent<UILabel>();
			}
		}
		//###Combo
		m_ObjComboShow = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/Word/Combo");
		// Allocated here so SetPlayerInfo can store widgets by index; all four entries start null.
		m_PlayerHeadIconList = new UserHeadIconWidget[4];
		//静态图片信息
		if(m_UITableData != null && m_UITableData.M_szCommonUIName != null && !string.IsNullOrEmpty(m_UITableData.M_szCommonUIName[0]))
		{
			AssetBundle assetBundle = m_UIAssetManager.GetAsset(m_UITableData.M_szCommonUIName[0]);
			if(null != assetBundle && null != assetBundle.mainAsset)
			{
				m_ObjBattleStaticIcon = GameObject.Instantiate(assetBundle.mainAsset) as GameObject;
				if(null != m_ObjBattleStaticIcon)
				{
					//###hit
					m_Hit.MainObj = GetChildObject(m_ObjBattleStaticIcon.transform, "Input_Hit");
					if(null != m_Hit.MainObj)
					{
						obj = GetChildObject(m_Hit.MainObj.transform, "Background");
						if(null != obj)
						{
							m_Hit.BackgroundSprite = obj.GetComponent<UISlicedSprite>();
						}
					}
					//###hold
					m_Hold.MainObj = GetChildObject(m_ObjBattleStaticIcon.transform, "Input_Hold");
					if(null != m_Hold.MainObj)
					{
						obj = GetChildObject(m_Hold.MainObj.transform, "Background");
						if(null != obj)
						{
							m_Hold.BackgroundSprite = obj.GetComponent<UISlicedSprite>();
						}
					}
					//###slider
					m_Slider.MainObj = GetChildObject(m_ObjBattleStaticIcon.transform, "Input_Slider");
					if(null != m_Slider.MainObj)
					{
						obj = GetChildObject(m_Slider.MainObj.transform, "Background");
						if(null != obj)
						{
							m_Slider.BackgroundSprite = obj.GetComponent<UISlicedSprite>();
						}
					}
					//###feedback
					m_ObjFeedMiss = GetChildObject(m_ObjBattleStaticIcon.transform, "Feedback/FeedMiss");
					m_ObjFeedGood = GetChildObject(m_ObjBattleStaticIcon.transform, "Feedback/FeedGood");
					m_ObjFeedGreat = GetChildObject(m_ObjBattleStaticIcon.transform, "Feedback/FeedGreat");
					m_ObjFeedPerfect = GetChildObject(m_ObjBattleStaticIcon.transform, "Feedback/FeedPerfect");
					m_ObjFeedPerfectCombo = GetChildObject(m_ObjBattleStaticIcon.transform, "Feedback/FeedPerfectCombo");
					//把节点隐藏
					m_ObjBattleStaticIcon.SetActive(false);
				}
			}
		}
		//Music
		if(null != m_MusicDemoMain)
		{
			m_MusicDemoMain.InitPlayingMainUI();
		}
	}

	/// <summary>
	/// Releases every head icon slot, null ones included, then destroys the prefab instance
	/// immediately and clears the field so a second call does nothing with it.
	/// </summary>
	public override void OnDestroyUI()
	{
		GlobalScriptInstanceMgr.Instance._UICameraScript.allowMultiTouch = false;
		if(null != m_PlayerHeadIconList)
		{
			for(int i=0; i<m_PlayerHeadIconList.Length; ++i)
			{	
				UserHeadIconWidget.ReleaseUserHeadIconWidget(m_PlayerHeadIconList[i]);
			}
		}
		m_PlayerHeadIconList = null;
		if(null != m_ObjBattleStaticIcon)
		{
			GameObject.DestroyImmediate(m_ObjBattleStaticIcon);
			m_ObjBattleStaticIcon = null;
		}
		PublicUIMgr.Instance.ShowChatWidget = true;
		PublicUIMgr.Instance.ShowSysInfo = true;
	}

	public override void OnFocus(object obj) {}

	//###player data
	public Transform GetNoteRoot(int iIndex)
	{
		if(null == m_PlayerInputGroup || iIndex < 0 || iIndex >= 2 || null == m_PlayerInputGroup[iIndex])
		{
			return null;
		}
		return m_PlayerInputGroup[iIndex].TransNoteRoot;
	}

	/// <summary>
	/// Returns Vector3.zero when the player or scan line is missing, so callers cannot tell that
	/// case apart from a real position at the origin.
	/// </summary>
	public Vector3 GetScanLinePos(int iIndex)
	{
		if(null == m_PlayerInputGroup || iIndex < 0 || iIndex >= 2 || null == m_PlayerInputGroup[iIndex] || null == m_PlayerInputGroup[iIndex].ObjScanLine)
		{
			return Vector3.zero;
		}
		return m_PlayerInputGroup[iIndex].ObjScanLine.transform.localPosition;
	}

	public Transform ParticleRoot
	{
		get
		{
			if(null == m_TransParticleRoot)
			{
				return null;
			}
			return m_TransParticleRoot;
		}
	}

	/// <summary>
	/// Each call re-skins the single shared hit object: Normal sets "Sprite_3", End sets
	/// "Sprite_4". Any reference taken from an earlier call changes with it. Other types return
	/// null without touching the sprite.
	/// </summary>
	public GameObject GetHit(BATTLE_MODE_HIT_TYPE eType)
	{
		if(null == m_Hit)
		{
			return null;
		}
		string szName = string.Empty;
		switch(eType)
		{
		case BATTLE_MODE_HIT_TYPE.Normal:
			szName = "Sprite_3";
			break;
		case BATTLE_MODE_HIT_TYPE.End:
			szName = "Sprite_4";
			break;
		default:
			return null;
		}
		if(null != m_Hit.BackgroundSprite)
		{
			m_Hit.BackgroundSprite.spriteName = szName;
		}
		return m_Hit.MainObj;
	}

	/// <summary>
	/// Unlike the hit and slider getters, this one leaves the background sprite unchanged.
	/// </summary>
	public GameObject GetHold()
	{
		if(null == m_Hold)
		{
			return null;
		}
		return m_Hold.MainObj;
	}

	/// <summary>
	/// SLIDE_UP selects "Sprite_1" and SLIDE_DOWN "Sprite_2" on the shared slider object; any other
	/// note type returns null.
	/// </summary>
	public GameObject GetSlider(EBtlNoteType eType)
	{
		if(null == m_Slider)
		{
			return null;
		}
		string szName = string.Empty;
		switch(eType)
		{
		case EBtlNoteType.SLIDE_UP:
			szName = "Sprite_1";
			break;
		case EBtlNoteType.SLIDE_DOWN:
			szName = "Sprite_2";
			break;
		default:
			return null;
		}
		if(null != m_Slider.BackgroundSprite)
		{
			m_Slider.BackgroundSprite.spriteName = szName;
		}
		return m_Slider.MainObj;
	}

	public GameObject FeedMiss
	{
		get{ return m_ObjFeedMiss;}
	}
	public GameObject FeedGood
	{
		get{ return m_ObjFeedGood;}
	}
	public GameObject FeedGreat
	{
		get{ return m_ObjFeedGreat;}
	}
	public GameObject FeedPerfect
	{
		get{ return m_ObjFeedPerfect;}
	}
	public GameObject FeedPerfectCombo
	{
		get{ return m_ObjFeedPerfectCombo;}
	}

	/// <summary>
	/// With bTweenFrom true the group moves from the cached from position to the cached to
	/// position; with false it moves the opposite way. The object is first snapped to the start
	/// point, so the tween always covers the full distance whatever its current position.
	/// </summary>
	public void TweenPosInputGroup(bool bTweenFrom, float fDurtion)
	{
		if(null == m_ObjInputGroup)
		{
			return;
		}
		Vector3 vBeginPos = m_TPInputGroupfrom;
		Vector3 vEndPos = m_TPInputGroupto;
		if(!bTweenFrom)
		{
			vBeginPos = m_TPInputGroupto;
			vEndPos = m_TPInputGroupfrom;
		}
		m_ObjInputGroup.transform.localPosition = vBeginPos;
		TweenPosition.Begin(m_ObjInputGroup, fDurtion, vEndPos);
	}

	public void TweenPosBattleGroup(bool bTweenFrom, float fDurtion)
	{
		if(null == m_ObjBattleGroup)
		{
			return;
		}
		Vector3 vBeginPos = m_TPBattleGroupfrom;
		Vector3 vEndPos = m_TPBattleGroupto;
		if(!bTweenFrom)
		{
			vBeginPos = m_TPBattleGroupto;
			vEndPos = m_TPBattleGroupfrom;
		}
		m_ObjBattleGroup.transform.localPosition = vBeginPos;
		TweenPosition.Begin(m_ObjBattleGroup, fDurtion, vEndPos);
	}

	/// <summary>
	/// When bPlay is true the scan line is snapped to one end and tweened to the other over
	/// fDurtime, with bToEnd choosing the direction. When bPlay is false the TweenPosition is only
	/// disabled, so the line stops where it is rather than returning to an end.
	/// </summary>
	public void TweenPosScanLine(int iIndex, float fDurtime, bool bToEnd, bool bPlay)
	{
		if(null == m_PlayerInputGroup || iIndex < 0 || iIndex >= 2 || null == m_PlayerInputGroup[iIndex] || 
			null == m_PlayerInputGroup[iIndex].ObjScanLine || null == m_PlayerInputGroup[iIndex].TPScanLine)
		{
			return;
		}
		if(bPlay)
		{
			Vector3 vBeginP = m_PlayerInputGroup[iIndex].vScanLineBeginPos;
			Vector3 vEndP = m_PlayerInputGroup[iIndex].vScanLineEndPos;
			
			if(!bToEnd)
			{
				vBeginP = m_PlayerInputGroup[iIndex].vScanLineEndPos;
				vEndP = m_PlayerInputGroup[iIndex].vScanLineBeginPos;
			}
			m_PlayerInputGroup[iIndex].ObjScanLine.transform.localPosition = vBeginP;
			TweenPosition.Begin(m_PlayerInputGroup[iIndex].ObjScanLine, fDurtime, vEndP);
		}
		else
		{
			m_PlayerInputGroup[iIndex].TPScanLine.enabled = false;
		}
	}

	/// <summary>
	/// With bTobuttom true the colour fades to a dark grey at 0.6 alpha; with false it fades to
	/// white. Either colour is passed with the group's main object to TweenColorRecursion.
	/// </summary>
	public void TweenColorNootGroup(int iIndex, float fDurtime, bool bTobuttom)
	{
		if(null == m_PlayerInputGroup || iIndex < 0 || iIndex >= 2 || null == m_PlayerInputGroup[iIndex] || 
			null == m_PlayerInputGroup[iIndex].MainObj)
		{
			return;
		}
		Color ColorTo = new Color(0.16f, 0.16f, 0.16f, 0.6f);
		if(!bTobuttom)
		{
			ColorTo = Color.white;
		}
		TweenColorRecursion(m_PlayerInputGroup[iIndex].MainObj, fDurtime, ColorTo);
	}

	public void VisbleComboShow(bool bVisble)
	{
		if(null == m_ObjComboShow)
		{
			return;
		}
		m_ObjComboShow.SetActive(bVisble);
		return;
	}

	/// <summary>
	/// Shows or hides each team panel and every player object in it.
	/// </summary>
	public void VisbleAllPlayerInfo(bool bVisble)
	{
		foreach(BattleTeamInfo team in m_TeamInfo)
		{
			team.TeamMainObj.SetActive(bVisble);
			foreach(BattlePlayerInfo player in team.PlayerInfo)
			{
				if(null != player.MainObj)
				{
					player.MainObj.SetActive(bVisble);
				}
			}
		}
	}

	/// <summary>
	/// The icon and the offline marker are set to opposite states, so exactly one of them shows for
	/// each player that has both.
	/// </summary>
	public void VisbleAllPlayerOffline(bool bVisble)
	{
		foreach(BattleTeamInfo team in m_TeamInfo)
		{
			foreach(BattlePlayerInfo player in team.PlayerInfo)
			{
				if(null != player.Icon)
				{
					player.Icon.gameObject.SetActive(!bVisble);
				}
				if(null != player.Offline)
				{
					player.Offline.SetActive(bVisble);
				}
			}
		}
	}

	/// <summary>
	/// The break leaves only the inner loop, so both teams are still searched. Unassigned players
	/// keep CharId 0, so passing 0 affects them as well.
	/// </summary>
	public void VisblePlayerOffline(long lCharId, bool bVisble)
	{
		foreach(BattleTeamInfo team in m_TeamInfo)
		{
			foreach(BattlePlayerInfo player in team.PlayerInfo)
			{
				if(player.CharId == lCharId)
				{
					if(null != player.Icon)
					{
						player.Icon.gameObject.SetActive(!bVisble);
					}
					if(null != player.Offline)
					{
						player.Offline.SetActive(bVisble);
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// The head icon slot is teamIndex*2+playerIndex; for example team 1, player 0 uses slot 2. An
	/// empty icon name returns before anything changes, so CharId and team type stay as they were.
	/// The team type stored here is what SetTeamVictory and TweenScaleTeamVictory match against.
	/// </summary>
	public void SetPlayerInfo(eBtlTeamType eTeamType, int iTeamIndex, int iPlayerIndex, string szIconName, long lCharId)
	{
		if(iTeamIndex < 0 || iTeamIndex >= 2 || iPlayerIndex < 0 || iPlayerIndex >= 2)
		{
			return;
		}
		if(string.IsNullOrEmpty(szIconName))
		{
			return;
		}
		int iIndex = iTeamIndex*2+iPlayerIndex;
		m_PlayerHeadIconList[iIndex] = UserHeadIconWidget.ChangeUserHeadIconWidget(m_PlayerHeadIconList[iIndex], szIconName,
		                                                                           m_TeamInfo[iTeamIndex].PlayerInfo[iPlayerIndex].Icon);
		m_TeamInfo[iTeamIndex].PlayerInfo[iPlayerIndex].CharId = lCharId;
		m_TeamInfo[iTeamIndex].eTeamType = eTeamType;
		if(null != m_TeamInfo[iTeamIndex].PlayerInfo[iPlayerIndex].TeamSpr)
		{
			m_TeamInfo[iTeamIndex].PlayerInfo[iPlayerIndex].TeamSpr.spriteName = eTeamType == eBtlTeamType.TeamA ? "Team1" : "Team2";
		}
	}

	/// <summary>
	/// Only the team index is range-checked; m_TeamInfo must already be built by OnInitMainUI.
	/// </summary>
	public void SetTeamScore(int iTeamIndex, int iScore)
	{
		if(iTeamIndex < 0 || iTeamIndex >= 2 || null == m_TeamInfo[iTeamIndex].ScoreLab)
		{
			return;
		}
		m_TeamInfo[iTeamIndex].ScoreLab.text = iScore.ToString();
	}

	/// <summary>
	/// Finds the team by the type SetPlayerInfo recorded and writes the value to the first match
	/// only.
	/// </summary>
	public void SetTeamVictory(eBtlTeamType eTeamType, int bValue)
	{
		if(null == m_TeamInfo)
		{
			return;
		}
		foreach(BattleTeamInfo team in m_TeamInfo)
		{
			if(team.eTeamType == eTeamType)
			{
				team.VictoryLab.text = bValue.ToString();
				break;
			}
		}
	}

	/// <summary>
	/// Every matching team's victory label doubles its current scale over 0.5 seconds after a 1
	/// second delay, and "OnTeamVictoryScaleCallBack" is named as the finish callback. Calling
	/// again before the label scales back doubles from the already enlarged scale.
	/// </summary>
	public void TweenScaleTeamVictory(eBtlTeamType eTeamType)
	{
		if(null == m_TeamInfo)
		{
			return;
		}
		foreach(BattleTeamInfo team in m_TeamInfo)
		{
			if(team.eTeamType == eTeamType)
			{
				TweenScale ts = TweenScale.Begin(team.VictoryLab.gameObject, 0.5f, team.VictoryLab.transform.localScale*2);
				if(null != ts)
				{
					ts.callWhenFinished = "OnTeamVictoryScaleCallBack";
					ts.delay = 1.0f;
				}
			}
		}
	}

	/// <summary>
	/// Only results strictly between None and Max are accepted. The label slot is the enum's
	/// integer value minus one, so a value of 3 writes slot 2, which initialisation filled from
	/// FeedGreatSign. The text is written as "x" followed by the count.
	/// </summary>
	public void SetRecord(int iIndex, EInputResult eRlt, int bValue)
	{
		if(null == m_PlayerInputGroup || iIndex < 0 || iIndex >= 2 || null == m_PlayerInputGroup[iIndex]
		   || m_PlayerInputGroup[iIndex].LabRecord == null || eRlt <= EInputResult.EInputResult_None || eRlt >= EInputResult.EInputResult_Max)
		{
			return;
		}
		m_PlayerInputGroup[iIndex].LabRecord[(int)eRlt-1].text = "x" + bValue.ToString();
	}

	public void VisbleComboGroup(bool bVisble)
	{
		if(null != m_ComboGroup)
		{
			m_ComboGroup.SetActive(bVisble);
		}
	}

	/// <summary>
	/// The number is updated only when both the label and its scale tween exist, so the text and
	/// the pulse always change together.
	/// </summary>
	public void SetComboValue(int iValue)
	{
		if(null != m_LabComboLabel && null != m_TSComboLabel)
		{
			m_LabComboLabel.text = iValue.ToString();
			m_TSComboLabel.Play(true);
		}
	}

	public void SetRoundNum(int iValue)
	{
		if(null != m_LabRoundNum)
		{
			m_LabRoundNum.text = iValue.ToString();
		}
	}

	public Transform TeamParticleRoot
	{
		get
		{
			if(null != m_ObjTeamParticle)
			{
				return m_ObjTeamParticle.transform;
			}
			return null;
		}
	}

	/// <summary>
	/// Re-enables the cached tween, puts the particle back at its from position and moves it to its
	/// to position over one second.
	/// </summary>
	public void TweenPosPTeamParticleRoot()
	{
		if(null != m_ObjTeamParticle && null != m_TPTeamParticle)
		{
			m_TPTeamParticle.enabled = true;
			m_ObjTeamParticle.transform.localPosition = m_TPTeamParticle.from;
			TweenPosition.Begin(m_ObjTeamParticle, 1.0f, m_TPTeamParticle.to);
		}
	}

	/// <summary>
	/// Per-player slot in a team panel; CharId is 0 until SetPlayerInfo assigns it.
	/// </summary>
	public class BattlePlayerInfo
	{
		public GameObject MainObj;
		public UITexture Icon;
		public GameObject Offline;
		public long CharId;
		public UISprite TeamSpr;
	}

	/// <summary>
	/// eTeamType starts at the enum default until SetPlayerInfo sets it, and the victory methods
	/// look teams up by this field.
	/// </summary>
	public class BattleTeamInfo
	{
		public eBtlTeamType eTeamType;
		public GameObject TeamMainObj;
		public BattlePlayerInfo[] PlayerInfo;
		public UILabel ScoreLab;
		public UILabel VictoryLab;
	}

	/// <summary>
	/// Cached parts of one player's note lane. The main and scan line begin/end positions are
	/// copies of their tweens' from/to values, taken at initialisation.
	/// </summary>
	public class PlayerInputGroup
	{
		public GameObject MainObj;
		public TweenPosition TPMainObj;
		public Vector3 vMainObjBeginPos;
		public Vector3 vMainObjEndPos;
		public GameObject ObjScanLine;
		public TweenPosition TPScanLine;
		public Vector3 vScanLineBeginPos;
		public Vector3 vScanLineEndPos;
		public Transform TransNoteRoot;
		public UILabel[] LabRecord;
	}

	/// <summary>
	/// Hit, hold and slider each keep the shared template object and the background sprite that the
	/// getters re-skin.
	/// </summary>
	public class Input_Hit
	{
		public GameObject MainObj;
		public UISlicedSprite BackgroundSprite;
	}
	
	public class Input_Hold
	{
		public GameObject MainObj;
		public UISlicedSprite BackgroundSprite;
	}
	
	public class Input_Slider
	{
		public GameObject MainObj;
		public UISlicedSprite BackgroundSprite;
	}
}
