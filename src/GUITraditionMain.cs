/*
 * Drives the in-game HUD for a key-sequence rhythm mode. OnInitMainUI finds every widget by
 * hierarchy path, stores template objects, marker positions and original layout positions, and
 * fills a pool of 18 hidden note copies. ShowNotes builds a row of notes from that pool and from
 * instantiated effect templates, TouchNote changes one key's visuals when it is hit, and
 * DestoryNotes hands the pooled objects back. The combo, judge-word and effect methods show
 * feedback using thresholds from the base config. Update advances the entry tween, any delayed
 * slide-out of the HUD, and the scanning-line alpha.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Xml.Serialization;
using GUIDefines;


public class GUITraditionMain : GUIBase
{
	/// <summary>
	/// Nine keys at two pooled objects each (note and gray) matches the 6 * 3 = 18 copies that
	/// OnInitMainUI places in the pool.
	/// </summary>
	const int MAX_NOTES_COUNT = 9;
	/// <summary>
	/// Gap in local units between neighbouring notes in a row; ShowNotes drops it to 0 once a
	/// sequence has six or more keys.
	/// </summary>
	const float NOTE_SPACE = 20;
	const float ROTATION_SPEED = 20.0f;	

	/// <summary>
	/// Duration in seconds of the button-group slide-in; UpdateMenuEffect also waits this long
	/// before fading the beat area in.
	/// </summary>
	const float LEFT_RIGHT_TWEENPOS_TIME = 1.0f;
	/// <summary>
	/// Duration in seconds of the HUD slide-out and of the beat-area fade-in; SetComboCount uses
	/// half of it for the combo label pop.
	/// </summary>
	const float COLOR_TIME = 1.0f;

	const float SCANNINGLINE_START_POS_1024 = 0.06f;
	const float SCANNINGLINE_END_POS_1024 = 0.912f;
	const float SCANNINGLINE_DIS = 0.852f;


	#region Gameobject
	GameObject m_objPressButtonGroup = null;
	GameObject m_objLeftDownGroup = null;
	GameObject m_objRightDownGroup = null;
	GameObject m_objLeftGroup = null;
	GameObject m_objRightGroup = null;
	GameObject m_objLeftButton = null;
	GameObject m_objRightButton = null;

	GameObject m_objNoteArea = null;
	GameObject m_objThumb = null;
	GameObject m_objBlackHole = null;
	GameObject m_objJudgeCircle = null;
	GameObject m_objNoteParent = null;
	

	GameObject m_objComboShowGroup = null;
	GameObject m_objComboShow = null;
	UILabel m_objComboShowLabel = null;
	/// <summary>
	/// Four combo-show sprites found as ComboSprite0..ComboSprite3; PlayComboShow only hides and
	/// shows the first three.
	/// </summary>
	GameObject[] m_objComboShowSprite = new GameObject[4];

	GameObject m_objTopMoveGroup = null;
	GameObject m_objButtomMoveGroup = null;

	GameObject m_objEffectParent = null;

	/// <summary>
	/// Each template array below is indexed by the integer value of TraditionMode.EKeyValue, the
	/// same index CreateNote uses. OnInitMainUI fills slots 0 to 4 (left, right, left-right,
	/// left-down, right-down) and leaves slot 5 empty.
	/// </summary>
	GameObject[] m_objLastNotes = new GameObject[6];
	GameObject[] m_objLastGrayNotes = new GameObject[6];
	GameObject[] m_objCombo100Notes = new GameObject[6];
	GameObject[] m_objNotes = new GameObject[6];
	GameObject[] m_objGrayNotes = new GameObject[6];
	GameObject[] m_objEruptNotes = new GameObject[6];

	/// <summary>
	/// Lover-mode heart and burst templates. Only slots 0 to 2 are filled, so CreateNote returns
	/// null for these types on the two down keys.
	/// </summary>
	GameObject[] m_objLoversHeartNotes = new GameObject[6];
	GameObject[] m_objLoversHeartGrayNotes = new GameObject[6];
	GameObject[] m_objLoversBurstNotes = new GameObject[6];
	GameObject[] m_objLoversBurstGrayNotes = new GameObject[6];


	int m_iLeftUpLaser;
	int m_iLeftDownLaser;
	int m_iRightUpLaser;
	int m_iRightDownLaser;

	/// <summary>
	/// Sprite components of the template objects above, same indexing. CreateNote reads only their
	/// spriteName and copies it onto a pooled object.
	/// </summary>
	UISprite[] m_LastNoteSprite = new UISprite[6];
	UISprite[] m_LastGrayNoteSprite = new UISprite[6];
	UISprite[] m_Combo100Sprite = new UISprite[6];
	UISprite[] m_NormalNoteSprite = new UISprite[6];
	UISprite[] m_NormalGrayNoteSprite = new UISprite[6];
	UISprite[] m_EruptNoteSprite = new UISprite[6];

	UISprite[] m_LoversHeartSprite = new UISprite[6];
	UISprite[] m_LoversHeartGraySprite = new UISprite[6];
	UISprite[] m_LoversBurstSprite = new UISprite[6];
	UISprite[] m_LoversBurstGraySprite = new UISprite[6];

	/// <summary>
	/// Indexed by the integer value of EInputResult. Slots 1 to 5 hold Miss, Good, Great, Perfect
	/// and MPerfect; slot 0 is never assigned.
	/// </summary>
	GameObject[] m_objJudgeWord = new GameObject[6];
	/// <summary>
	/// Combo-level badges Combo1..Combo4 stored at indexes 0..3; SetComboLev shows the one whose
	/// index equals the EComboLev value.
	/// </summary>
	GameObject[] m_objCombo = new GameObject[4];


	GameObject m_objComboCountGroup = null;
	GameObject m_objMusicName = null;
	GameObject m_objScoreLabel = null;
	#endregion

	//MainUI move
	Vector3 m_OldTopPos;
	Vector3 m_OldButtomPos;

	UISlider m_EnergyBarSlider;
	UIFilledSprite m_EnergyBarForeSprite;

	/// <summary>
	/// Colour tween on the energy bar foreground; PlayEnergyBarTC restarts it from its start
	/// colour.
	/// </summary>
	TweenColor m_EnergyBarForeTColor;

	/// <summary>
	/// Left info panel that holds the energy bar; it slides left by 600 units with the rest of the
	/// HUD.
	/// </summary>
	GameObject m_LeftInfoUI;
	Vector3 m_OldLeftInfoPos;

	/// <summary>
	/// Notes currently on screen. After ShowNotes the three lists line up by key position, with the
	/// beat note last, so TouchNote can use one index in all three. This holds only while every
	/// CreateNote call returns an object.
	/// </summary>
	List<GameObject> m_lstNote = new List<GameObject>();
	/// <summary>
	/// Burst clones instantiated per key. They are not pooled, so DestoryNotes destroys them rather
	/// than returning them.
	/// </summary>
	List<GameObject> m_lstEffectNote = new List<GameObject>();
	/// <summary>
	/// Gray versions of the notes, created inactive and shown by TouchNote when the key is hit.
	/// </summary>
	List<GameObject> m_lstGrayObjNote = new List<GameObject>();

	Vector3 m_oldScale;
	Vector3 m_oldBeatScale;

	GameObject m_objJudgeWordPerfectCombo = null;
	GameObject m_objJudgeWordMasterPerCombo = null;

	/// <summary>
	/// Current gap between row notes; SetNoteParent reads it, so ShowNotes must set it before
	/// positioning any note.
	/// </summary>
	float m_fNoteSpace = NOTE_SPACE;

	/// <summary>
	/// Wires the HUD up after the UI prefab is loaded. It caches widgets by path, records marker
	/// positions, builds the note pool, then calls InitData, MenuStartEffect, InitTutorial and
	/// ProcessObserver in that order. Does nothing if m_UIObject is null.
	/// </summary>
	public override void OnInitMainUI( AssetBundle AssetData )
	{
		if( null == m_UIObject )
			return;

		PlayWait.Instance.Destroy();
        PublicUIMgr.Instance.ShowChatWidget = false;
		// The play screen needs several fingers at once; OnDestroyUI turns multi-touch off again.
		GlobalScriptInstanceMgr.Instance._UICameraScript.allowMultiTouch = true;
        if( !TutorialLogicMain.GetInstance().IsDoingTutorial() )
		    MusicPlayerMgr.Instance.Destory();


		#region initobject
		m_objPressButtonGroup = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/PressButton");
		m_objLeftDownGroup = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/PressButton/LeftDownButton");
		m_objRightDownGroup = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/PressButton/RightDownButton");
		m_objLeftGroup = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/PressButton/LeftButton");
		m_objRightGroup = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/PressButton/RightButton");
		m_objLeftButton = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/PressButton/LeftButton/Image Button");
		m_objRightButton = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/PressButton/RightButton/Image Button");


		m_objThumb = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/BeatArea/ProgressBar/Thumb");
		m_objNoteArea = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/BeatArea");
		m_objBlackHole = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/BeatArea/PressBackBlack");
		m_objJudgeCircle = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/BeatArea/PressBackCircle");
		m_objNoteParent = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/BeatArea/NotesParent");
		m_objMainUI = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI");

		m_objJudgeWord[2] = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ScoreArea/Good");
		m_objJudgeWord[3] = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ScoreArea/Great");
		m_objJudgeWord[1] = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ScoreArea/Miss");
		m_objJudgeWord[4] = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ScoreArea/Perfect");
		m_objJudgeWord[5] = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ScoreArea/MPerfect");
		m_objJudgeWordPerfectCombo = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ScoreArea/PerfectCombo");
		m_objJudgeWordMasterPerCombo = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ScoreArea/MPerfectCombo");

		// Player heads are set up with the atlas of the Good judge-word sprite, so this depends on
		// that sprite being found.
		if( null != m_objJudgeWord[2] && null != m_PlayerControl )
		{
			UISprite WordGood = m_objJudgeWord[2].GetComponent<UISprite>();
			if( null != WordGood )
			{
				m_PlayerControl.InitAllPlayerHeadAtlas( WordGood.atlas );
			}
		} 


		m_objComboShowGroup = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ComboShow/Combo");
		m_objComboShow = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ComboShow/Combo/ComboLabel");

		if( null != m_objComboShow )
			m_objComboShowLabel = m_objComboShow.GetComponent<UILabel>();

		for( int i = 0; i < 4; i++ )
		{
			m_objComboShowSprite[i] = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ComboShow/Combo/ComboSprite" + i.ToString());
		}

		m_objTopMoveGroup = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/TopGroup");
		if( null != m_objTopMoveGroup )
			m_OldTopPos = m_objTopMoveGroup.transform.localPosition;

		m_objButtomMoveGroup = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup");
		if( null != m_objButtomMoveGroup )
			m_OldButtomPos = m_objButtomMoveGroup.transform.localPosition;

		m_objEffectParent = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/EffectParent");
		m_objComboCountGroup = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/Font");
		for( int i = 0; i < 4; i++ )
		{
			m_objCombo[i] = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/Font/Combo" + ( i + 1 ).ToString() );
		}

		
		string uiRootPath = UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/Sprite/";
		m_objNotes[0] = GameObject.Find( uiRootPath + "LeftSprite" );
		m_objGrayNotes[0] = GameObject.Find( uiRootPath + "LeftGraySprite" );
		m_objCombo100Notes[0] = GameObject.Find( uiRootPath + "Combo100Left" );
		m_objLastNotes[0] = GameObject.Find( uiRootPath + "PressLeft" );
		m_objLastGrayNotes[0] = GameObject.Find( uiRootPath + "PressLeftEffect");
		m_objEruptNotes[0] = GameObject.Find( uiRootPath + "EruptLeft");

		m_objLoversHeartNotes[0] = GameObject.Find( uiRootPath + "PressLeftHeart");
		m_objLoversHeartGrayNotes[0] = GameObject.Find( uiRootPath + "PressLeftGrayHeart");
		m_objLoversBurstNotes[0] = GameObject.Find( uiRootPath + "PressLeftBurst");
		m_objLoversBurstGrayNotes[0] = GameObject.Find( uiRootPath + "PressLeftGrayBurst");

		// The left note template sets the width used by ShowNotes and SetNoteParent to space
		// notes. The code treats local scale as widget size, as CreateNote also does. If the
		// template is missing the width stays 0 and all row notes overlap.
		if( m_objNotes[0] != null )
		{
			m_fNormalNoteWidth = m_objNotes[0].transform.localScale.x;
			m_oldScale = m_objNotes[0].transform.localScale;
		}
        if (null != m_objLastNotes[0])
        {
            m_oldBeatScale = m_objLastNotes[0].transform.localScale;
        }

		m_objNotes[1] = GameObject.Find( uiRootPath + "RightSprite" );
		m_objGrayNotes[1] = GameObject.Find( uiRootPath + "RightGraySprite" );
		m_objCombo100Notes[1] = GameObject.Find( uiRootPath + "Combo100Right" );
		m_objLastNotes[1] = GameObject.Find( uiRootPath + "PressRight" );
		m_objLastGrayNotes[1] = GameObject.Find( uiRootPath + "PressRightEffect");
		m_objEruptNotes[1] = GameObject.Find( uiRootPath + "EruptRight");

		m_objLoversHeartNotes[1] = GameObject.Find( uiRootPath + "PressRightHeart");
		m_objLoversHeartGrayNotes[1] = GameObject.Find( uiRootPath + "PressRightGrayHeart");
		m_objLoversBurstNotes[1] = GameObject.Find( uiRootPath + "PressRightBurst");
		m_objLoversBurstGrayNotes[1] = GameObject.Find( uiRootPath + "PressRightGrayBurst");

		m_objNotes[2] = GameObject.Find( uiRootPath + "LeftRightSprite" );
		m_objGrayNotes[2] = GameObject.Find( uiRootPath + "LeftRightGraySprite" );
		m_objCombo100Notes[2] = GameObject.Find( uiRootPath + "Combo100LeftRight" );
		m_objLastNotes[2] = GameObject.Find( uiRootPath + "PressLeftRight" );
		m_objLastGrayNotes[2] = GameObject.Find( uiRootPath + "PressLeftRightEffect");
		m_objEruptNotes[2] = GameObject.Find( uiRootPath + "EruptLeftRight");

		m_objLoversHeartNotes[2] = GameObject.Find( uiRootPath + "PressLeftRightHeart");
		m_objLoversHeartGrayNotes[2] = GameObject.Find( uiRootPath + "PressLeftRightGrayHeart");
		m_objLoversBurstNotes[2] = GameObject.Find( uiRootPath + "PressLeftRightBurst");
		m_objLoversBurstGrayNotes[2] = GameObject.Find( uiRootPath + "PressLeftRightGrayBurst");

		m_objNotes[3] = GameObject.Find( uiRootPath + "LeftDownSprite" );
		m_objGrayNotes[3] = GameObject.Find( uiRootPath + "LeftDownGraySprite" );
		m_objCombo100Notes[3] = GameObject.Find( uiRootPath + "Combo100LeftDown" );
		m_objLastNotes[3] = GameObject.Find( uiRootPath + "PressLeftDown" );
		m_objLastGrayNotes[3] = GameObject.Find( uiRootPath + "PressLeftDownEffect");
		m_objEruptNotes[3] = GameObject.Find( uiRootPath + "EruptLeftDown");

		m_objNotes[4] = GameObject.Find( uiRootPath + "RightDownSprite" );
		m_objGrayNotes[4] = GameObject.Find( uiRootPath + "RightDownGraySprite" );
		m_objCombo100Notes[4] = GameObject.Find( uiRootPath + "Combo100RightDown" );
		m_objLastNotes[4] = GameObject.Find( uiRootPath + "PressRightDown" );
		m_objLastGrayNotes[4] = GameObject.Find( uiRootPath + "PressRightDownEffect");
		m_objEruptNotes[4] = GameObject.Find( uiRootPath + "EruptRightDown");

		// Caches the UISprite of every template found. Missing templates leave null entries, which
		// CreateNote turns into a null return.
		for( int i = 0; i < 6; i++ )
		{
			if( null != m_objNotes[i] )
				m_NormalNoteSprite[i] = m_objNotes[i].GetComponent<UISprite>();
			if( null != m_objGrayNotes[i] )
				m_NormalGrayNoteSprite[i] = m_objGrayNotes[i].GetComponent<UISprite>();
			if( null != m_objCombo100Notes[i] )
				m_Combo100Sprite[i] = m_objCombo100Notes[i].GetComponent<UISprite>();
			if( null != m_objLastNotes[i] )
				m_LastNoteSprite[i] = m_objLastNotes[i].GetComponent<UISprite>();
			if( null != m_objLastGrayNotes[i] )
				m_LastGrayNoteSprite[i] = m_objLastGrayNotes[i].GetComponent<UISprite>();
			if( null != m_objEruptNotes[i] )
				m_EruptNoteSprite[i] = m_objEruptNotes[i].GetComponent<UISprite>();
			if( null != m_objLoversHeartNotes[i] )
				m_LoversHeartSprite[i] = m_objLoversHeartNotes[i].GetComponent<UISprite>();
			if( null != m_objLoversHeartGrayNotes[i] )
				m_LoversHeartGraySprite[i] = m_objLoversHeartGrayNotes[i].GetComponent<UISprite>();
			if( null != m_objLoversBurstNotes[i] )
				m_LoversBurstSprite[i] = m_objLoversBurstNotes[i].GetComponent<UISprite>();
			if( null != m_objLoversBurstGrayNotes[i] )
				m_LoversBurstGraySprite[i] = m_objLoversBurstGrayNotes[i].GetComponent<UISprite>();
		}

		GameObject scanLine = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/BeatArea/ProgressBar");
		if( scanLine != null )
			m_ScanningLineSlider = scanLine.GetComponent<UISlider>();

		scanLine = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/BeatArea/ProgressBar/Foreground");
		if( null != scanLine )
			m_ScanningLineFore = scanLine.GetComponent<UIFilledSprite>();

		scanLine = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/BeatArea/ProgressBar/Thumb/Sprite");
		if( null != scanLine )
		{
			m_ScanningLineThumb = scanLine.GetComponent<UISprite>();
			// The thumb sprite's TweenScale and original scale are kept alongside its colour,
			// which UpdateScaningline toggles.
			m_m_ScanningLineTweenScale = scanLine.GetComponent<TweenScale>();
			m_vScanningScale = scanLine.transform.localScale;
        }

        // The following lookups read the positions of empty marker objects so effects and words
        // can later be placed there. A missing marker leaves its field at Vector3.zero.
        scanLine = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/EffectParent/PerfectEffect" );
		if( scanLine != null )
        {
            JUDGE_EFFECT_POS = scanLine.transform.localPosition;
        }

        scanLine = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/EffectParent/JudgeWordPos");
        if (scanLine != null)
        {
            JUDGEWORD_POS = scanLine.transform.localPosition;
        }

        scanLine = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/EffectParent/JudgeWordComboPos");
        if (scanLine != null)
        {
            JUDGEWORD_PERFECT_COMBO_POS = scanLine.transform.localPosition;
        }

		scanLine = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/EffectParent/LaserLeftDown");
		if( scanLine != null )
			LEFT_LASER_POS_DOWN = scanLine.transform.localPosition;
		scanLine = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/EffectParent/LaserLeftUp");
		if( scanLine != null )
			LEFT_LASER_POS_UP = scanLine.transform.localPosition;
		scanLine = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/EffectParent/LaserRightDown");
		if( scanLine != null )
			RIGHT_LASER_POS_DOWN = scanLine.transform.localPosition;
		scanLine = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/EffectParent/LaserRightUp");
		if( scanLine != null )
			RIGHT_LASER_POS_UP = scanLine.transform.localPosition;

        scanLine = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/EffectParent/BeatNote");
        if( null != scanLine )
        {
            BEAT_NOTE_EFFECT_POS = scanLine.transform.localPosition;
        }

        // The beat note marker gives both the local position where ShowNotes places the last note
        // and a world position exposed through BeatNoteWorldPos.
        scanLine = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/BeatArea/NotesParent/BeatNote");
        if (null != scanLine)
        {
            BEAT_NOT_POS = scanLine.transform.localPosition;
            BEAT_NOTE_WORLDPOS = scanLine.transform.position;
        }

        scanLine = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/LoverModeAddGasRoot");
        if (null != scanLine)
        {
            ADD_GAS_ROOT_POS = scanLine.transform.localPosition;
        }


        scanLine = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/Font/ComboLabel");
        if( null != scanLine )
        {
            m_ComboLabel = scanLine.GetComponent<UILabel>();
            // Every UIFont component on the combo label object is collected. SetComboCount takes
            // atlases from indexes 0 to 2 and skips its font change unless at least three are
            // present.
            m_ComboLabelFont = scanLine.GetComponents<UIFont>();
        }

		m_objScoreLabel = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/TopGroup/ScoreLabel" );

        scanLine = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/PressButton/LeftButton/Channel" );
        if( null != scanLine )
        {
            m_LeftChannelSlider = scanLine.GetComponent<UISlider>();
        }

        scanLine = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/PressButton/RightButton/Channel" );
        if( null != scanLine )
        {
            m_RightChannelSlider = scanLine.GetComponent<UISlider>();
        }

        // Same Foreground object as m_ScanningLineFore; ChangeBKEnd swaps its sprite while
        // UpdateScaningline drives its alpha.
        scanLine = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ButtomGroup/BeatArea/ProgressBar/Foreground" );
        if( null != scanLine )
        {
            m_BkSprite = scanLine.GetComponent<UIFilledSprite>();
        }

        m_objMusicName = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/TopGroup/MusicName");
        if (null != m_objMusicName)
        {
            m_SongNameLabel = m_objMusicName.GetComponent<UILabel>();
        }

        m_LeftInfoUI = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/LeftInfo");
        if (null != m_LeftInfoUI)
        {
            m_OldLeftInfoPos = m_LeftInfoUI.transform.localPosition;
        }

        scanLine = GameObject.Find(UIDefines.UIHierarchyPath + m_UIObject.name + "/LeftInfo/EnergyBar" );
        if( null != scanLine )
        {
            m_EnergyBarSlider = scanLine.GetComponent<UISlider>();
            if( null != m_EnergyBarSlider )
            {
                m_EnergyBarSlider.sliderValue = 0;
            }

            GameObject ForeGround = GetChildObject(scanLine.transform, "Foreground" );
            if( null != ForeGround )
            {
                m_EnergyBarForeSprite = ForeGround.GetComponent<UIFilledSprite>();
                m_EnergyBarForeTColor = ForeGround.GetComponent<TweenColor>();
                // Restarts the bar's colour tween in the false direction and resets the bar colour
                // to the tween's start colour.
                PlayEnergyBarTC(false);
            }   
        }

        scanLine = GameObject.Find( m_strUIRoot + "/TopGroup/SongTime" );
        if( null != scanLine )
        {
            m_MusicTimeLabel = scanLine.GetComponent<UILabel>();
        }

		scanLine = GameObject.Find( m_strUIRoot + "/TopGroup/BeatTime" );
		if( null != scanLine )
        {
            m_MusicBeatLabel = scanLine.GetComponent<UILabel>();
        }


		// The score area holds the judge-word templates. Hiding it keeps them off screen, while
		// ShowJudgeWord's clones are reparented under the active effect parent.
		scanLine = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/ScoreArea" );
		if( null != scanLine )
        {
            scanLine.SetActive(false);
        }

		// The sprite parent holds all note templates and the pool. Deactivating it hides both, so
		// pooled objects parked here stay invisible.
		m_objSpriteParent = GameObject.Find( UIDefines.UIHierarchyPath + m_UIObject.name + "/MainInfo/MainUI/Sprite" );
        if (null != m_objSpriteParent)
        {
            m_objSpriteParent.SetActive(false);
        }

        // Fills the pool with 18 clones of the left note template. CreateNote later changes each
        // clone's sprite name and size to the requested type. If that template is missing the pool
        // stays empty and every pooled note request returns null.
        m_lstCopyNotes.Clear();
        for (int i = 0; i < 6 * 3; i++)
        {
            if (null == m_objNotes[0])
                continue;
            GameObject objCopy = GameObject.Instantiate(m_objNotes[0]) as GameObject;
            if (null != objCopy)
            {
                objCopy.SetActive(false);
                if (null != m_objSpriteParent)
                    objCopy.transform.parent = m_objSpriteParent.transform;
                m_lstCopyNotes.AddLast(objCopy);
            }
        }

        // Outside the tutorial the HUD first slides out; InitTutorial later calls MoveMainUI(true,
        // 0), which snaps it back to the recorded positions.
        if( !TutorialLogicMain.GetInstance().IsDoingTutorial() )
		    MoveMainUI( false, 0.0f );

		InitData();

		if( null != m_MusicDemoMain && !TutorialLogicMain.GetInstance().IsDoingTutorial() )
		  m_MusicDemoMain.InitPlayingMainUI();

		MenuStartEffect();
		InitTutorial();
        ProcessObserver();
		#endregion
	}

    /// <summary>
    /// Hides the whole main UI when the controlled player is an observer, unless a tutorial is
    /// running. Returns early when there is no controlled player.
    /// </summary>
    void ProcessObserver()
    {
        if (null == m_PlayerControl.ControlPlayer)
            return;

        if( !m_PlayerControl.IsObserver(m_PlayerControl.ControlPlayer.CharId) || TutorialLogicMain.GetInstance().IsDoingTutorial())
            return;

        if (null != m_objMainUI)
        {
            m_objMainUI.SetActive(false);
        }
    }

    /// <summary>
    /// In a tutorial, hides player names, song name and score, and moves the UI root to z = -15000.
    /// In every case it ends by showing the HUD at its recorded positions.
    /// </summary>
    public void InitTutorial()
    {
        if (TutorialLogicMain.GetInstance().IsDoingTutorial())
        {
            if (null != m_PlayerControl)
                m_PlayerControl.ShowAllPlayerName(false);

            if (null != m_objMusicName)
                m_objMusicName.SetActive(false);
            if (null != m_objScoreLabel)
                m_objScoreLabel.SetActive(false);

            m_UIObject.transform.localPosition = new Vector3(0, 0, -15000);
        }

        MoveMainUI(true, 0.0f);
    }

	/// <summary>
	/// Records each button group's scene position and then moves it away so it can slide back in.
	/// The down groups move sideways to x = -690 or 690 and the left and right groups drop to y =
	/// -500; only the left and right groups are tweened back, by TweenLeftRightPos.
	/// </summary>
	void InitData()
	{
		if( null != m_objLeftDownGroup )
		{
			m_LeftDownGroupPos = m_objLeftDownGroup.transform.localPosition;
			m_objLeftDownGroup.transform.localPosition = new Vector3( -690, m_LeftDownGroupPos.y, m_LeftDownGroupPos.z );
		}

		if( null != m_objRightDownGroup )
		{
			m_RightDownGroupPos = m_objRightDownGroup.transform.localPosition;
			m_objRightDownGroup.transform.localPosition = new Vector3( 690, m_RightDownGroupPos.y, m_RightDownGroupPos.z );
		}

		if( m_objLeftGroup != null )
		{
			m_LeftGroupPos = m_objLeftGroup.transform.localPosition;
			m_objLeftGroup.transform.localPosition = new Vector3( m_LeftGroupPos.x, -500, m_LeftGroupPos.z );
		}

		if( m_objRightGroup != null )
		{
			m_RightGroupPos = m_objRightGroup.transform.localPosition;
			m_objRightGroup.transform.localPosition = new Vector3( m_RightGroupPos.x, -500, m_RightGroupPos.z );
		}
		
		if( m_objThumb != null )
			m_objThumb.SetActive( false );

		// In two-key mode the down button groups are hidden; four-key mode leaves them as they
		// are.
		SetTraditionModeKey( TraditionMode.Instance.KeyMode );
		SetComboLev( TraditionMode.EComboLev.EComboLev_1 );

		if( m_objComboShowGroup != null )
			m_objComboShowGroup.SetActive( false );

        // Starting cap for the channel counter; SetComboCount replaces it with the threshold plus
        // one at each combo threshold.
        m_nMaxWarterChannelValue = 50;
		InitScanningLineColor();

		if( null != m_objComboCountGroup )
			m_objComboCountGroup.SetActive( false );
	}

	private float m_fMoveDelay = 0.0f;
	/// <summary>
	/// Undoes the global changes made at init: multi-touch off, chat and system info back on, head
	/// atlases cleared. Also drops the pool references and any pending delayed slide-out.
	/// </summary>
	public override void OnDestroyUI()
	{
		m_fMoveDelay = 0.0f;
		GlobalScriptInstanceMgr.Instance._UICameraScript.allowMultiTouch = false;
		m_lstCopyNotes.Clear();
        PublicUIMgr.Instance.ShowChatWidget = true;
		PublicUIMgr.Instance.ShowSysInfo = true;
        if (null != m_PlayerControl)
        {
            m_PlayerControl.ClearAllPlayerHeadAtlas();
        }
	}

	public override void OnFocus( System.Object obj ) 
	{
	}
	
	#region ComboCount

    /// <summary>
    /// 设置Combo
    /// </summary>
    /// <param name="Type">连击效果</param>
    /// <param name="nCount">连击次数</param>
    /// <param name="eLev">连击档次</param>
    public void SetComboCount(TraditionMode.EKeyValue Type, int nCount, TraditionMode.EComboLev eLev)
    {
        if (null == m_ComboLabel)
            return;

        // Scaling to 1.5 times first and tweening down to the target produces the pop on each hit
        // after the first.
        if (nCount > 1)
        {
            Vector3 vScale = new Vector3(60, 60, 1);
            m_ComboLabel.gameObject.transform.localScale = vScale * 1.5f;
            TweenScale.Begin(m_ComboLabel.gameObject, COLOR_TIME*0.5f, vScale);

            if( !m_objComboCountGroup.activeSelf )
                m_objComboCountGroup.SetActive(true);
        }   
        else
        {
            m_nWarterChannelValue = 0;
            m_objComboCountGroup.SetActive(false);
        }

		// Without a config or effect parameters the method stops here, so the label text and eLev
		// are not updated either.
		BaseCfg cfg = GUIBase.m_MusicDemoMain.ClientLoader.GetBaseCfg();
        EffectParam effParam = null;
        if (cfg != null)
            effParam = cfg.EffectParam;

        if (null == effParam)
            return;

        if (null == m_ComboLabelFont || m_ComboLabelFont.Length < 3)
            return;

        if (nCount < effParam.ComboValve1)
        {
            SetComboLev(TraditionMode.EComboLev.EComboLev_1);
            // Sets the atlas on the UIFont object the label refers to, instead of assigning a
            // different font to the label. Indexes 0, 1 and 2 of m_ComboLabelFont match combo
            // levels 1, 2 and 3.
            m_ComboLabel.font.atlas = m_ComboLabelFont[0].atlas;
        }
        if (nCount == effParam.ComboValve1)
        {
			GUIBase.m_MusicDemoMain.PlayBeatSound(12);
			GUIBase.m_MusicDemoMain.PlayComboEff(ECOMBO_STEP.Combo1);
            CommonHeader.Vibrate();
			// Sets the channel cap to the threshold plus one and zeroes the counter, so the
			// channel restarts at each level-up.
			m_nMaxWarterChannelValue = effParam.ComboValve1 + 1;
            m_nWarterChannelValue = 0;
            SetComboLev(TraditionMode.EComboLev.EComboLev_2);
            m_ComboLabel.font.atlas = m_ComboLabelFont[1].atlas;
        }
        else if (nCount == effParam.ComboValve2)
        {
			GUIBase.m_MusicDemoMain.PlayBeatSound(13);
			GUIBase.m_MusicDemoMain.PlayComboEff(ECOMBO_STEP.Combo2);
            CommonHeader.Vibrate();
            m_nMaxWarterChannelValue = effParam.ComboValve2 + 1;
            m_nWarterChannelValue = 0;
            SetComboLev(TraditionMode.EComboLev.EComboLev_3);
            m_ComboLabel.font.atlas = m_ComboLabelFont[2].atlas;
        }
        SetWarterChannel(Type);
        m_ComboLabel.text = nCount.ToString();
        m_eLastComboLev = eLev;
    }

    /// <summary>
    /// Empty; SetComboCount calls it with the key type on every update.
    /// </summary>
    void SetWarterChannel(TraditionMode.EKeyValue Type)
    {
    }

    /// <summary>
    /// 设置Combo档次
    /// </summary>
    void SetComboLev(TraditionMode.EComboLev eLev)
    {
        for (int i = 0; i < 4; i++)
        {
            if (m_objCombo[i] == null)
                continue;

            m_objCombo[i].SetActive(false);
        }

        if (m_objCombo[(int)eLev] != null)
        {
            m_objCombo[(int)eLev].SetActive(true);
        }
    }

    /// <summary>
    /// Combo等级切换动画
    /// </summary>
    /// <param name="nCount">当前Combo数</param>
    public void PlayComboShow(int nCount)
    {
		BaseCfg cfg = GUIBase.m_MusicDemoMain.ClientLoader.GetBaseCfg();
        EffectParam effParam = null;
        if (cfg != null)
            effParam = cfg.EffectParam;

        if (null == effParam)
            return;

        if (nCount != effParam.ComboValve1 && nCount != effParam.ComboValve2)
            return;

        if (null == m_objComboShowGroup)
            return;
        m_objComboShowGroup.SetActive(true);
		
        // The banner grows large and then shrinks away; because it ends at scale zero, each call
        // must set the starting scale again.
        m_objComboShowGroup.transform.localScale = new Vector3( 3, 3, 3 );
        TweenScale.Begin( m_objComboShowGroup, LEFT_RIGHT_TWEENPOS_TIME, Vector3.zero );

        if (null == m_objComboShowSprite)
            return;

        for (int i = 0; i < 3; i++)
        {
            if (null == m_objComboShowSprite[i])
                continue;
            m_objComboShowSprite[i].SetActive(false);
        }

        if (null == m_objComboShowLabel || null == m_objComboShow)
            return;

		// The atlas comes from the UIFont components on the banner label object, at index 1 for
		// the first threshold and 2 for the second.
		UIFont[] fonts = m_objComboShow.GetComponents<UIFont>();

	    if (nCount == effParam.ComboValve1)
	    {
		    m_objComboShowSprite[1].SetActive(true);
		    m_objComboShowLabel.font.atlas = fonts[1].atlas;
		    m_objComboShowLabel.text = effParam.ComboValve1.ToString();
		    // Only the first threshold resets the label colour; at the second threshold the label
		    // keeps its current colour.
		    m_objComboShowLabel.color = Color.white;
	    }
	    else if (nCount == effParam.ComboValve2)
	    {
		    m_objComboShowSprite[2].SetActive(true);
		    m_objComboShowLabel.font.atlas = fonts[2].atlas;
		    m_objComboShowLabel.text = effParam.ComboValve2.ToString();
	    }

    }
	#endregion

	#region ScanningLint

	/// <summary>
	/// Runs every frame, in order: the entry tween follow-up, any pending delayed slide-out, then
	/// scanning-line visibility.
	/// </summary>
	public void Update()
	{
		UpdateMenuEffect();
		ProcessMoveMainUI();
		UpdateScaningline();
	}

	/// <summary>
	/// Empty; the song time label found at init is not written here.
	/// </summary>
	public void SetMusicPlayTime( string strTime )
	{
	}

	public void SetBeatTime( string strTime )
	{
		if ( null == m_MusicBeatLabel )
			return;
		m_MusicBeatLabel.text = strTime;
	}

	/// <summary>
	/// Clamps values above 1 down to 1; values below 0 are passed through unchanged.
	/// </summary>
	public void ScanningLineValue( float fPer )
	{
		if( m_ScanningLineSlider == null )
			return;
		m_ScanningLineSlider.sliderValue = fPer > 1.0f ? 1 : fPer;
	}

    /// <summary>
    /// Hides the thumb and foreground while progress is below 0.133 by setting alpha to 0, and sets
    /// alpha to 1 from there on. For example, 0.1 hides both and 0.2 shows both. Runs every frame
    /// and overwrites any colour set elsewhere.
    /// </summary>
    private void UpdateScaningline()
    {
        if (null == m_ScanningLineSlider)
            return;
        float fCurValue = m_ScanningLineSlider.sliderValue;

		if( null != m_ScanningLineThumb && null != m_ScanningLineFore )
		{
			if (fCurValue >= 0.133f )
			{
				m_ScanningLineThumb.color = new Color( 1,1, 1, 1);
				m_ScanningLineFore.color = new Color( 1, 1, 1, 1);
			}
			else
			{
				m_ScanningLineThumb.color = new Color( 1,1, 1, 0);
				m_ScanningLineFore.color = new Color( 1, 1, 1, 0);
			}
		}		

    }

    /// <summary>
    /// Empty; ResetScanningLine still calls it after zeroing the slider.
    /// </summary>
    public void BeatScanningLint(bool bEnable, float fTime)
    {

    }

    public void ResetScanningLine()
    {
        if (null != m_ScanningLineSlider)
            m_ScanningLineSlider.sliderValue = 0;
        BeatScanningLint(false, 1.0f);
    }

	public void EnableSThumb( bool bEnable )
	{
		if( null == m_objThumb )
			return;
		m_objThumb.SetActive( bEnable );
	}
	#endregion
	#region Effect

	/// <summary>
	/// Spawns a floating judge word for one result and destroys it after 1.5 seconds. From three
	/// perfects in a row, Perfect and MasterPerfect use the combo templates with the streak count
	/// written into their Label child. The word is then placed at the combo position for any result
	/// type.
	/// </summary>
	public void ShowJudgeWord( EInputResult Type )
	{
		GameObject obj = m_objJudgeWord[(int)Type];
        Vector3 wordPos = JUDGEWORD_POS;
        if (GUIBase.m_MusicDemoMain.PerfectCombo >= 3)
        {
            if (Type == EInputResult.EInputResult_Perfect)
            {
                obj = m_objJudgeWordPerfectCombo;
            }
            else if (Type == EInputResult.EInputResult_MasterPerfect)
            {
                obj = m_objJudgeWordMasterPerCombo;
            }
            UILabel label = obj.transform.Find("Label").GetComponent<UILabel>();
            if (null != label)
            {
                label.text = GUIBase.m_MusicDemoMain.PerfectCombo.ToString();
            }
            wordPos = JUDGEWORD_PERFECT_COMBO_POS;
        }

		if( null == obj )
			return;

		// Clones the template. Its scale is saved before reparenting and restored after, because
		// changing transform.parent keeps the world transform and would change the local scale.
		GameObject objNew = GameObject.Instantiate( obj ) as GameObject;
		if( null == objNew || null == m_objEffectParent)
			return ;

		Vector3 oldScale = objNew.transform.localScale;
		objNew.transform.parent = m_objEffectParent.transform;

        objNew.transform.localPosition = wordPos;
		objNew.transform.localScale = oldScale;

		Destroy( objNew, 1.5f );
	}

	/// <summary>
	/// Clears the current row. Pooled note and gray objects go back to the pool, inactive under the
	/// hidden sprite parent; effect clones are destroyed. Entries that TouchNote already destroyed
	/// compare equal to null in Unity and are skipped.
	/// </summary>
	public void DestoryNotes()
	{
		if(null == m_lstCopyNotes || null == m_lstNote || null == m_lstGrayObjNote || null == m_lstEffectNote ||
            null == m_objNoteParent || null == m_objSpriteParent )
			return;

		for( int i = 0; i < m_lstNote.Count; i++ )
		{
			GameObject obj = m_lstNote[i];
			if( null == obj )
				continue;
			obj.transform.parent = m_objSpriteParent.transform;
			obj.SetActive( false );
			m_lstCopyNotes.AddLast(obj);
		}

		for( int i = 0; i < m_lstGrayObjNote.Count; i++ )
		{
			GameObject obj = m_lstGrayObjNote[i];
			if( null == obj )
				continue;
            obj.transform.parent = m_objSpriteParent.transform;
            obj.SetActive(false);
            m_lstCopyNotes.AddLast(obj);
		}

		for( int i = 0; i < m_lstEffectNote.Count; i++ )
		{
			GameObject obj = m_lstEffectNote[i];

			if( null == obj )
			 	continue;
			Destroy( obj );
		}

		m_lstNote.Clear();
		m_lstEffectNote.Clear();
		m_lstGrayObjNote.Clear();
	}

	/// <summary>
	/// Returns an inactive note object for a type and key, or null. Burst types (Effect and
	/// LastEffect) instantiate a fresh copy of the matching template. Every other type takes the
	/// first pooled object, copies the template's sprite name, sizes it to the sprite's inner rect
	/// and removes it from the pool. An empty pool returns null even for burst types, because it is
	/// checked first.
	/// </summary>
	GameObject CreateNote( TraditionMode.ENotesType eType, TraditionMode.EKeyValue eKeyType )
	{
		if(null == m_lstCopyNotes)
			return null;

        int count = m_lstCopyNotes.Count;
        if (count <= 0)
            return null;

        bool bBornEffect = false;
        UISprite[] sprites = null;
        GameObject[] objEffect = null;
        // Effect takes its sprite set from the gray notes but clones m_objGrayNotes; LastEffect
        // does the same with the last-gray set. Gray and LastGray reuse those sprite names on
        // pooled objects instead of cloning.
        switch (eType)
        {
            case TraditionMode.ENotesType.Normal:
                sprites = m_NormalNoteSprite;
                break;
            case TraditionMode.ENotesType.Combo100:
				sprites = m_Combo100Sprite;
                break;
            case TraditionMode.ENotesType.Effect:
                sprites = m_NormalGrayNoteSprite;
                objEffect = m_objGrayNotes;
                bBornEffect = true;
                break;
            case TraditionMode.ENotesType.Gray:
                sprites = m_NormalGrayNoteSprite;
                break;
            case TraditionMode.ENotesType.Last:
                sprites = m_LastNoteSprite;
                break;
            case TraditionMode.ENotesType.LastEffect:
                bBornEffect = true;
                objEffect = m_objLastGrayNotes;
                sprites = m_LastGrayNoteSprite;
                break;
            case TraditionMode.ENotesType.LastGray:
                sprites = m_LastGrayNoteSprite;
                break;
            case TraditionMode.ENotesType.Erupt:
                sprites = m_EruptNoteSprite;
                break;
            case TraditionMode.ENotesType.Heart:
                sprites = m_LoversHeartSprite;
                break;
            case TraditionMode.ENotesType.HeartGray:
                sprites = m_LoversHeartGraySprite;
                break;
            case TraditionMode.ENotesType.Burst:
                sprites = m_LoversBurstSprite;
                break;
            case TraditionMode.ENotesType.BurstGray:
                sprites = m_LoversBurstGraySprite;
                break;
            default:
                break;
        }

        int nIndex = (int)eKeyType;

		// Key values outside the six array slots are rejected; slots with no template are caught
		// by the null checks that follow.
		if( nIndex < 0 || nIndex >= sprites.Length )
			return null;
		
		GameObject objNote = null;
        if (!bBornEffect)
        {
            UISprite NoteSprite = sprites[nIndex];
            if (null == NoteSprite)
                return null;

            LinkedListNode<GameObject> node = m_lstCopyNotes.First;
            objNote = node.Value;
            if (null == objNote)
                return null;

            UISprite sprite = objNote.GetComponent<UISprite>();
            if (null != sprite)
            {
                sprite.spriteName = NoteSprite.spriteName;
            }
            // Sets the scale from the sprite's inner rect so a pooled object can become any note
            // type at its native size.
            objNote.transform.localScale = new Vector3(sprite.sprite.inner.width, sprite.sprite.inner.height, 1);
            objNote.SetActive(false);
            m_lstCopyNotes.RemoveFirst();
        }
        else
        {
            objNote = GameObject.Instantiate(objEffect[nIndex]) as GameObject;
            if (null != objNote)
            {
                objNote.SetActive(false);
            }
        }
       
		return objNote;
	}

	/// <summary>
	/// Lays out one key sequence. Every key except the last, when bShowLast is set, goes in a row
	/// centred on x = -478; the last key goes to the beat-note marker. Each key gets a visible
	/// note, a hidden burst clone and a hidden gray note, all at the same spot. Call DestoryNotes
	/// first, or the lists keep the old notes and the pool runs out.
	/// </summary>
	public void ShowNotes( TraditionMode.KeyNoteInfo[] KeyValues, bool bReset, bool bCombo100, bool bShowLast )
	{
        if (KeyValues == null)
            return;

        if (KeyValues.Length < 1)
            return;

		float fStartX = - 478;

		// Six or more keys remove the gap so the row stays compact.
		if( KeyValues.Length >= 6 )
			m_fNoteSpace = 0;
		else
			m_fNoteSpace = NOTE_SPACE;

        // Centres the row of Length - 1 notes on -478 using integer division, with step = width +
        // gap. For Length 4, three row notes start at -478 - 1 step and sit at -1, 0 and +1 steps.
        // For Length 5, (4 / 2) = 2 steps minus half a step gives -1.5, -0.5, 0.5 and 1.5 steps.
        // When bShowLast is false all Length notes use this same start, so the row is not centred.
        if ((KeyValues.Length - 1) % 2 == 1)
		    m_fBeginNotePos = fStartX - (KeyValues.Length - 1)/2 * (m_fNormalNoteWidth + m_fNoteSpace );
        else
            m_fBeginNotePos = fStartX - (KeyValues.Length - 1) / 2 * (m_fNormalNoteWidth + m_fNoteSpace) + (m_fNormalNoteWidth + m_fNoteSpace)*0.5f;

        int nNotesCount = KeyValues.Length - 1;
        if (!bShowLast)
            nNotesCount = KeyValues.Length;

		for( int i = 0; i < nNotesCount; i++ )	
		{
			GameObject objNote = null;
            // Burst takes priority over heart, heart over the combo-100 look, and the normal note
            // is the fallback.
            if (KeyValues[i].bBurst)
            {
                objNote = CreateNote(TraditionMode.ENotesType.Burst, KeyValues[i].eKeyValue);
            }
            else if (KeyValues[i].bHeart)
            {
                objNote = CreateNote(TraditionMode.ENotesType.Heart, KeyValues[i].eKeyValue);
            }
            else if( bCombo100 )
            {
                objNote = CreateNote(TraditionMode.ENotesType.Combo100, KeyValues[i].eKeyValue);
            }
			else
			{
				objNote = CreateNote( TraditionMode.ENotesType.Normal, KeyValues[i].eKeyValue );
			}
			if( null != objNote )
			{
				SetNoteParent( objNote, i, false );
				objNote.SetActive( true );
				m_lstNote.Add( objNote );
			}

			// The burst clone stays inactive until TouchNote shows it.
			objNote = CreateNote( TraditionMode.ENotesType.Effect, KeyValues[i].eKeyValue );
			if( objNote != null )
			{
				SetNoteParent( objNote, i, false );
				m_lstEffectNote.Add( objNote );
			}

            if (KeyValues[i].bBurst)
            {
                objNote = CreateNote(TraditionMode.ENotesType.BurstGray, KeyValues[i].eKeyValue);
            }
            else if (KeyValues[i].bHeart)
            {
                objNote = CreateNote(TraditionMode.ENotesType.HeartGray, KeyValues[i].eKeyValue);
            }
            else
            {
                objNote = CreateNote(TraditionMode.ENotesType.Gray, KeyValues[i].eKeyValue);
            }

			if( objNote != null )
			{
				SetNoteParent( objNote, i, false );
				m_lstGrayObjNote.Add( objNote );
			}
		}

		// The beat note goes to the marker position and is appended last, so its index in all
		// three lists equals the number of row notes.
		if( bShowLast )
		{
			int nLastIndex = KeyValues.Length - 1;

			//加载最后一个
            TraditionMode.ENotesType eNormalType = TraditionMode.ENotesType.Normal;
            TraditionMode.ENotesType eEffectType = TraditionMode.ENotesType.LastEffect;
            // The Normal value here is only an initial value; every branch below sets the gray
            // type.
            TraditionMode.ENotesType eGrayType = TraditionMode.ENotesType.Normal;

            if (KeyValues[nLastIndex].bBurst)
            {
                eNormalType = TraditionMode.ENotesType.Burst;
                eGrayType = TraditionMode.ENotesType.BurstGray;
            }
            else if (KeyValues[nLastIndex].bHeart)
            {
                eNormalType = TraditionMode.ENotesType.Heart;
                eGrayType = TraditionMode.ENotesType.HeartGray;
            }
            else
            {
                // Plain last notes use the combo-100 look during a 100 combo, otherwise the
                // dedicated last-note look.
                eNormalType = bCombo100 ? TraditionMode.ENotesType.Combo100 : TraditionMode.ENotesType.Last;
                eGrayType = TraditionMode.ENotesType.LastGray;
            }


			GameObject objNote = CreateNote( eNormalType, KeyValues[nLastIndex].eKeyValue );
			if( null != objNote )
			{
				SetNoteParent( objNote, 0, true );
				objNote.SetActive( true );
				m_lstNote.Add( objNote );
			}

			objNote = CreateNote( eEffectType, KeyValues[nLastIndex].eKeyValue );
			if( objNote != null )
			{
				SetNoteParent( objNote, 0, true );
				m_lstEffectNote.Add( objNote );
			}

			objNote = CreateNote( eGrayType, KeyValues[nLastIndex].eKeyValue );
			if( objNote != null )
			{
				SetNoteParent( objNote, 0, true );
				m_lstGrayObjNote.Add( objNote );
			}
		}
	}

	/// <summary>
	/// Puts a note under the note parent at its row slot, x = begin + (width + gap) * index with z
	/// = -100, or at the beat-note marker when bLast is set. The scale is restored after
	/// reparenting because setting transform.parent keeps the world transform.
	/// </summary>
	void SetNoteParent( GameObject objNote, int nIndex, bool bLast )
	{
		if( null == objNote)
			return;

		Vector3 tempOldScale = objNote.transform.localScale;

		objNote.transform.parent = m_objNoteParent.transform;
		if( bLast )
		{
			objNote.transform.localPosition = BEAT_NOT_POS;
			objNote.transform.localScale = tempOldScale;
		}
		else
		{
			objNote.transform.localPosition = new Vector3(  m_fBeginNotePos + ( m_fNormalNoteWidth + m_fNoteSpace ) * nIndex , 0, -100 );
			objNote.transform.localScale = tempOldScale;
		}
	}

	/// <summary>
	/// Plays the hit for the key at nIndex: hides the note, shows its gray version and the burst,
	/// which fades to alpha 0.2 and grows 1.5 times over 0.2 seconds before being destroyed. nIndex
	/// must be valid in all three lists; null lists return early, but there is no range check.
	/// </summary>
	public void TouchNote( int nIndex, TraditionMode.EKeyValue eKeyValue, bool bBeatNote = false )
	{
		if(null == m_lstNote || null == m_lstGrayObjNote || null == m_lstEffectNote)
			return;

		m_lstNote[nIndex].SetActive(false);
		m_lstGrayObjNote[nIndex].SetActive(true);
		m_lstEffectNote[nIndex].SetActive(true);

		TweenColor.Begin( m_lstEffectNote[nIndex], 0.2f , new Color(1,1,1,0.2f));
		TweenScale.Begin( m_lstEffectNote[nIndex], 0.2f ,m_lstEffectNote[nIndex].transform.localScale * 1.5f );
		Destroy( m_lstEffectNote[nIndex], 0.2f );
	}

	#endregion

	#region Animation
	/// <summary>
	/// Only two-key mode changes anything: it hides both down-button groups. Four-key mode keeps
	/// the layout.
	/// </summary>
	void SetTraditionModeKey( TraditionMode.ETrdtKeyMode Type )
	{
		switch( Type )
		{
			case TraditionMode.ETrdtKeyMode.ETrdtKeyMode_Four:
            {
				break;
            }
			case TraditionMode.ETrdtKeyMode.ETrdtKeyMode_Two:
            {
					if( m_objLeftDownGroup != null )
						m_objLeftDownGroup.SetActive( false );

					if( m_objRightDownGroup != null )
						m_objRightDownGroup.SetActive( false );
					break;
            }
		}
	}

	/// <summary>
	/// Records when the slide-in starts, which UpdateMenuEffect uses to time the fade-in, then
	/// tweens the left and right groups back to the positions InitData saved.
	/// </summary>
	private void TweenLeftRightPos()
	{
		m_fMoveStartTime = Time.realtimeSinceStartup;
		
		if( m_objLeftGroup != null )
			TweenPosition.Begin( m_objLeftGroup, LEFT_RIGHT_TWEENPOS_TIME,  m_LeftGroupPos );
		if( m_objRightGroup != null )
			TweenPosition.Begin( m_objRightGroup, LEFT_RIGHT_TWEENPOS_TIME,  m_RightGroupPos );
	}

	/// <summary>
	/// A near-zero tween duration makes every direct child of the beat area transparent at once;
	/// TweenScanningLineColor later fades them back in.
	/// </summary>
	private void InitScanningLineColor()
	{
		if( null == m_objNoteArea )
			return;

		foreach(Transform t in m_objNoteArea.transform)
		{
			if(null == t || null == t.gameObject )
				continue;

			TweenColor.Begin(t.gameObject, 0.00001f, new Color( 1, 1, 1, 0 ));
		}
	}

	private void TweenScanningLineColor()
	{
		if( null == m_objNoteArea )
			return;

		foreach(Transform t in m_objNoteArea.transform)
		{
			if(null == t || null == t.gameObject )
				continue;

			TweenColor.Begin(t.gameObject, COLOR_TIME, new Color( 1, 1, 1, 1 ));
		}
	}

	#endregion

	#region MenuEffect
	bool m_bProcessEffect = false;
	/// <summary>
	/// Starts the entry sequence: the button groups slide in now, and UpdateMenuEffect fades the
	/// beat area in once the slide is done.
	/// </summary>
	private void MenuStartEffect()
	{
		m_bProcessEffect = true;
		TweenLeftRightPos();
	}

	/// <summary>
	/// While the entry sequence is active, calls the tutorial's InitTrdUI every frame during a
	/// tutorial. Once more than LEFT_RIGHT_TWEENPOS_TIME has passed since the start, it fades the
	/// beat area in and ends the sequence.
	/// </summary>
	private void UpdateMenuEffect()
	{
		if( !m_bProcessEffect)
			return;

        if (TutorialLogicMain.GetInstance().IsDoingTutorial())
        {
            TutorialLogicMain.GetInstance().InitTrdUI();
        }

		if(Time.realtimeSinceStartup - m_fMoveStartTime > LEFT_RIGHT_TWEENPOS_TIME )
		{
			TweenScanningLineColor();

			m_bProcessEffect = false;
		}
	}
	#endregion

    #region Move UI

    /// <summary>
    /// Callback for the bottom group's slide-out tween; it does nothing with the tween or its user
    /// parameter.
    /// </summary>
    public void OnMoveMainFinished(UITweener tween)
    {
    }

    /// <summary>
    /// A delay below 0.1 means no slide-out is pending. When the stored delay has passed since
    /// m_fShowTime, resets the scanning UI, slides the HUD out and clears the delay so this runs
    /// only once.
    /// </summary>
    void ProcessMoveMainUI()
    {
        if (m_fMoveDelay < 0.1f)
            return;

        if (Time.realtimeSinceStartup - m_fShowTime > m_fMoveDelay)
        {
            TraditionMode.Instance.ResetScaningUI();
            MoveMainUIImm(false);
            m_fMoveDelay = 0;
        }
    }

    /// <summary>
    /// When false, tweens the top group up 600, the bottom group down 600 and the left info panel
    /// left 600, all over COLOR_TIME. When true, snaps all three back to their recorded positions
    /// at once, without a tween.
    /// </summary>
    void MoveMainUIImm(bool bEnable)
    {
        float fDelayTime = COLOR_TIME;

        if (!bEnable)
        {
            if (null != m_objTopMoveGroup)
            {
                TweenPosition.Begin( m_objTopMoveGroup, fDelayTime, new Vector3( m_OldTopPos.x, m_OldTopPos.y + 600, m_OldTopPos.z ) );
            }

            if (null != m_objButtomMoveGroup)
            {
                TweenPosition t = TweenPosition.Begin(m_objButtomMoveGroup, fDelayTime, new Vector3( m_OldButtomPos.x, m_OldButtomPos.y - 600, m_OldButtomPos.z ), OnMoveMainFinished );
                // The tween carries the top group's target position as its user parameter.
                t.mUserParam = (object)new Vector3(m_OldTopPos.x, m_OldTopPos.y + 600, m_OldTopPos.z);
            }

            if (null != m_LeftInfoUI)
            {
                TweenPosition.Begin(m_LeftInfoUI, fDelayTime, new Vector3(m_OldLeftInfoPos.x - 600, m_OldLeftInfoPos.y, m_OldLeftInfoPos.z));
            }
        }
        else
        {
            if (null != m_objTopMoveGroup)
            {
                m_objTopMoveGroup.transform.localPosition = m_OldTopPos;
            }

            if (null != m_objButtomMoveGroup)
            {
                m_objButtomMoveGroup.transform.localPosition = m_OldButtomPos;
            }

            if (null != m_LeftInfoUI)
            {
                m_LeftInfoUI.transform.localPosition = m_OldLeftInfoPos;
            }
        }
    }

    /// <summary>
    /// Shows (bEnable true) or hides the HUD. Hiding with a delay above 0.1 is deferred to
    /// ProcessMoveMainUI with 0.2 seconds added, so fDelay = 2 starts the slide about 2.2 seconds
    /// later. Every other call acts now and cancels any pending delay. Player names are shown while
    /// the HUD is hidden and hidden while it is shown.
    /// </summary>
    public void MoveMainUI(bool bEnable, float fDelay)
    {
        if (null == m_UIObject)
            return;

        m_fMoveDelay = 0;
        if (fDelay > 0.1f && !bEnable)
        {
            m_fShowTime = Time.realtimeSinceStartup;
            m_fMoveDelay = fDelay;
            m_fMoveDelay += 0.2f;
        }
        else
        {
            MoveMainUIImm(bEnable);
        }
        if (null != m_PlayerControl)
        {
            m_PlayerControl.ShowAllPlayerName( !bEnable );
        }

        m_bShowTime = !bEnable;
    }

	#endregion

    public UISlider SongProcessBarSlider
    {
        get
        {
            return m_SongSongProcessBarSlider;
        }
    }

	/// <summary>
	/// Plays the given effect id at the judge-effect marker; the Good and Great methods below do
	/// the same with fixed ids.
	/// </summary>
	public void ShowPerfectEffect(int id)
	{
        TraditionMode.Instance.ShowTraditionEffect(id, JUDGE_EFFECT_POS, 1.0f);
    }

    public void ShowGoodEffect()
    {
        TraditionMode.Instance.ShowTraditionEffect(125, JUDGE_EFFECT_POS, 1.0f);
    }

    public void ShowGreatEffect()
    {
        TraditionMode.Instance.ShowTraditionEffect(126, JUDGE_EFFECT_POS, 1.0f);
    }

	/// <summary>
	/// Plays the beat-disappear effect at the beat-note effect marker under the effect parent. It
	/// is skipped when there is no particle root, or when the hide level is at least HideStage and
	/// HIDE_ATHLETICSEFF is set.
	/// </summary>
	public void ShowPressKeyEffect()
	{
        if (GUIBase.m_MusicDemoMain == null || GUIBase.m_MusicDemoMain.MusicParticleRoot == null)
            return;

		if (null != GUIBase.m_MusicDemoMain && GUIBase.m_MusicDemoMain.HideType >= EHideType.HideStage && CommonHeader.HIDE_ATHLETICSEFF)
			return;
		EffLoadParam LoadParam = new EffLoadParam(1.5f, true, m_objEffectParent.transform, Vector3.one, BEAT_NOTE_EFFECT_POS);
		EffectTools.AutoPlayAndDel(EFFECT_ID.EFFECT_ID_TRADI_BEAT_DISAPPEAR, LoadParam);
        
	}

	/// <summary>
	/// Switches the scanning-line foreground, the same object as m_ScanningLineFore, to the end-bar
	/// sprite.
	/// </summary>
	public void ChangeBKEnd()
	{
		if( null == m_BkSprite )
			return;
		m_BkSprite.spriteName = "BackBarEnd";
	}

    /// <summary>
    /// Shakes the bottom group, which holds the buttons, beat area and effects, using iTween.
    /// </summary>
    public void Shake(Vector3 vShakeRange, float fTime)
    {
        if (null != m_objButtomMoveGroup)
        {
            iTween.ShakePosition(m_objButtomMoveGroup, vShakeRange, fTime);
        }
    }

    /// <summary>
    /// Width of the judge circle, read from its local x scale the same way CreateNote sizes notes;
    /// 0 if the circle was not found.
    /// </summary>
    public float JudgeArea
    {
        get
        {
            if( null == m_objJudgeCircle )
                return 0;

            return m_objJudgeCircle.transform.localScale.x;
        }
    }

    public float JudgeAreaPosX
    {
        get
        {
            if( null == m_objJudgeCircle )
                return 0;

            return m_objJudgeCircle.transform.localPosition.x;
        }
    }

    /// <summary>
    /// Local x of the scanning-line thumb, for comparing with JudgeAreaPosX; 0 if the thumb was not
    /// found.
    /// </summary>
    public float ScanLinePosX
    {
        get
        {
            if( null == m_objThumb )
                return 0;

            return m_objThumb.transform.localPosition.x;
        }
    }

    public UISlider TraEnergyBar
    {
        get
        {
            return m_EnergyBarSlider;
        }
    }

    /// <summary>
    /// Resets the energy bar colour to the tween's start colour, resets the tween and plays it with
    /// the given direction flag. Does nothing unless both the sprite and its TweenColor exist.
    /// </summary>
    public void PlayEnergyBarTC( bool bPlay )
    {
        if( null == m_EnergyBarForeTColor || null == m_EnergyBarForeSprite )
            return;

        m_EnergyBarForeSprite.color = m_EnergyBarForeTColor.from;
        m_EnergyBarForeTColor.Reset();
        m_EnergyBarForeTColor.Play(bPlay); 
    }

    public GameObject EnergyRootObj
    {
        get
        {
            return m_LeftInfoUI;
        }
    }

    public Vector3 BeatNoteWorldPos
    {
        get
        {
            return BEAT_NOTE_WORLDPOS;
        }
    }

    public Vector3 LoversModeAddGasRoot
    {
        get
        { 
            return ADD_GAS_ROOT_POS;
        }
    }

    public GameObject LeftButton
    {
        get 
        { 
            return m_objLeftButton;
        }
    }

    public GameObject RightButton
    {
        get
        {
            return m_objRightButton;
        }
    }
	#region variable
	/// <summary>
	/// Parent of the note templates and the pool; kept inactive from init on so parked objects stay
	/// hidden.
	/// </summary>
	GameObject m_objSpriteParent = null;
    GameObject m_objMainUI = null;

	/// <summary>
	/// Scene positions of the four button groups, saved by InitData before it moves them away.
	/// </summary>
	Vector3 m_LeftDownGroupPos;
	Vector3 m_RightDownGroupPos;
	Vector3 m_LeftGroupPos;
	Vector3 m_RightGroupPos;

	UILabel m_MusicTimeLabel;
	UILabel m_MusicBeatLabel;

	UISlider m_ScanningLineSlider;
	UIFilledSprite m_ScanningLineFore;
	UISprite m_ScanningLineThumb;
	TweenScale m_m_ScanningLineTweenScale;
	Vector3 m_vScanningScale;

	UIFont[] m_ComboLabelFont;
	UILabel m_ComboLabel;

	UISlider m_SongSongProcessBarSlider;
	UISlider m_LeftChannelSlider;
	UISlider m_RightChannelSlider;
	UIFilledSprite m_BkSprite;
	UILabel m_SongNameLabel;

	/// <summary>
	/// Time the slide-in began, in realtimeSinceStartup seconds.
	/// </summary>
	float m_fMoveStartTime;
	bool m_bShowTime;
	/// <summary>
	/// Time a delayed slide-out was requested; ProcessMoveMainUI measures its delay from here.
	/// </summary>
	float m_fShowTime;
	/// <summary>
	/// X of the first row slot, recomputed by each ShowNotes call.
	/// </summary>
	float m_fBeginNotePos;
	/// <summary>
	/// Note width taken from the left note template's x scale at init; it sets the row spacing
	/// together with the gap.
	/// </summary>
	float m_fNormalNoteWidth;

	/// <summary>
	/// Channel counter and its cap; SetComboCount resets the counter and raises the cap at each
	/// combo threshold.
	/// </summary>
	int m_nWarterChannelValue = 0;
	int m_nMaxWarterChannelValue = 0;
	TraditionMode.EComboLev m_eLastComboLev = TraditionMode.EComboLev.EComboLev_1;
	/// <summary>
	/// Pool of inactive note objects. CreateNote takes from the front and DestoryNotes appends to
	/// the back; OnInitMainUI fills it with 18 clones.
	/// </summary>
	LinkedList<GameObject> m_lstCopyNotes = new LinkedList<GameObject>();
	#endregion

    #region tutorial

    /// <summary>
    /// Local positions of marker objects read in OnInitMainUI; any whose marker was not found stay
    /// at Vector3.zero.
    /// </summary>
    Vector3 JUDGE_EFFECT_POS;
    Vector3 JUDGEWORD_POS;
    Vector3 JUDGEWORD_PERFECT_COMBO_POS;
    Vector3 LEFT_LASER_POS_UP;
    Vector3 RIGHT_LASER_POS_UP;
    Vector3 LEFT_LASER_POS_DOWN;
    Vector3 RIGHT_LASER_POS_DOWN;
    Vector3 BEAT_NOTE_EFFECT_POS;
    Vector3 BEAT_NOT_POS;
    Vector3 BEAT_NOTE_WORLDPOS;
    Vector3 ADD_GAS_ROOT_POS;

    #endregion
}
