/*
 * Runs one battle-dance match as a singleton driven by a per-frame Update(fDeltaTime). Match data
 * is set through BtlData, RecvMsg_DanceInputInfos and UpdateDanceTeamInfo, and InitBattleMode is
 * called once that data is in place. Each frame advances four timelines against the music clock:
 * sections (input, rest, show-time), notes and the scan line, dance moves, and camera cues. In
 * input sections, notes for each input entry are spawned half a frame early into a self or other
 * list. The scan line then sweeps forward and back across 16 slots. BattleModeEvent touches are
 * judged against the scan line position, and results update combo counters and are sent to the
 * server. Server messages feed team scores, part wins and final results back into m_Team.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;

public class BattleModeLogic
{
	/// <summary>
	/// 16 slots of 35 units give 16 × 35 = 560. The constructor, InitTouchNote and the judge
	/// windows use the same values as literals, so keep them in step when changing either.
	/// </summary>
	public const int INPUT_POS_NUM = 16;

	public const float INPUT_LENTH = 560f;

	public const float SPLIT_SIZE = 35f;

	public const float RESPONSE_SIZE = 35f;

	public const float FEEDBACK_SPLIT_SIZE = 30f;

	/// <summary>
	/// Built by a static initializer, so the constructor's scene and manager lookups run once,
	/// during type initialization.
	/// </summary>
	private static readonly BattleModeLogic g_Instance = new BattleModeLogic();

	private GUIBattleMode _BattleModeUI;

	private MusicDemoMain _MusicMain;

	private ClientDataLoader _DataLoader;

	private PlayerControl _PlayerControl;

	private ClientNetwork _ClientNetwork;

	private GameObject _MusicPlayUIRoot;

	private GameObject _MusicParticleRoot;

	/// <summary>
	/// Section, camera and dance timelines; InitSection, UpdateCamera and UpdateDance all return
	/// early while this is null.
	/// </summary>
	private BtlInputData m_Data;

	/// <summary>
	/// Per-section note groups from the server, searched by GetBattleInputData; replaced wholesale
	/// on each RecvMsg_DanceInputInfos.
	/// </summary>
	private List<ZenmeTec.BattleDancePartData> m_InputData = new List<ZenmeTec.BattleDancePartData>();

	/// <summary>
	/// Two teams. After UpdateDanceTeamInfo, index 0 is the local player's team and index 1 the
	/// opponents.
	/// </summary>
	private BattleDanceTeam[] m_Team;

	/// <summary>
	/// Notes of the entry belonging to the local input type; only this list is judged by touches
	/// and UpdateNote.
	/// </summary>
	private List<BattleModeNote> m_SelfInputLst = new List<BattleModeNote>();

	private List<BattleModeNote> m_OtherInputLst = new List<BattleModeNote>();

	private BtlSectionInfo m_sCurSectionData;

	/// <summary>
	/// Slot index (0 or 1) of whichever team's member is inputting now; compared with
	/// m_eSelfInputType to tell if it is the local player's turn.
	/// </summary>
	private BATTLE_MODE_NOTE_INPUT_TYPE m_eCurrInputPlayer = BATTLE_MODE_NOTE_INPUT_TYPE.Nothing;

	private BATTLE_MODE_NOTE_INPUT_TYPE m_eSelfInputType = BATTLE_MODE_NOTE_INPUT_TYPE.Nothing;

	private List<Vector3> m_InputPosLst;

	/// <summary>
	/// m_iCurrInputIndex is the entry the scan line is playing; m_iNoteIndex is the next entry
	/// whose notes are still to be spawned.
	/// </summary>
	private int m_iSectionIndex;

	private int m_iCurrInputIndex;

	private int m_iNoteIndex;

	private int m_iDanceIndex;

	private int m_iCameraIndex;

	private float m_fStartTime;

	/// <summary>
	/// Length of one scan-line frame (a forward plus a backward sweep); half of it is kept in
	/// m_fHalfFrameTime.
	/// </summary>
	private float m_fPerFrameTime;

	private float m_fHalfFrameTime;

	/// <summary>
	/// Time into the current frame; UpdateNote does nothing while it is 0.
	/// </summary>
	private float m_fScanLineStartTime;

	/// <summary>
	/// Begin/End flags alternate to start each half-sweep's tween once. End true means the forward
	/// sweep is running.
	/// </summary>
	private bool m_bMoveScanLineBegin;

	private bool m_bMoveScanLineEnd;

	private bool m_bRest;

	private bool m_bShowTimeEnd;

	private float m_fRandomSongStartTime;

	private float m_fRandomSongChangeStartTime;

	private float m_fRandomSongRound1ChangeTime;

	private float m_fRandomSongRound2ChangeTime;

	private int m_iRandomSongIndex;

	private bool m_bRandomSongDec;

	private int m_iRandomSelectIndex;

	private bool m_bSelected;

	public static BattleModeLogic Instance
	{
		get
		{
			return BattleModeLogic.g_Instance;
		}
	}

	public BtlInputData BtlData
	{
		get
		{
			return this.m_Data;
		}
		set
		{
			this.m_Data = value;
		}
	}

	/// <summary>
	/// Caches scene roots and shared managers; anything not yet present at type initialization
	/// stays null for the life of the singleton.
	/// </summary>
	public BattleModeLogic()
	{
		this._MusicPlayUIRoot = GameObject.Find("/UI Root (2D)/UICamera/Anchor/UIRootPanel/MusicPlayUIRoot");
		this._MusicParticleRoot = GameObject.Find("/UI Root (2D)/UICamera/Anchor/UIRootPanel/MusicUIParticleRoot");
		this._MusicMain = GlobalScriptInstanceMgr.Instance._MusicMain;
		this._DataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
		this._PlayerControl = GlobalScriptInstanceMgr.Instance._PlayerControl;
		this._ClientNetwork = GlobalScriptInstanceMgr.Instance._NetWork;
		this.m_Team = new BattleDanceTeam[2];
		for (int i = 0; i < 2; i++)
		{
			this.m_Team[i] = new BattleDanceTeam();
		}
		this.m_InputPosLst = new List<Vector3>();
		// Slot positions run from -245 in steps of 35: slot 0 at -245, slot 1 at -210, slot 15 at
		// 280.
		Vector3 vector = -new Vector3(245f, 0f, 0f);
		Vector3 input_START = -new Vector3(245f, 0f, 0f);
		for (int j = 0; j < 16; j++)
		{
			this.m_InputPosLst.Add(new Vector3(vector.x + (float)j * 35f, vector.y, vector.z));
		}
	}

	/// <summary>
	/// Returns false until the battle UI and managers exist. Team info and BtlData must already be
	/// set, because the input type, player panels and first section are derived from them.
	/// </summary>
	public bool InitBattleMode()
	{
		if (null == GlobalScriptInstanceMgr.Instance._DynamicUI || GlobalScriptInstanceMgr.Instance._DynamicUI.BattleModeUI == null || null == this._MusicMain || null == this._DataLoader || null == this._PlayerControl)
		{
			return false;
		}
		this._BattleModeUI = GlobalScriptInstanceMgr.Instance._DynamicUI.BattleModeUI;
		this.InitRoundNum();
		this.InitPlayerInfoList();
		// Depends on m_Team being filled; a player missing from both teams gets Nothing and never
		// sees their own turn.
		this.m_eSelfInputType = this.GetPlayerInputTypeInTeam(this._PlayerControl.ControlPlayer.CharId);
		this.InitSection();
		this.UpdateComboShow();
		this._BattleModeUI.TweenPosBattleGroup(false, 0.1f);
		this._BattleModeUI.TweenPosInputGroup(false, 0.1f);
		this._BattleModeUI.TweenPosScanLine(0, 0f, false, false);
		this._BattleModeUI.VisbleComboShow(false);
		for (int i = 0; i < 2; i++)
		{
			this._BattleModeUI.SetTeamScore(i, 0);
		}
		for (eBtlTeamType eBtlTeamType = eBtlTeamType.TeamA; eBtlTeamType <= eBtlTeamType.TeamB; eBtlTeamType += 1)
		{
			this._BattleModeUI.SetTeamVictory(eBtlTeamType, 0);
		}
		this.ClearRecord();
		return true;
	}

	/// <summary>
	/// Rewinds all cursors and timing to the first section. It also clears m_eSelfInputType, so
	/// InitBattleMode must run again before the next match.
	/// </summary>
	public void ResetData()
	{
		if (this._BattleModeUI == null)
		{
			return;
		}
		this.m_InputData.Clear();
		this.m_SelfInputLst.Clear();
		this.m_OtherInputLst.Clear();
		this.m_sCurSectionData = null;
		this.m_iSectionIndex = 0;
		this.m_iCurrInputIndex = 0;
		this.m_iNoteIndex = 0;
		this.m_iDanceIndex = 0;
		this.m_iCameraIndex = 0;
		this.m_fStartTime = 0f;
		this.m_eCurrInputPlayer = BATTLE_MODE_NOTE_INPUT_TYPE.Nothing;
		this.m_eSelfInputType = BATTLE_MODE_NOTE_INPUT_TYPE.Nothing;
		this.m_fPerFrameTime = 0f;
		this.m_fHalfFrameTime = 0f;
		this.m_fScanLineStartTime = 0f;
		this.m_bMoveScanLineBegin = false;
		this.m_bMoveScanLineEnd = false;
		this.m_bRest = false;
	}

	public void StartBattle()
	{
		if (this._BattleModeUI == null)
		{
			return;
		}
		this._BattleModeUI.TweenPosBattleGroup(true, 1f);
		this._BattleModeUI.TweenPosInputGroup(true, 1f);
	}

	/// <summary>
	/// Zeroes the on-screen result counters for both record rows (0 self, 1 teammate) and every
	/// player's counters.
	/// </summary>
	private void ClearRecord()
	{
		if (this._BattleModeUI == null)
		{
			return;
		}
		for (int i = 0; i <= 1; i++)
		{
			for (EInputResult eInputResult = EInputResult.EInputResult_Miss; eInputResult <= EInputResult.EInputResult_Perfect; eInputResult++)
			{
				this._BattleModeUI.SetRecord(i, eInputResult, 0);
			}
		}
		for (eBtlTeamType eBtlTeamType = eBtlTeamType.TeamA; eBtlTeamType <= eBtlTeamType.TeamB; eBtlTeamType++)
		{
			BattleDanceTeam battleDanceTeam = this.GetTeamDataByType(eBtlTeamType);
			if (battleDanceTeam != null)
			{
				foreach (BattleDancePlayer battleDancePlayer in battleDanceTeam._Player)
				{
					if (battleDancePlayer != null)
					{
						battleDancePlayer.ResetInputRlt();
					}
				}
			}
		}
	}

	private void InitRoundNum()
	{
		if (this._BattleModeUI != null && null != this._MusicMain)
		{
		}
	}

	/// <summary>
	/// Sets up the section at m_iSectionIndex; it is skipped when the index is out of range or the
	/// entry is null. Both entry cursors restart at 0.
	/// </summary>
	private void InitSection()
	{
		if (this.m_Data == null || this.m_Data.vSection == null || this._BattleModeUI == null || null == this._PlayerControl || null == this._MusicMain)
		{
			return;
		}
		if (this.m_iSectionIndex < 0 || this.m_iSectionIndex >= this.m_Data.vSection.Length)
		{
			return;
		}
		if (this.m_Data.vSection[this.m_iSectionIndex] == null)
		{
			return;
		}
		this.m_iCurrInputIndex = 0;
		this.m_iNoteIndex = 0;
		this.m_sCurSectionData = this.m_Data.vSection[this.m_iSectionIndex];
		this.ClearRecord();
		if (this.IsInputSection())
		{
			this.InitInputSection();
		}
		else if (this.IsRestSection())
		{
			this.InitRestSection();
		}
		else if (this.IsShowTimeSection())
		{
			this.InitShowTimeSection();
		}
	}

	private void InitInputSection()
	{
		if (this.m_sCurSectionData != null && this.m_sCurSectionData.vInput.Length > this.m_iNoteIndex && this.m_sCurSectionData.vInput[this.m_iNoteIndex] != null && this._BattleModeUI != null)
		{
			// Offsets are scaled by 0.001 to match MusicCurTime. Frame length = beats × 60 / BPM;
			// example: nBPC=8, nBPM=120 gives 4 s per frame and a 2 s half.
			this.m_fStartTime = (float)this.m_sCurSectionData.vInput[this.m_iNoteIndex].nOffset * 0.001f;
			this.m_fPerFrameTime = (float)this.m_sCurSectionData.vInput[this.m_iNoteIndex].nBPC * 60f / (float)this.m_sCurSectionData.nBPM;
			this.m_fHalfFrameTime = this.m_fPerFrameTime * 0.5f;
			this.m_fScanLineStartTime = 0f;
			this.m_bMoveScanLineBegin = true;
			this.m_bMoveScanLineEnd = false;
			ZenmeTec.BattleDanceGroupData battleInputData = this.GetBattleInputData(this.m_iSectionIndex, this.m_iNoteIndex);
			if (battleInputData != null)
			{
				this.m_eCurrInputPlayer = (BATTLE_MODE_NOTE_INPUT_TYPE)battleInputData.Index;
			}
			// Tints note group 0 (self) and group 1 (other) so that only the side currently
			// inputting is highlighted.
			this._BattleModeUI.TweenColorNootGroup(0, this.m_fPerFrameTime / 32f, !this.IsSelfInputSection());
			this._BattleModeUI.TweenColorNootGroup(1, this.m_fPerFrameTime / 32f, this.IsSelfInputSection());
		}
		else
		{
			// Zero times block UpdateInput, so a section without a usable first entry never moves
			// the scan line.
			this.m_fStartTime = 0f;
			this.m_fPerFrameTime = 0f;
			this.m_fHalfFrameTime = 0f;
		}
	}

	private void InitRestSection()
	{
		if (null == this._PlayerControl)
		{
			return;
		}
		this.m_bRest = true;
	}

	private void InitShowTimeSection()
	{
		this.m_bShowTimeEnd = false;
		if (null != this._MusicMain)
		{
			this._MusicMain.SetAthleticsState(EAthleticsState.SECTION_SHOWTIME_PART1);
		}
	}

	/// <summary>
	/// Spawns notes for at most one entry per call, once the music reaches the entry's offset minus
	/// half a frame, so notes appear before the scan line reaches them. Returns false while waiting
	/// and true when an entry was spawned or none remain.
	/// </summary>
	private bool UpdateCreateNote()
	{
		if (this.m_SelfInputLst == null || this.m_sCurSectionData == null || this.m_sCurSectionData.vInput == null || null == this._MusicMain)
		{
			return false;
		}
		for (int i = this.m_iNoteIndex; i < this.m_sCurSectionData.vInput.Length; i++)
		{
			if (this.m_sCurSectionData.vInput[this.m_iNoteIndex] == null)
			{
				this.m_iNoteIndex++;
			}
			else
			{
				if (this._MusicMain.MusicCurTime >= (float)this.m_sCurSectionData.vInput[this.m_iNoteIndex].nOffset * 0.001f - this.m_fHalfFrameTime)
				{
					ZenmeTec.BattleDanceGroupData battleInputData = this.GetBattleInputData(this.m_iSectionIndex, this.m_iNoteIndex);
					if (battleInputData != null && battleInputData.Notes != null)
					{
						// The matched group's Index, cast to an input type, decides whether its
						// notes join the self or the other list.
						BATTLE_MODE_NOTE_INPUT_TYPE battleNote_INPUT_TYPE = (BATTLE_MODE_NOTE_INPUT_TYPE)battleInputData.Index;
						for (int j = 0; j < battleInputData.Notes.Count; j++)
						{
							BattleModeNote battleModeNote = this.CreateNote(battleInputData.Notes[j]);
							if (battleModeNote != null)
							{
								if (battleNote_INPUT_TYPE == this.m_eSelfInputType)
								{
									this.m_SelfInputLst.Add(battleModeNote);
								}
								else
								{
									this.m_OtherInputLst.Add(battleModeNote);
								}
							}
						}
						// Places every note in that side's list; the first entry shows at full
						// brightness and later ones at half.
						this.InitTouchNote(battleNote_INPUT_TYPE, this.m_iNoteIndex == 0);
					}
					this.m_iNoteIndex++;
					return true;
				}
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Maps the wire note type to a note class. Both slide directions share BattleSliderNote, and
	/// unknown types yield null, which callers skip.
	/// </summary>
	private BattleModeNote CreateNote(ZenmeTec.MusicalNote Note)
	{
		if (Note == null)
		{
			return null;
		}
		BattleModeNote result = null;
		switch ((EBtlNoteType)Note.Type)
		{
		case EBtlNoteType.CLICK:
			result = this.CreateHitNote(Note);
			break;
		case EBtlNoteType.PRESS:
			result = this.CreateHoldNote(Note);
			break;
		case EBtlNoteType.SLIDE_UP:
		case EBtlNoteType.SLIDE_DOWN:
			result = this.CreateSliderNote(Note);
			break;
		default:
			result = null;
			break;
		}
		return result;
	}

	private BattleHitNote CreateHitNote(ZenmeTec.MusicalNote Note)
	{
		if (this._BattleModeUI == null || Note == null)
		{
			return null;
		}
		BattleHitNote battleHitNote = new BattleHitNote();
		battleHitNote._bIndex = Note.Index;
		battleHitNote._eState = BATTLE_MODE_BTN_STATE.NORMAL;
		battleHitNote._eType = EBtlNoteType.CLICK;
		// Slot 15 uses the END hit prefab; every other slot uses DEFAULT.
		GameObject original = this._BattleModeUI.GetHit((!this.IsEndInput(Note.Index)) ? BATTLE_MODE_HIT_TYPE.DEFAULT : BATTLE_MODE_HIT_TYPE.END);
		if (null != original)
		{
			// The note is still returned when the prefab is missing; its _MainObj stays null, so
			// lookups and judging skip it.
			battleHitNote._MainObj = (UnityEngine.Object.Instantiate(original) as GameObject);
		}
		if (null != battleHitNote._MainObj)
		{
			// The child named "Background" supplies the sprite that RefreshTouch dims and fades.
			GameObject gameObject = NGUITools.FindChild(battleHitNote._MainObj, "Background");
			if (null != gameObject)
			{
				battleHitNote._BackgroundSpr = gameObject.GetComponent<UISprite>();
			}
		}
		return battleHitNote;
	}

	private BattleHoldNote CreateHoldNote(ZenmeTec.MusicalNote Note)
	{
		if (this._BattleModeUI == null || Note == null)
		{
			return null;
		}
		BattleHoldNote battleHoldNote = new BattleHoldNote();
		battleHoldNote._bIndex = Note.Index;
		battleHoldNote._eState = BATTLE_MODE_BTN_STATE.NORMAL;
		battleHoldNote._eType = EBtlNoteType.PRESS;
		battleHoldNote._bLastCount = Note.ContinueCount;
		GameObject hold = this._BattleModeUI.GetHold();
		if (null != hold)
		{
			battleHoldNote._MainObj = (UnityEngine.Object.Instantiate(hold) as GameObject);
		}
		if (null != battleHoldNote._MainObj)
		{
			GameObject gameObject = NGUITools.FindChild(battleHoldNote._MainObj, "Background");
			if (null != gameObject)
			{
				battleHoldNote._BackgroundSpr = gameObject.GetComponent<UISlicedSprite>();
			}
		}
		return battleHoldNote;
	}

	private BattleSliderNote CreateSliderNote(ZenmeTec.MusicalNote Note)
	{
		if (this._BattleModeUI == null || Note == null)
		{
			return null;
		}
		BattleSliderNote battleSliderNote = new BattleSliderNote();
		battleSliderNote._bIndex = Note.Index;
		battleSliderNote._eState = BATTLE_MODE_BTN_STATE.NORMAL;
		battleSliderNote._eType = (EBtlNoteType)Note.Type;
		GameObject slider = this._BattleModeUI.GetSlider(battleSliderNote._eType);
		if (null != slider)
		{
			battleSliderNote._MainObj = (UnityEngine.Object.Instantiate(slider) as GameObject);
		}
		if (null != battleSliderNote._MainObj)
		{
			GameObject gameObject = NGUITools.FindChild(battleSliderNote._MainObj, "Background");
			if (null != gameObject)
			{
				battleSliderNote._BackgroundSpr = gameObject.GetComponent<UISprite>();
			}
		}
		return battleSliderNote;
	}

	/// <summary>
	/// Sections run first, so notes spawned and the scan line moved this frame are seen by
	/// UpdateNote's miss check in the same frame.
	/// </summary>
	public void Update(float fDeltaTime)
	{
		this.UpdateSection(fDeltaTime);
		this.UpdateNote();
		this.UpdateDance();
		this.UpdateCamera();
	}

	/// <summary>
	/// Drives the scan line once the music reaches the entry start. The first half of each frame
	/// sweeps forward; the second sweeps back and re-arms self notes. Near the frame's end it
	/// advances to the next entry and hands input to the other side.
	/// </summary>
	private void UpdateInput(float fDeltaTime)
	{
		if (this._BattleModeUI == null || this.m_fPerFrameTime == 0f || this.m_fStartTime == 0f)
		{
			return;
		}
		if (this._MusicMain.MusicCurTime < this.m_fStartTime)
		{
			return;
		}
		// Note/scan group 0 belongs to the local side and 1 to the other.
		int num = (!this.IsSelfInputSection()) ? 1 : 0;
		this.m_fScanLineStartTime += fDeltaTime;
		if (this.m_fScanLineStartTime < this.m_fHalfFrameTime)
		{
			if (this.m_bMoveScanLineBegin)
			{
				this.m_bMoveScanLineBegin = false;
				this.m_bMoveScanLineEnd = true;
				// Each half-sweep tween starts once: the Begin flag is consumed here and End is
				// set for the return sweep.
				this._BattleModeUI.TweenPosScanLine(num, this.m_fHalfFrameTime, this.m_bMoveScanLineEnd, true);
			}
		}
		else if (this.m_bMoveScanLineEnd)
		{
			this.m_bMoveScanLineBegin = true;
			this.m_bMoveScanLineEnd = false;
			this._BattleModeUI.TweenPosScanLine(num, this.m_fHalfFrameTime, this.m_bMoveScanLineEnd, true);
			if (this.m_SelfInputLst != null)
			{
				foreach (BattleModeNote current in this.m_SelfInputLst)
				{
					if (!this.IsEndInput(current._bIndex))
					{
						// Restores self notes to NORMAL and full brightness for the backward
						// sweep, so each note can be judged again; the end slot 15 is left as it
						// was.
						current.RefreshTouch(this.m_fPerFrameTime, 1f);
					}
				}
			}
		}
		// The entry ends 1/32 of a frame early. Example: a 4 s frame switches at 3.875 s.
		if (this.m_fScanLineStartTime >= this.m_fPerFrameTime - this.m_fPerFrameTime / 32f)
		{
			if ((this.m_iCurrInputIndex += 1) < this.m_sCurSectionData.vInput.Length)
			{
				this.m_fPerFrameTime = (float)this.m_sCurSectionData.vInput[this.m_iCurrInputIndex].nBPC * 60f / (float)this.m_sCurSectionData.nBPM;
				this.m_fHalfFrameTime = this.m_fPerFrameTime * 0.5f;
				this.m_fScanLineStartTime = 0f;
				this.m_bMoveScanLineBegin = true;
				this.m_bMoveScanLineEnd = false;
				// Runs before the input player swaps, so it removes the notes and effects of the
				// side that just finished, after a quarter of the new half-frame.
				this.ClearUIAndParticleRoot(this.m_fHalfFrameTime * 0.25f);
				if (this.IsSelfInputSection())
				{
					this.m_SelfInputLst.Clear();
				}
				else
				{
					this.m_OtherInputLst.Clear();
				}
				this._BattleModeUI.TweenColorNootGroup(0, this.m_fPerFrameTime / 32f, this.IsSelfInputSection());
				this._BattleModeUI.TweenColorNootGroup(1, this.m_fPerFrameTime / 32f, !this.IsSelfInputSection());
				this.m_eCurrInputPlayer = this.GetNextInputPlayer();
			}
		}
	}

	private void UpdateRest(float fDeltaTime)
	{
		// Rest ends one time unit (same scale as MusicCurTime) before the section's end time.
		if (this.m_bRest && this._MusicMain.MusicCurTime + 1f >= (float)this.m_sCurSectionData.nEndTime * 0.001f)
		{
			this.m_bRest = false;
		}
	}

	/// <summary>
	/// Show-time state machine: PART1 hides the battle UI, moves players to win or fail points and
	/// starts effects, then goes to PART2. PART2 goes to PART3 on the next call. In PART3, one unit
	/// before the section ends, the UI and dance positions are restored once.
	/// </summary>
	private void UpdateShowTime(float fDeltaTime)
	{
		if (null == this._MusicMain)
		{
			return;
		}
		EAthleticsState athleticsState = this._MusicMain.GetAthleticsState();
		if (athleticsState != EAthleticsState.SECTION_SHOWTIME_PART1)
		{
			if (athleticsState != EAthleticsState.SECTION_SHOWTIME_PART2)
			{
				if (athleticsState == EAthleticsState.SECTION_SHOWTIME_PART3)
				{
					if (!this.m_bShowTimeEnd && this.m_sCurSectionData != null && this._MusicMain.MusicCurTime + 1f >= (float)this.m_sCurSectionData.nEndTime * 0.001f)
					{
						this.m_bShowTimeEnd = true;
						this._BattleModeUI.TweenPosBattleGroup(true, 1f);
						this._BattleModeUI.TweenPosInputGroup(true, 1f);
						this._MusicMain.ChangePlayerPos(EDanceMode.DANCE_MODE_BATTLE, EPointType.EPointType_Dance, 0f, 0f, true, false);
						this._MusicMain.ClearShowTimeSceneEff();
					}
				}
			}
			else
			{
				this._MusicMain.SetAthleticsState(EAthleticsState.SECTION_SHOWTIME_PART3);
			}
		}
		else
		{
			this._MusicMain.SetAthleticsState(EAthleticsState.SECTION_SHOWTIME_PART2);
			if (this._BattleModeUI != null)
			{
				this._BattleModeUI.TweenPosBattleGroup(false, 1f);
				this._BattleModeUI.TweenPosInputGroup(false, 1f);
				EPointType epointType = (!this.IsSelfTeamWin()) ? EPointType.EPointType_AvanceFail : EPointType.EPointType_AvanceWin;
				this._MusicMain.ChangePlayerPos(EDanceMode.DANCE_MODE_BATTLE, epointType, 0f, 0f, false, false);
				this._MusicMain.PlayShowTimeSceneEff();
			}
		}
	}

	/// <summary>
	/// Plays at most one camera cue per frame once its offset is reached; null entries and unknown
	/// focus subtypes are skipped without playing.
	/// </summary>
	private void UpdateCamera()
	{
		if (this.m_Data == null || this.m_Data.vCameraArray == null || this.m_Data.vCameraArray.Length <= this.m_iCameraIndex)
		{
			return;
		}
		CameraData cameraData = this.m_Data.vCameraArray[this.m_iCameraIndex];
		if (cameraData == null)
		{
			this.m_iCameraIndex++;
			return;
		}
		if (this._MusicMain.MusicCurTime < (float)cameraData.nOffset * 0.001f)
		{
			return;
		}
		DancePlayer DancePlayer = null;
		Vector3 input_BIAS = Vector3.zero;
		if (cameraData.nFocusType == 1)
		{
			switch ((ECameraFocusType)cameraData.nFocusSubType)
			{
			case ECameraFocusType.Self:
				DancePlayer = this._PlayerControl.ControlPlayer;
				break;
			case ECameraFocusType.Player1:
			case ECameraFocusType.Player2:
			case ECameraFocusType.Player3:
			case ECameraFocusType.Player4:
				// Player1–Player4 map to player indices subtype−1, assuming the enum values line
				// up with the subtype numbers.
				DancePlayer = this._PlayerControl.GetPlayerByIndex(cameraData.nFocusSubType - 1);
				break;
			case ECameraFocusType.Winner_Multi:
			{
				// Focuses the first player of the team with more part wins (ties go to m_Team[0]),
				// offset by the stage's entry effect position.
				BattleDanceTeam partWinTeam = this.GetPartWinTeam();
				if (partWinTeam != null && partWinTeam._Player != null && partWinTeam._Player.Length >= 1)
				{
					DancePlayer = this._PlayerControl.GetPlayerByCharId(partWinTeam._Player[0]._lCharId);
					input_BIAS = StageMgr.Instance.EnterEffectPos1.localPosition;
				}
				break;
			}
			default:
				this.m_iCameraIndex++;
				return;
			}
		}
		// Focus types other than 1 play the cue with no target player and zero bias.
		CameraTrailLogicMain.Instance.PlayTrail(cameraData.nDirection, cameraData.nDistance, cameraData.nId, cameraData.nTime, DancePlayer, input_BIAS);
		this.m_iCameraIndex++;
	}

	/// <summary>
	/// Starts one dance step per frame once its offset is reached. The following entry's id and
	/// blend time are passed along so the player can blend into it.
	/// </summary>
	private void UpdateDance()
	{
		if (null == this._MusicMain || this.m_Data == null || this.m_Data.danceData == null || this.m_Data.danceData.Length <= this.m_iDanceIndex || null == this._PlayerControl)
		{
			return;
		}
		ActiveDance activeDance = this.m_Data.danceData[this.m_iDanceIndex];
		if (activeDance == null)
		{
			this.m_iDanceIndex++;
			return;
		}
		if (this._MusicMain.MusicCurTime < (float)activeDance.nOffset * 0.001f)
		{
			return;
		}
		// For the last entry, or when the next id is -1, the next dance id falls back to 1001 with
		// blend time 0 (for the last entry).
		int num = 1001;
		int num2 = this.m_iDanceIndex + 1;
		int num3 = 0;
		if (num2 < this.m_Data.danceData.Length)
		{
			num = this.m_Data.danceData[num2].nId;
			num3 = this.m_Data.danceData[num2].nBlendingTime;
		}
		if (num == -1)
		{
			num = 1001;
		}
		float time = (float)activeDance.nTime * 0.001f;
		this._PlayerControl.ToNextBeat(time, activeDance.nId, num, activeDance.nBlendingTime, num3);
		this._MusicMain.SetAllPlayerInputFlag(true);
		this.m_iDanceIndex++;
	}

	private void UpdateSection(float fDeltaTime)
	{
		if (null == this._MusicMain || this.m_Data == null || this.m_Data.vSection == null || this.m_sCurSectionData == null)
		{
			return;
		}
		if (this.IsInputSection())
		{
			this.UpdateCreateNote();
			this.UpdateInput(fDeltaTime);
		}
		else if (this.IsRestSection())
		{
			this.UpdateRest(fDeltaTime);
		}
		else if (this.IsShowTimeSection())
		{
			this.UpdateShowTime(fDeltaTime);
		}
		// Section end check runs after the section's own update. Past the last section, or once
		// the music has finished, note and effect roots are cleared and the match waits to end.
		if (this._MusicMain.MusicCurTime >= (float)this.m_sCurSectionData.nEndTime * 0.001f)
		{
			this.m_iSectionIndex++;
			if (this.m_iSectionIndex < this.m_Data.vSection.Length && this._MusicMain.MusicCurTime < this._MusicMain.MusicTotalTime)
			{
				this.InitSection();
			}
			else
			{
				this.ClearUIAndParticleRoot(0f);
				this._MusicMain.SetAthleticsState(EAthleticsState.END_STATE_WAIT);
			}
		}
	}

	/// <summary>
	/// Toggles between the two slot-based input types: Self yields 1, anything else yields 0.
	/// </summary>
	private BATTLE_MODE_NOTE_INPUT_TYPE GetNextInputPlayer()
	{
		int battleNote_INPUT_TYPE;
		if (this.m_eCurrInputPlayer == BATTLE_MODE_NOTE_INPUT_TYPE.Self)
		{
			battleNote_INPUT_TYPE = 1;
		}
		else
		{
			battleNote_INPUT_TYPE = 0;
		}
		return (BATTLE_MODE_NOTE_INPUT_TYPE)battleNote_INPUT_TYPE;
	}

	/// <summary>
	/// Re-initialises every note in one side's list, not only the new ones. Notes with slot ≥ 16
	/// are left unplaced.
	/// </summary>
	private void InitTouchNote(BATTLE_MODE_NOTE_INPUT_TYPE eType, bool bFirst)
	{
		if (this.m_InputPosLst == null)
		{
			return;
		}
		// First entry at full brightness, later ones at half.
		float input_END = (!bFirst) ? 0.5f : 1f;
		if (eType == this.m_eSelfInputType)
		{
			if (this.m_SelfInputLst != null && this.m_SelfInputLst.Count > 0)
			{
				for (int i = 0; i < this.m_SelfInputLst.Count; i++)
				{
					if ((int)this.m_SelfInputLst[i]._bIndex < 16)
					{
						this.m_SelfInputLst[i].InitTouch(this._BattleModeUI.GetNoteRoot(0), this.m_InputPosLst[(int)this.m_SelfInputLst[i]._bIndex], this.m_fPerFrameTime, input_END);
					}
				}
			}
		}
		else if (this.m_OtherInputLst != null && this.m_OtherInputLst.Count > 0)
		{
			for (int j = 0; j < this.m_OtherInputLst.Count; j++)
			{
				if ((int)this.m_OtherInputLst[j]._bIndex < 16)
				{
					this.m_OtherInputLst[j].InitTouch(this._BattleModeUI.GetNoteRoot(1), this.m_InputPosLst[(int)this.m_OtherInputLst[j]._bIndex], this.m_fPerFrameTime, input_END);
				}
			}
		}
	}

	public void UpdateTeamScoreValue()
	{
		if (this._BattleModeUI == null)
		{
			return;
		}
		// The enum is post-incremented, so UI slot 0 shows TeamA and slot 1 shows TeamB.
		eBtlTeamType eBtlTeamType = eBtlTeamType.TeamA;
		for (int i = 0; i < 2; i++)
		{
			this._BattleModeUI.SetTeamScore(i, this.GetTeamScore(eBtlTeamType++));
		}
	}

	private void UpdateComboShow()
	{
		if (this._BattleModeUI == null || null == this._MusicMain)
		{
			return;
		}
		this._BattleModeUI.SetComboValue(this._MusicMain.ComboCount);
	}

	/// <summary>
	/// Miss detection for the local side. It looks only at the first judgeable note in sweep order
	/// and breaks the combo once the scan line has passed it by more than 35 units; otherwise it
	/// stops.
	/// </summary>
	private void UpdateNote()
	{
		if (this._BattleModeUI == null || this.m_SelfInputLst == null || !this.IsSelfInputSection() || this.m_fScanLineStartTime == 0f)
		{
			return;
		}
		Vector3 scanLinePos = this._BattleModeUI.GetScanLinePos(0);
		float num = 0f;
		BattleModeNote battleModeNote = null;
		if (this.m_bMoveScanLineEnd)
		{
			for (int i = 0; i < this.m_SelfInputLst.Count; i++)
			{
				if (this.m_SelfInputLst[i] == null || null == this.m_SelfInputLst[i]._MainObj)
				{
					continue;
				}
				if (!this.CanTouch(this.m_SelfInputLst[i]))
				{
					continue;
				}
				if (this.m_SelfInputLst[i]._eType == EBtlNoteType.PRESS)
				{
					BattleHoldNote battleHoldNote = (BattleHoldNote)this.m_SelfInputLst[i];
					if (battleHoldNote != null)
					{
						// Forward sweep: an untouched hold is missed past its begin edge, a
						// touched one past its end edge.
						num = ((!battleHoldNote._bTouch) ? battleHoldNote._fjudgeBeginPosX : battleHoldNote._fjudgeEndPosX);
					}
				}
				else
				{
					num = this.m_SelfInputLst[i]._fjudgePosX;
				}
				// Example: scan line at 0, note at -40 gives 40 > 35, so the note is a miss.
				if (scanLinePos.x - num > 35f)
				{
					battleModeNote = this.m_SelfInputLst[i];
					break;
				}
				// The first candidate note decides the outcome, so later notes wait until this one
				// is judged or missed.
				return;
			}
		}
		else
		{
			for (int j = this.m_SelfInputLst.Count - 1; j >= 0; j--)
			{
				if (this.m_SelfInputLst[j] == null || null == this.m_SelfInputLst[j]._MainObj)
				{
					continue;
				}
				if (!this.CanTouch(this.m_SelfInputLst[j]))
				{
					continue;
				}
				if (this.m_SelfInputLst[j]._eType == EBtlNoteType.PRESS)
				{
					BattleHoldNote battleHoldNote2 = (BattleHoldNote)this.m_SelfInputLst[j];
					if (battleHoldNote2 != null)
					{
						// Backward sweep mirrors the edges: an untouched hold is checked at its
						// end edge, a touched one at its begin edge, with the window on the
						// negative side.
						num = ((!battleHoldNote2._bTouch) ? battleHoldNote2._fjudgeEndPosX : battleHoldNote2._fjudgeBeginPosX);
					}
				}
				else
				{
					num = this.m_SelfInputLst[j]._fjudgePosX;
				}
				if (scanLinePos.x - num < -35f)
				{
					battleModeNote = this.m_SelfInputLst[j];
					break;
				}
				return;
			}
		}
		if (battleModeNote != null)
		{
			this.OnComboBreak(battleModeNote);
		}
	}

	/// <summary>
	/// Judges a touched note, updates the hit totals and combo counters, sends the result and shows
	/// feedback. A Miss routes to OnComboBreak.
	/// </summary>
	public void OnTouch(BattleModeNote TouchNote)
	{
		if (null == this._MusicMain || TouchNote == null)
		{
			return;
		}
		EInputResult eInputResult = this.CalculateJudgeResult(TouchNote);
		if (eInputResult != EInputResult.EInputResult_Miss)
		{
			if (eInputResult != EInputResult.EInputResult_Good)
			{
				if (eInputResult != EInputResult.EInputResult_Great)
				{
					if (eInputResult != EInputResult.EInputResult_Perfect)
					{
						// EInputResult_None (farther than 35 units) is ignored: no state change,
						// no message, so an early touch on a far note costs nothing.
						return;
					}
					TouchNote._eState = BATTLE_MODE_BTN_STATE.CLICKED;
					this._MusicMain.PerfectTotal++;
					this._MusicMain.ComboCount++;
					// Only a Perfect extends PerfectCombo; Good and Great reset it while still
					// extending ComboCount.
					this._MusicMain.PerfectCombo++;
				}
				else
				{
					TouchNote._eState = BATTLE_MODE_BTN_STATE.CLICKED;
					this._MusicMain.GreatTotal++;
					this._MusicMain.ComboCount++;
					this._MusicMain.PerfectCombo = 0;
				}
			}
			else
			{
				TouchNote._eState = BATTLE_MODE_BTN_STATE.CLICKED;
				this._MusicMain.GoodTotal++;
				this._MusicMain.ComboCount++;
				this._MusicMain.PerfectCombo = 0;
			}
			// Score is only computed locally when offline; online totals come back through
			// RecvMsg_DanceSyncInfo.
			if (OfflinePlay.Offline)
			{
				int input_COMBO = this._MusicMain.ComboCount;
				int input_PERFECT = this._MusicMain.PerfectCombo;
				int score = this.CalculateNoteScore(TouchNote, eInputResult, input_COMBO, input_PERFECT);
				this._MusicMain.IncGameValue(score);
			}
			// Section and entry indices are sent as bytes together with the result.
			TouchNote.OnTouch();
			this.SendMsg_DanceSyncInfo(this.m_iSectionIndex, this.m_iCurrInputIndex, TouchNote, (byte)eInputResult);
			this.PlayFeedBack(eInputResult, TouchNote);
			this.UpdateComboShow();
			return;
		}
		this.OnComboBreak(TouchNote);
	}

	private bool CanTouch(BattleModeNote Note)
	{
		return Note != null && Note._eState == BATTLE_MODE_BTN_STATE.NORMAL;
	}

	/// <summary>
	/// Picks the note a new press should target: the first judgeable self note in sweep direction.
	/// It returns that note only if the scan line is not more than 35 units past it, and null
	/// otherwise or outside the local turn.
	/// </summary>
	public BattleModeNote CalculateResponseNote()
	{
		if (this._BattleModeUI == null || this.m_SelfInputLst == null)
		{
			return null;
		}
		if (!this.IsSelfInputSection())
		{
			return null;
		}
		Vector3 scanLinePos = this._BattleModeUI.GetScanLinePos(0);
		float num = 0f;
		if (this.m_bMoveScanLineEnd)
		{
			for (int i = 0; i < this.m_SelfInputLst.Count; i++)
			{
				if (this.m_SelfInputLst[i] == null || null == this.m_SelfInputLst[i]._MainObj)
				{
					continue;
				}
				if (this.CanTouch(this.m_SelfInputLst[i]))
				{
					if (this.m_SelfInputLst[i]._eType == EBtlNoteType.PRESS)
					{
						BattleHoldNote battleHoldNote = (BattleHoldNote)this.m_SelfInputLst[i];
						if (battleHoldNote != null)
						{
							num = battleHoldNote._fjudgeBeginPosX;
						}
					}
					else
					{
						num = this.m_SelfInputLst[i]._fjudgePosX;
					}
					// No lower bound here: a note still far ahead is returned, and
					// CalculateJudgeResult then yields None for it.
					if (scanLinePos.x - num <= 35f)
					{
						return this.m_SelfInputLst[i];
					}
					// Only the first judgeable note is considered; a passed note blocks the search
					// until UpdateNote marks it as a miss.
					return null;
				}
			}
		}
		else
		{
			for (int j = this.m_SelfInputLst.Count - 1; j >= 0; j--)
			{
				if (this.m_SelfInputLst[j] == null || null == this.m_SelfInputLst[j]._MainObj)
				{
					continue;
				}
				if (this.CanTouch(this.m_SelfInputLst[j]))
				{
					if (this.m_SelfInputLst[j]._eType == EBtlNoteType.PRESS)
					{
						BattleHoldNote battleHoldNote2 = (BattleHoldNote)this.m_SelfInputLst[j];
						if (battleHoldNote2 != null)
						{
							num = battleHoldNote2._fjudgeEndPosX;
						}
					}
					else
					{
						num = this.m_SelfInputLst[j]._fjudgePosX;
					}
					if (scanLinePos.x - num >= -35f)
					{
						return this.m_SelfInputLst[j];
					}
					return null;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Grades by the distance between the scan line and the note; None is returned for a missing
	/// note or a distance over 35.
	/// </summary>
	private EInputResult CalculateJudgeResult(BattleModeNote Note)
	{
		EInputResult eInputResult = EInputResult.EInputResult_None;
		if (Note == null || null == Note._MainObj || this._BattleModeUI == null)
		{
			return eInputResult;
		}
		Vector3 scanLinePos = this._BattleModeUI.GetScanLinePos(0);
		float num = 0f;
		switch (Note._eType)
		{
		case EBtlNoteType.CLICK:
		case EBtlNoteType.SLIDE_UP:
		case EBtlNoteType.SLIDE_DOWN:
			// Clicks and slides measure against the object's own local x.
			num = Mathf.Abs(scanLinePos.x - Note._MainObj.transform.localPosition.x);
			break;
		case EBtlNoteType.PRESS:
		{
			BattleHoldNote battleHoldNote = (BattleHoldNote)Note;
			if (battleHoldNote != null)
			{
				// A hold released on a forward sweep is judged at its end edge; on a backward
				// sweep, at its begin edge.
				float num2 = (!this.m_bMoveScanLineEnd) ? battleHoldNote._fjudgeBeginPosX : battleHoldNote._fjudgeEndPosX;
				num = Mathf.Abs(scanLinePos.x - num2);
			}
			break;
		}
		}
		// Windows are 0.5, 0.75 and 1 times 35. Example: distance 20 is over 17.5 but within
		// 26.25, so it scores Great.
		if (num <= 17.5f)
		{
			eInputResult = EInputResult.EInputResult_Perfect;
		}
		else if (num <= 26.25f)
		{
			eInputResult = EInputResult.EInputResult_Great;
		}
		else if (num <= 35f)
		{
			eInputResult = EInputResult.EInputResult_Good;
		}
		return eInputResult;
	}

	/// <summary>
	/// Score = base × (Param1 + grade bonus + combo bonus + perfect bonus) / Param2, using integer
	/// maths; 0 for a miss, a missing config or Param2 = 0.
	/// </summary>
	private int CalculateNoteScore(BattleModeNote Note, EInputResult eInput, int iComboNum, int iPerfectCom)
	{
		int num = 0;
		if (Note == null)
		{
			return num;
		}
		if (eInput <= EInputResult.EInputResult_Miss || eInput >= EInputResult.EInputResult_Max)
		{
			return num;
		}
		if (null == this._DataLoader)
		{
			return num;
		}
		ScoreOption scoreOption = this._DataLoader.GetScoreOption();
		if (scoreOption == null)
		{
			return num;
		}
		int num2 = 0;
		// Only CLICK has a base value; holds and slides get base 0 and so score 0.
		switch (Note._eType)
		{
		case EBtlNoteType.CLICK:
			num2 = scoreOption.NBtlInput0;
			break;
		}
		int num3 = 0;
		switch (eInput)
		{
		case EInputResult.EInputResult_Good:
			num3 = scoreOption.NBtlGood;
			break;
		case EInputResult.EInputResult_Great:
			num3 = scoreOption.NBtlGreat;
			break;
		case EInputResult.EInputResult_Perfect:
			num3 = scoreOption.NBtlPerfect;
			break;
		}
		int num4 = 0;
		// The first combo band containing iComboNum wins; a combo outside all four bands adds 0.
		if (iComboNum >= scoreOption.NBtlComboRank1Min && iComboNum <= scoreOption.NBtlComboRank1Max)
		{
			num4 = scoreOption.NBtlComboRank1;
		}
		else if (iComboNum >= scoreOption.NBtlComboRank2Min && iComboNum <= scoreOption.NBtlComboRank2Max)
		{
			num4 = scoreOption.NBtlComboRank2;
		}
		else if (iComboNum >= scoreOption.NBtlComboRank3Min && iComboNum <= scoreOption.NBtlComboRank3Max)
		{
			num4 = scoreOption.NBtlComboRank3;
		}
		else if (iComboNum >= scoreOption.NBtlComboRank4Min && iComboNum <= scoreOption.NBtlComboRank4Max)
		{
			num4 = scoreOption.NBtlComboRank4;
		}
		int num5 = 0;
		if (scoreOption.NBtlPerfectComboParam3 != 0)
		{
			// Integer division steps the bonus. Example: P1=2, P2=1, P3=4, P4=0 and 7 perfects
			// give 2 × (8/4) = 4.
			num5 = scoreOption.NBtlPerfectComboParam1 * ((iPerfectCom + scoreOption.NBtlPerfectComboParam2) / scoreOption.NBtlPerfectComboParam3) + scoreOption.NBtlPerfectComboParam4;
		}
		if (scoreOption.NBtlParam2 != 0)
		{
			// Example: base 10, Param1 5, grade 3, combo 2, perfect 0, Param2 2 gives 10 × 10 / 2
			// = 50.
			num = num2 * (scoreOption.NBtlParam1 + num3 + num4 + num5) / scoreOption.NBtlParam2;
		}
		return num;
	}

	/// <summary>
	/// Marks the note UNCLICK so it is never judged again, resets both combos, counts a miss and
	/// reports the literal key result 1.
	/// </summary>
	private void OnComboBreak(BattleModeNote Note)
	{
		if (Note == null)
		{
			return;
		}
		Note._eState = BATTLE_MODE_BTN_STATE.UNCLICK;
		if (null != this._MusicMain)
		{
			this._MusicMain.MissTotal++;
			this._MusicMain.PerfectCombo = 0;
			this._MusicMain.ComboCount = 0;
		}
		this.PlayFeedBack(EInputResult.EInputResult_Miss, Note);
		this.UpdateComboShow();
		this.SendMsg_DanceSyncInfo(this.m_iSectionIndex, this.m_iCurrInputIndex, Note, 1);
	}

	/// <summary>
	/// Spawns a result popup under the particle root at the prefab's scale, replays any scale,
	/// colour or position tween on it, and destroys it after 0.5 s.
	/// </summary>
	private void PlayFeedBack(EInputResult eType, BattleModeNote TouchNote)
	{
		if (this._BattleModeUI == null || TouchNote == null)
		{
			return;
		}
		GameObject gameObject = null;
		Vector3 input_END = Vector3.zero;
		switch (eType)
		{
		case EInputResult.EInputResult_Miss:
			if (null != this._BattleModeUI.FeedMiss)
			{
				gameObject = (UnityEngine.Object.Instantiate(this._BattleModeUI.FeedMiss) as GameObject);
				input_END = this._BattleModeUI.FeedMiss.transform.localScale;
			}
			break;
		case EInputResult.EInputResult_Good:
			if (null != this._BattleModeUI.FeedGood)
			{
				gameObject = (UnityEngine.Object.Instantiate(this._BattleModeUI.FeedGood) as GameObject);
				input_END = this._BattleModeUI.FeedGood.transform.localScale;
			}
			break;
		case EInputResult.EInputResult_Great:
			if (null != this._BattleModeUI.FeedGreat)
			{
				gameObject = (UnityEngine.Object.Instantiate(this._BattleModeUI.FeedGreat) as GameObject);
				input_END = this._BattleModeUI.FeedGreat.transform.localScale;
			}
			break;
		case EInputResult.EInputResult_Perfect:
			if (null != this._BattleModeUI.FeedPerfect)
			{
				// PerfectCombo is incremented before this runs, so the third Perfect in a row is
				// the first to show the combo popup with its count.
				if (null != this._MusicMain && this._MusicMain.PerfectCombo >= 3)
				{
					gameObject = (UnityEngine.Object.Instantiate(this._BattleModeUI.FeedPerfectCombo) as GameObject);
					input_END = this._BattleModeUI.FeedPerfectCombo.transform.localScale;
					if (null != gameObject)
					{
						UILabel component = gameObject.transform.FindChild("Label").GetComponent<UILabel>();
						if (null != component)
						{
							component.text = this._MusicMain.PerfectCombo.ToString();
						}
					}
				}
				else
				{
					gameObject = (UnityEngine.Object.Instantiate(this._BattleModeUI.FeedPerfect) as GameObject);
					input_END = this._BattleModeUI.FeedPerfect.transform.localScale;
				}
			}
			break;
		default:
			return;
		}
		Transform particleRoot = this._BattleModeUI.ParticleRoot;
		if (null != gameObject && null != particleRoot)
		{
			gameObject.transform.parent = particleRoot;
			gameObject.transform.localPosition = Vector3.zero;
			gameObject.transform.localScale = input_END;
			TweenScale component2 = gameObject.GetComponent<TweenScale>();
			if (component2)
			{
				component2.Play(true);
			}
			TweenColor component3 = gameObject.GetComponent<TweenColor>();
			if (component3)
			{
				component3.Play(true);
			}
			TweenPosition component4 = gameObject.GetComponent<TweenPosition>();
			if (component4)
			{
				component4.Play(true);
			}
			UnityEngine.Object.Destroy(gameObject, 0.5f);
		}
	}

	/// <summary>
	/// Fills the four player panels from m_Team; slots whose player is not in the scene are left as
	/// they were.
	/// </summary>
	private void InitPlayerInfoList()
	{
		if (this.m_Team == null || null == this._MusicMain || null == this._PlayerControl || this._BattleModeUI == null || null == this._DataLoader)
		{
			return;
		}
		this._BattleModeUI.VisbleAllPlayerInfo(true);
		this._BattleModeUI.VisbleAllPlayerOffline(false);
		for (int i = 0; i < 2; i++)
		{
			for (int j = 0; j < 2; j++)
			{
				DancePlayer playerByCharId = this._PlayerControl.GetPlayerByCharId(this.m_Team[i]._Player[j]._lCharId);
				if (null != playerByCharId)
				{
					eBtlTeamType playerTeamType = this.GetPlayerTeamType(playerByCharId.CharId);
					this._BattleModeUI.SetPlayerInfo(playerTeamType, i, j, this._DataLoader.GetPlayerIconName(playerByCharId.HeadIconId), playerByCharId.CharId);
				}
			}
		}
	}

	public void VisblePlayerOffline(long lCharId, bool bVis)
	{
		if (this._BattleModeUI == null)
		{
			return;
		}
		this._BattleModeUI.VisblePlayerOffline(lCharId, bVis);
	}

	public bool IsInputSection()
	{
		return this.m_sCurSectionData != null && this.m_sCurSectionData.eType == ESectionType.ESectionType_Input;
	}

	public bool IsRestSection()
	{
		return this.m_sCurSectionData != null && this.m_sCurSectionData.eType == ESectionType.ESectionType_Rest;
	}

	public bool IsShowTimeSection()
	{
		return this.m_sCurSectionData != null && this.m_sCurSectionData.eType == ESectionType.ESectionType_ShowTime;
	}

	public bool IsSelfInputSection()
	{
		return this.m_eSelfInputType == this.m_eCurrInputPlayer;
	}

	/// <summary>
	/// Slot 15, the last of the 16 positions, is the end input.
	/// </summary>
	public bool IsEndInput(int iIndex)
	{
		return iIndex == 15;
	}

	/// <summary>
	/// Destroys the children of the currently inputting side's note root and of the particle root
	/// after fDelay.
	/// </summary>
	private void ClearUIAndParticleRoot(float fDelay)
	{
		if (this._BattleModeUI != null)
		{
			int num = (!this.IsSelfInputSection()) ? 1 : 0;
			Transform noteRoot = this._BattleModeUI.GetNoteRoot(num);
			if (null != noteRoot)
			{
				foreach (Transform transform in noteRoot)
				{
					UnityEngine.Object.Destroy(transform.gameObject, fDelay);
				}
			}
			noteRoot = this._BattleModeUI.ParticleRoot;
			if (null != noteRoot)
			{
				foreach (Transform transform2 in noteRoot)
				{
					UnityEngine.Object.Destroy(transform2.gameObject, fDelay);
				}
			}
		}
	}

	/// <summary>
	/// TeamA wins unless its total is strictly lower, so a tie counts as a TeamA win. Winners play
	/// the win animation and the others the fail pair.
	/// </summary>
	public void PlayGameResultAnim()
	{
		if (null == this._PlayerControl || this.m_Team == null || this.m_Team.Length < 2 || this.m_Team[0] == null || this.m_Team[1] == null)
		{
			return;
		}
		byte b = 0;
		if (this.GetTeamScore(eBtlTeamType.TeamA) < this.GetTeamScore(eBtlTeamType.TeamB))
		{
			b = 1;
		}
		BaseCfg baseCfg = this._DataLoader.GetBaseCfg();
		for (int i = 0; i < 2; i++)
		{
			for (int j = 0; j < 2; j++)
			{
				DancePlayer playerByCharId = this._PlayerControl.GetPlayerByCharId(this.m_Team[i]._Player[j]._lCharId);
				if (null != playerByCharId)
				{
					if (baseCfg != null && baseCfg.DanceSolo != null)
					{
						if (this.m_Team[i]._eTeam == ((b == 0) ? eBtlTeamType.TeamA : eBtlTeamType.TeamB))
						{
							playerByCharId.PlayAnimation(baseCfg.DanceSolo.DanceWinId, 34, playerByCharId.GetCrossFadeTime());
						}
						else
						{
							playerByCharId.PlayAnimation(baseCfg.DanceSolo.FailDismayId, baseCfg.DanceSolo.FailSlapId, playerByCharId.GetCrossFadeTime());
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns the first group with Index equal to iInputIndex inside the first part data whose
	/// PartIndex matches; null if none matches.
	/// </summary>
	private ZenmeTec.BattleDanceGroupData GetBattleInputData(int iSectionIndex, int iInputIndex)
	{
		if (this.m_InputData == null)
		{
			return null;
		}
		foreach (ZenmeTec.BattleDancePartData current in this.m_InputData)
		{
			if (current != null && current.Groups != null && current.PartIndex == iSectionIndex)
			{
				foreach (ZenmeTec.BattleDanceGroupData current2 in current.Groups)
				{
					if (current2 != null)
					{
						if (current2.Index == iInputIndex)
						{
							return current2;
						}
					}
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Stores server totals for one player and counts the key result. The record rows update only
	/// for the local team: row 0 for the local player, row 1 for the teammate.
	/// </summary>
	private void SetPlayerScore(long lCharId, int iScore, int iPartMark, short sCurrCombo, byte bKeyRlt)
	{
		BattleDancePlayer teamPlayer = this.GetTeamPlayer(lCharId);
		if (teamPlayer != null)
		{
			teamPlayer._iScore = iScore;
			teamPlayer._iPartScore = iPartMark;
			teamPlayer._sCurrCombo = sCurrCombo;
			// Only results 1–4 are counted; other values update scores alone.
			if (bKeyRlt >= 1 && bKeyRlt <= 4)
			{
				teamPlayer._bInputRlt[bKeyRlt - 1]++;
				if (this.IsControlPlayerTeamMember(lCharId))
				{
					if (this._PlayerControl.ControlPlayer.CharId == lCharId)
					{
						this._BattleModeUI.SetRecord(0, (EInputResult)bKeyRlt, (int)teamPlayer._bInputRlt[bKeyRlt - 1]);
					}
					else
					{
						this._BattleModeUI.SetRecord(1, (EInputResult)bKeyRlt, (int)teamPlayer._bInputRlt[bKeyRlt - 1]);
					}
				}
			}
		}
	}

	private BattleDancePlayer GetTeamPlayer(long lCharId)
	{
		BattleDanceTeam teamDataByCharId = this.GetTeamDataByCharId(lCharId);
		if (teamDataByCharId == null)
		{
			return null;
		}
		BattleDancePlayer[] player = teamDataByCharId._Player;
		for (int i = 0; i < player.Length; i++)
		{
			BattleDancePlayer battleDancePlayer = player[i];
			if (battleDancePlayer._lCharId == lCharId)
			{
				return battleDancePlayer;
			}
		}
		return null;
	}

	/// <summary>
	/// Rejects Nothing and NUM, then returns the team whose _eTeam matches, or null before
	/// UpdateDanceTeamInfo has assigned teams.
	/// </summary>
	public BattleDanceTeam GetTeamDataByType(eBtlTeamType eTeamtype)
	{
		if (eTeamtype <= eBtlTeamType.Nothing || eTeamtype >= eBtlTeamType.NUM)
		{
			return null;
		}
		BattleDanceTeam[] array = this.m_Team;
		for (int i = 0; i < array.Length; i++)
		{
			BattleDanceTeam battleDanceTeam = array[i];
			if (eTeamtype == battleDanceTeam._eTeam)
			{
				return battleDanceTeam;
			}
		}
		return null;
	}

	/// <summary>
	/// Team with more part victories; ties go to m_Team[0], the local team once teams are assigned.
	/// </summary>
	public BattleDanceTeam GetPartWinTeam()
	{
		eBtlTeamType input_TEAM_MARK = eBtlTeamType.Nothing;
		if (this.m_Team[0]._Victory >= this.m_Team[1]._Victory)
		{
			input_TEAM_MARK = this.m_Team[0]._eTeam;
		}
		else
		{
			input_TEAM_MARK = this.m_Team[1]._eTeam;
		}
		return this.GetTeamDataByType(input_TEAM_MARK);
	}

	private eBtlTeamType GetPlayerTeamType(long lCharId)
	{
		BattleDanceTeam[] array = this.m_Team;
		for (int i = 0; i < array.Length; i++)
		{
			BattleDanceTeam battleDanceTeam = array[i];
			if (battleDanceTeam._Player != null)
			{
				for (int j = 0; j < battleDanceTeam._Player.Length; j++)
				{
					if (battleDanceTeam._Player[j]._lCharId == lCharId)
					{
						return battleDanceTeam._eTeam;
					}
				}
			}
		}
		return eBtlTeamType.Nothing;
	}

	private BattleDanceTeam GetTeamDataByCharId(long lCharId)
	{
		// Empty slots hold 0, so id 0 is refused rather than matched to an empty slot.
		if (lCharId == 0L)
		{
			return null;
		}
		BattleDanceTeam[] array = this.m_Team;
		for (int i = 0; i < array.Length; i++)
		{
			BattleDanceTeam battleDanceTeam = array[i];
			BattleDancePlayer[] player = battleDanceTeam._Player;
			for (int j = 0; j < player.Length; j++)
			{
				BattleDancePlayer battleDancePlayer = player[j];
				if (battleDancePlayer._lCharId == lCharId)
				{
					return battleDanceTeam;
				}
			}
		}
		return null;
	}

	public BattleDanceTeam GetTeamDataByRank(byte bRank)
	{
		if (this.m_Team == null)
		{
			return null;
		}
		BattleDanceTeam[] array = this.m_Team;
		for (int i = 0; i < array.Length; i++)
		{
			BattleDanceTeam battleDanceTeam = array[i];
			if (battleDanceTeam._bRank == bRank)
			{
				return battleDanceTeam;
			}
		}
		return null;
	}

	/// <summary>
	/// Sums the _iScore of both players; 0 for an unknown team.
	/// </summary>
	private int GetTeamScore(eBtlTeamType eTeamType)
	{
		if (this.m_Team == null)
		{
			return 0;
		}
		BattleDanceTeam[] array = this.m_Team;
		for (int i = 0; i < array.Length; i++)
		{
			BattleDanceTeam battleDanceTeam = array[i];
			if (battleDanceTeam._eTeam == eTeamType)
			{
				int num = 0;
				BattleDancePlayer[] player = battleDanceTeam._Player;
				for (int j = 0; j < player.Length; j++)
				{
					BattleDancePlayer battleDancePlayer = player[j];
					num += battleDancePlayer._iScore;
				}
				return num;
			}
		}
		return 0;
	}

	/// <summary>
	/// Returns the slot index (0 or 1) within whichever team holds the player, so both teams'
	/// slot-0 members share input type 0.
	/// </summary>
	private BATTLE_MODE_NOTE_INPUT_TYPE GetPlayerInputTypeInTeam(long lCharId)
	{
		if (this.m_Team == null)
		{
			return BATTLE_MODE_NOTE_INPUT_TYPE.Nothing;
		}
		for (int i = 0; i < 2; i++)
		{
			for (int j = 0; j < 2; j++)
			{
				if (lCharId == this.m_Team[i]._Player[j]._lCharId)
				{
					return (BATTLE_MODE_NOTE_INPUT_TYPE)j;
				}
			}
		}
		return BATTLE_MODE_NOTE_INPUT_TYPE.Nothing;
	}

	private int GetNoteInInputLstIndex(BattleModeNote Note)
	{
		if (Note == null || this.m_SelfInputLst == null)
		{
			return -1;
		}
		for (int i = 0; i < this.m_SelfInputLst.Count; i++)
		{
			if (this.m_SelfInputLst[i]._bIndex == Note._bIndex)
			{
				return i;
			}
		}
		return -1;
	}

	private bool IsControlPlayerTeamMember(long lCharId)
	{
		if (null == this._PlayerControl)
		{
			return false;
		}
		BattleDanceTeam teamDataByCharId = this.GetTeamDataByCharId(this._PlayerControl.ControlPlayer.CharId);
		if (teamDataByCharId == null || teamDataByCharId._Player == null)
		{
			return false;
		}
		BattleDancePlayer[] player = teamDataByCharId._Player;
		for (int i = 0; i < player.Length; i++)
		{
			BattleDancePlayer battleDancePlayer = player[i];
			if (lCharId == battleDancePlayer._lCharId)
			{
				return true;
			}
		}
		return false;
	}

	public bool IsSelfTeamWin()
	{
		if (null == this._PlayerControl)
		{
			return false;
		}
		BattleDanceTeam teamDataByCharId = this.GetTeamDataByCharId(this._PlayerControl.ControlPlayer.CharId);
		BattleDanceTeam partWinTeam = this.GetPartWinTeam();
		return teamDataByCharId != null && partWinTeam != null && teamDataByCharId._eTeam == partWinTeam._eTeam;
	}

	/// <summary>
	/// ContinueCount is the hold length for PRESS notes and 1 for every other type; indices are
	/// truncated to bytes.
	/// </summary>
	public void SendMsg_DanceSyncInfo(int iPartIndex, int iInputDataIndex, BattleModeNote Note, byte bKeyResult)
	{
		if (null == this._ClientNetwork || Note == null)
		{
			return;
		}
		ZenmeTec.CSBattleDanceSyncInfoMsg cSBattleDanceSyncInfoMsg = new ZenmeTec.CSBattleDanceSyncInfoMsg();
		cSBattleDanceSyncInfoMsg.PartIndex = (byte)iPartIndex;
		cSBattleDanceSyncInfoMsg.InputDataIndex = (byte)iInputDataIndex;
		cSBattleDanceSyncInfoMsg.InputIndex = Note._bIndex;
		cSBattleDanceSyncInfoMsg.InputType = (byte)Note._eType;
		byte continueCount = 1;
		if (Note._eType == EBtlNoteType.PRESS)
		{
			BattleHoldNote battleHoldNote = (BattleHoldNote)Note;
			if (battleHoldNote != null)
			{
				continueCount = battleHoldNote._bLastCount;
			}
		}
		cSBattleDanceSyncInfoMsg.ContinueCount = continueCount;
		cSBattleDanceSyncInfoMsg.KeyResult = bKeyResult;
		this._ClientNetwork.StartSendMsg(cSBattleDanceSyncInfoMsg);
	}

	public void RecvMsg_DanceInputInfos(ZenmeTec.SCBattleDanceInputInfoMsg MsgData)
	{
		if (MsgData == null)
		{
			return;
		}
		this.m_InputData = MsgData.Data;
	}

	/// <summary>
	/// First fixes which team is local (m_Team[0]), then places each member by Index. If the local
	/// player is absent, both teams stay Nothing and every member is skipped.
	/// </summary>
	public void UpdateDanceTeamInfo(ZenmeTec.SCBattleDanceTeamInfoMsg TeamInfo)
	{
		if (TeamInfo == null || TeamInfo.TeamInfo == null)
		{
			return;
		}
		foreach (ZenmeTec.BattleDanceTeamInfo current in TeamInfo.TeamInfo)
		{
			if (this._PlayerControl.ControlPlayer.CharId == current.CharId)
			{
				this.m_Team[0]._eTeam = (eBtlTeamType)current.TeamId;
				// The opposing team is whichever of TeamA/TeamB the local player is not in.
				this.m_Team[1]._eTeam = ((this.m_Team[0]._eTeam != eBtlTeamType.TeamA) ? eBtlTeamType.TeamA : eBtlTeamType.TeamB);
				break;
			}
		}
		foreach (ZenmeTec.BattleDanceTeamInfo current2 in TeamInfo.TeamInfo)
		{
			BattleDanceTeam teamDataByType = this.GetTeamDataByType((eBtlTeamType)current2.TeamId);
			// Index values of 2 or more are ignored, since each team has only two slots.
			if (teamDataByType != null && current2.Index < 2)
			{
				teamDataByType._Player[current2.Index]._lCharId = current2.CharId;
				teamDataByType._Player[current2.Index]._iScore = 0;
				teamDataByType._eGrade = EScoreRank.EScoreRank_NONE;
				teamDataByType._bRank = 0;
				if (null != this._PlayerControl)
				{
					DancePlayer playerByCharId = this._PlayerControl.GetPlayerByCharId(current2.CharId);
					if (null != playerByCharId)
					{
						teamDataByType._Player[current2.Index]._szName = playerByCharId.PlayerName;
						teamDataByType._Player[current2.Index]._szIcon = playerByCharId.HeadIconId;
						teamDataByType._Player[current2.Index]._bSex = playerByCharId.PlayerSex;
					}
				}
			}
		}
	}

	public void RecvMsg_DanceSyncInfo(ZenmeTec.SCBattleDanceSyncInfoMsg MsgData)
	{
		if (MsgData == null || null == this._PlayerControl)
		{
			return;
		}
		this.SetPlayerScore(MsgData.CharId, MsgData.TotalMark, MsgData.PartMark, MsgData.CurCombo, MsgData.KeyResult);
		this.UpdateTeamScoreValue();
	}

	public void RecvMsg_DancePartResultInfo(ZenmeTec.SCBattleDancePartResultInfoMsg MsgData)
	{
		if (MsgData == null)
		{
			return;
		}
		// WinTeamId 0 is a draw: both teams gain a victory.
		if (MsgData.WinTeamId != 0)
		{
			BattleDanceTeam teamDataByType = this.GetTeamDataByType((eBtlTeamType)MsgData.WinTeamId);
			if (teamDataByType != null)
			{
				teamDataByType._Victory++;
				this._BattleModeUI.SetTeamVictory(teamDataByType._eTeam, (int)teamDataByType._Victory);
				this._BattleModeUI.TweenScaleTeamVictory(teamDataByType._eTeam);
			}
		}
		else
		{
			for (int i = 0; i < this.m_Team.Length; i++)
			{
				this.m_Team[i]._Victory++;
				this._BattleModeUI.SetTeamVictory(this.m_Team[i]._eTeam, (int)this.m_Team[i]._Victory);
				this._BattleModeUI.TweenScaleTeamVictory(this.m_Team[i]._eTeam);
			}
		}
		if (MsgData.Actions != null)
		{
			foreach (KeyValuePair<long, int> current in MsgData.Actions)
			{
				DancePlayer playerByCharId = this._PlayerControl.GetPlayerByCharId(current.Key);
				if (!(null == playerByCharId))
				{
					// Plays the server-chosen animation on each listed player that exists in the
					// scene.
					playerByCharId.PlayAnimFreeState(current.Value);
				}
			}
		}
	}

	/// <summary>
	/// Stores final rank, grade and scores; the local player's final score also becomes the music
	/// manager's game value.
	/// </summary>
	public void RecvMsg_DanceFinishInfo(List<ZenmeTec.BattleTeamResult> BattleLst)
	{
		if (BattleLst == null || this.m_Team == null)
		{
			return;
		}
		foreach (ZenmeTec.BattleTeamResult current in BattleLst)
		{
			BattleDanceTeam teamDataByType = this.GetTeamDataByType((eBtlTeamType)current.TeamId);
			if (teamDataByType != null)
			{
				teamDataByType._bRank = current.Top;
				teamDataByType._eGrade = (EScoreRank)current.Grade;
				foreach (ZenmeTec.BattleTeamMemberInfo current2 in current.Data)
				{
					BattleDancePlayer teamPlayer = this.GetTeamPlayer(current2.CharId);
					if (teamPlayer != null)
					{
						teamPlayer._iScore = current2.Score;
						if (null != this._PlayerControl && null != this._PlayerControl.ControlPlayer && teamPlayer._lCharId == this._PlayerControl.ControlPlayer.CharId && null != this._MusicMain)
						{
							this._MusicMain.SetGameValue(current2.Score);
						}
					}
				}
			}
		}
	}
}
