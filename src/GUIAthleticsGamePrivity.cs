/*
 * Runs a timed question-and-answer round panel. StartProcess shuffles the game's answer index
 * list, fills the answer slots from the test data, sets the controlling player's question and
 * enters Begin1. UpdateGame must then be called repeatedly with the current time. Each time a
 * state's TickTime deadline passes, it sets the next deadline, plays an effect and moves on
 * through Begin2, Begin3, Answer, EndAnswer and Result, and finally calls StartProcess(false) to
 * hide and reset the panel. ShowResult consumes the response stored on the shared m_MusicDemoMain,
 * shows both answers and starts a score roll driven by a main loop handler. Effect uids are loaded
 * in OnPreLoadUI and deleted in OnDestroyUI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZenmeTec;

public class GUIAthleticsGamePrivity : GUIBase
{
    /// <summary>
    /// Wraps one answer slot object: its label, the event component that stores the answer index,
    /// the background sprite and the collider. Every member checks the part it touches for null, so
    /// a slot built from a missing child does nothing instead of throwing.
    /// </summary>
    public class AnswerInfo
    {
        private GameObject _MainObj;
        private UILabel _TextLab;
        private AthleticsGamePrivityEvent _event;
        private UISlicedSprite _Background;
        private BoxCollider _Box;

        public AnswerInfo(GameObject obj)
        {
            // With a null object every field stays null, so the slot's methods have no effect and
            // EventId reads 0.
            if (null == obj)
            {
                return;
            }
            _MainObj = obj;
            _TextLab = NGUITools.FindChildComponent<UILabel>(_MainObj, "Label");
            _event = _MainObj.GetComponent<AthleticsGamePrivityEvent>();
            _Background = NGUITools.FindChildComponent<UISlicedSprite>(_MainObj, "Background");
            _Box = _MainObj.GetComponent<BoxCollider>();
            // The slot starts hidden and unselected, with its background hidden and its collider
            // enabled.
            Reset();
        }

        public void SetText(string szText)
        {
            if (null == _MainObj || null == _TextLab)
            {
                return;
            }
            // Null or empty text hides the whole slot and leaves the old label text in place.
            // Non-empty text sets the label and shows the slot, so a caller that wants the slot
            // hidden must call Active(false) after SetText.
            bool bActive = false;
            if (!string.IsNullOrEmpty(szText))
            {
                bActive = true;
                _TextLab.text = szText;
            }
            _MainObj.SetActive(bActive);
        }

        /// <summary>
        /// Reads 0 when the event component is missing, and setting the value is then ignored.
        /// Reset does not change this value, so a slot keeps its last index until it is set again.
        /// </summary>
        public byte EventId
        {
            get
            {
                if (null == _event)
                {
                    return (byte)0;
                }
                return _event.Index;
            }
            set
            {
                if (null != _event)
                {
                    _event.Index = value;
                }
            }
        }

        public void Select(bool bSel)
        {
            if (null != _Background)
            {
                // Swaps between the selected and the normal background sprite names.
                _Background.spriteName = bSel ? "QueSliceBackSelected" : "QueSliceBack";
            }
        }

        public void ActiveBackground(bool bActive)
        {
            if (null != _Background && null != _Background.gameObject)
            {
                _Background.gameObject.SetActive(bActive);
            }
        }

        public void EnableBox(bool bEnable)
        {
            if (null != _Box)
            {
                _Box.enabled = bEnable;
            }
        }

        public void Active(bool bActive)
        {
            if (null != _MainObj)
            {
                _MainObj.SetActive(bActive);
            }
        }

        /// <summary>
        /// SetText with an empty string already hides the slot, and Active(false) hides it again,
        /// so the slot ends hidden whatever order it was in.
        /// </summary>
        public void Reset()
        {
            SetText(string.Empty);
            Select(false);
            EnableBox(true);
            Active(false);
            ActiveBackground(false);
        }
    }

    /// <summary>
    /// UpdateGame advances these states in numeric order, one step per passed deadline. None is the
    /// idle state and is handled by the default case, so nothing happens in it.
    /// </summary>
    public enum EPrivityState : int
    {
        None = 0,
        Begin1 = 1,
        Begin2 = 2,
        Begin3 = 3,
        Answer = 4,
        EndAnswer = 5,
        Result = 6,
    }

    /// <summary>
    /// Answer slots in the order Answer0, Answer1, Answer2. Slot i shows the answer at shuffled
    /// position i.
    /// </summary>
    private List<AnswerInfo> m_AnswerLst;
    private UILabel m_QuestionLab;
    private GameObject m_QuestionGroup;
    private UILabel m_AnswerTimeLab;
    private GameObject m_ResultGroup;
    private TweenScale m_AnswerGroup1TS;
    private TweenScale m_AnswerGroup2TS;
    private UILabel m_SelfAnswerLab;
    private UILabel m_OhterAnswerLab;
    private UILabel m_ScoreLab;
    private GameObject m_MainObj;
    /// <summary>
    /// Current phase of the round. StartProcess and Reset set it, and UpdateGame moves it forward.
    /// </summary>
    private EPrivityState m_eState;
    /// <summary>
    /// Absolute deadline of the current phase, on the same clock as the fCurrTime passed to
    /// UpdateGame and StartProcess.
    /// </summary>
    private float m_fTickTime;
    /// <summary>
    /// Final score that the roll animation ends on.
    /// </summary>
    private int m_iMark;
    /// <summary>
    /// Deadline of the score roll, measured on Time.realtimeSinceStartup rather than on the game
    /// clock.
    /// </summary>
    private float m_fRollTime;
    /// <summary>
    /// Effect uids start at 0 and keep that value when their table row is missing in OnPreLoadUI.
    /// </summary>
    private int m_iEffBegin1Uid = 0;
    private int m_iEffBegin2Uid = 0;
    private int m_iEffShowQuestionUid = 0;
    private int m_iEffEndAnswerUid = 0;
    private int m_iEffPerfectUid = 0;
    private int m_iEffGoodUid = 0;
    private int m_iEffMissUid = 0;

    public GUIAthleticsGamePrivity()
    {
    }

    /// <summary>
    /// Finds every widget by a fixed child path under m_UIObject and ends with the panel hidden.
    /// Nothing is done when m_UIObject is null, and AnswerLst then stays null.
    /// </summary>
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        if (null == m_UIObject)
        {
            return;
        }

        AnswerLst = new List<AnswerInfo>();
        // Always builds three slots. When a child path is missing, the slot is built from a null
        // object and has no effect.
        for(int i = 0; i < 3; i++)
        {
            GameObject obj = NGUITools.FindChild(m_UIObject, "Main/Question/Question/Answer" + i.ToString());

            AnswerInfo info = new AnswerInfo(obj);
            AnswerLst.Add(info);
        }
        m_QuestionLab = NGUITools.FindChildComponent<UILabel>(m_UIObject, "Main/Question/Question/Question");
        m_QuestionGroup = NGUITools.FindChild(m_UIObject, "Main/Question");
        m_AnswerTimeLab = NGUITools.FindChildComponent<UILabel>(m_UIObject, "Main/Question/Number/Label");

        m_ResultGroup = NGUITools.FindChild(m_UIObject, "Main/Stat");
        m_AnswerGroup1TS = NGUITools.FindChildComponent<TweenScale>(m_UIObject, "Main/Stat/AnswerGroup/Answer1");
        m_AnswerGroup2TS = NGUITools.FindChildComponent<TweenScale>(m_UIObject, "Main/Stat/AnswerGroup/Answer2");
        m_SelfAnswerLab = NGUITools.FindChildComponent<UILabel>(m_UIObject, "Main/Stat/AnswerGroup/Answer1/Answer");
        m_OhterAnswerLab = NGUITools.FindChildComponent<UILabel>(m_UIObject, "Main/Stat/AnswerGroup/Answer2/Answer");
        m_ScoreLab = NGUITools.FindChildComponent<UILabel>(m_UIObject, "Main/Stat/Score");
        m_MainObj = NGUITools.FindChild(m_UIObject, "Main");

        ShowUIObject(false, false);
    }

    /// <summary>
    /// Loads each effect's asset from its particle table row and keeps the returned uid for later
    /// CreateEffectObject calls. Returns 1 whatever the lookups find.
    /// </summary>
    public override int OnPreLoadUI(string strAsset)
    {

        // The _01 row fills the Begin2 uid and the _03 row fills the Begin1 uid.
        ParticleTabLine parData = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GAME01_01);
        if (null != parData)
        {
            m_iEffBegin2Uid = EffectTools.LoadAsset(parData.M_szPKGName, (EFFECT_ID)(int)parData.M_wId, parData.M_szName, true, strAsset);
        }

        parData = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GAME01_03);
        if (null != parData)
        {
            m_iEffBegin1Uid = EffectTools.LoadAsset(parData.M_szPKGName, (EFFECT_ID)(int)parData.M_wId, parData.M_szName, true, strAsset);
        }

        parData = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GAME01_04);
        if (null != parData)
        {
            m_iEffShowQuestionUid = EffectTools.LoadAsset(parData.M_szPKGName, (EFFECT_ID)(int)parData.M_wId, parData.M_szName, true, strAsset);
        }

        parData = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GAME01_05);
        if (null != parData)
        {
            m_iEffEndAnswerUid = EffectTools.LoadAsset(parData.M_szPKGName, (EFFECT_ID)(int)parData.M_wId, parData.M_szName, true, strAsset);
        }

        parData = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GAME01_06);
        if (null != parData)
        {
            m_iEffPerfectUid = EffectTools.LoadAsset(parData.M_szPKGName, (EFFECT_ID)(int)parData.M_wId, parData.M_szName, true, strAsset);
        }

        parData = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GAME01_07);
        if (null != parData)
        {
            m_iEffGoodUid = EffectTools.LoadAsset(parData.M_szPKGName, (EFFECT_ID)(int)parData.M_wId, parData.M_szName, true, strAsset);
        }

        parData = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GAME01_08);
        if (null != parData)
        {
            m_iEffMissUid = EffectTools.LoadAsset(parData.M_szPKGName, (EFFECT_ID)(int)parData.M_wId, parData.M_szName, true, strAsset);
        }
        return 1;
    }

    /// <summary>
    /// Deletes all seven uids, including any that stayed 0 because their row was missing.
    /// </summary>
    public override void OnDestroyUI()
    {
        EffectTools.Instance.Delete(m_iEffBegin1Uid);
        EffectTools.Instance.Delete(m_iEffBegin2Uid);
        EffectTools.Instance.Delete(m_iEffShowQuestionUid);
        EffectTools.Instance.Delete(m_iEffEndAnswerUid);
        EffectTools.Instance.Delete(m_iEffPerfectUid);
        EffectTools.Instance.Delete(m_iEffGoodUid);
        EffectTools.Instance.Delete(m_iEffMissUid);
    }

    public override void OnFocus(object obj)
    {
    }

    /// <summary>
    /// With bStart false the panel is hidden and reset and the end time is logged. With true the
    /// panel is shown, reset and scheduled to leave Begin1 after PRIVITY_GAME_BEGINTIME1.
    /// </summary>
    public void StartProcess(float fCurrTime, bool bStart)
    {
        ShowUIObject(bStart, false);

        // Reset runs before the early return, so stopping also puts State back to None and stops
        // any score roll.
        Reset();

        if (!bStart)
        {
            ClientLog.Instance.LogEx("AthleticsPrivityGame end time:" + fCurrTime);
            return;
        }
        ClientLog.Instance.LogEx("AthleticsPrivityGame begin time:" + fCurrTime);

        // The deadline and state are set before the game data checks. The timeline therefore runs
        // even when a later lookup fails and returns early, and the slots then stay empty from
        // Reset.
        TickTime = fCurrTime + CommonHeader.PRIVITY_GAME_BEGINTIME1;
        State = EPrivityState.Begin1;

        LoversGame game = GlobalScriptInstanceMgr.Instance._MusicMain.GetAthleticsGame();
        if (null == game || null == game.AnswerIndexList || null == AnswerLst)
        {
            return;
        }
        PrivityTest data = GlobalScriptInstanceMgr.Instance._DataLoader.GetPrivityTest((int)game.GameId);
        if (null == data)
        {
            return;
        }
        // Makes as many random swaps as the list has entries, each between two random positions,
        // and writes the result into game.AnswerIndexList itself. Example: with [0,1,2], ra=2 and
        // rb=0 give [2,1,0]; when ra equals rb the swap changes nothing.
        System.Random rand = new System.Random();
        for (int i = 0; i < game.AnswerIndexList.Count; i++)
        {
            int ra = rand.Next(game.AnswerIndexList.Count);
            int rb = rand.Next(game.AnswerIndexList.Count);
            byte temp = game.AnswerIndexList[ra];
            game.AnswerIndexList[ra] = game.AnswerIndexList[rb];
            game.AnswerIndexList[rb] = temp;
        }
        // When the list is shorter than the slot count, or an index is past the end of
        // data.Answers, the slot keeps empty text and so stays hidden.
        for (int i = 0; i < AnswerLst.Count; i++)
        {
            AnswerInfo info = AnswerLst[i];
            if (null == info)
            {
                continue;
            }
            info.Reset();
            string szAnswer = string.Empty;
            if (null != data.Answers && null != game.AnswerIndexList && i < game.AnswerIndexList.Count && game.AnswerIndexList[i] < data.Answers.Count)
            {
                szAnswer = data.Answers[(int)game.AnswerIndexList[i]];
                info.EventId = game.AnswerIndexList[i];
            }
            info.SetText(szAnswer);
            // SetText shows any slot that has text, so this hides it again until the Answer phase
            // shows every slot.
            info.Active(false);
            // An observer gets every collider disabled, so the answers can be seen but not
            // clicked.
            if (null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer && GlobalScriptInstanceMgr.Instance._PlayerControl.IsObserver(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId))
            {
                info.EnableBox(false);
            }
        }
        // Only the controlling player's entry in AqIndexMap is used. A value of 0 picks the first
        // question, 1 picks the second, and any other value sets an empty question.
        if (null != game.AqIndexMap && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            var iter = game.AqIndexMap.GetEnumerator();
            while (iter.MoveNext())
            {
                if (iter.Current.Key != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
                {
                    continue;
                }
                string szQuestion = string.Empty;
                if (iter.Current.Value == 0)
                {
                    szQuestion = data.FirestQuestion;
                }
                else if (iter.Current.Value == 1)
                {
                    szQuestion = data.SecondQuestion;
                }
                Question = szQuestion;
                break;
            }
        }
        // The countdown is hidden and set to 0, the result group is hidden and the question group
        // fades to clear in 0.001 s, so only the Begin1 effect is visible at first.
        AnswerTime = 0;
        ActiveAnswerTimeLab(false);
        ActiveResultGroup(false);
        ShowQuestion(false, 0.001f, 0f);
        PlayBegin1Eff();
    }

    /// <summary>
    /// Resets timing, score and slots and stops any running score roll. It does not show or hide
    /// the question, result or countdown widgets.
    /// </summary>
    public void Reset()
    {
        TickTime = 0f;
        State = EPrivityState.None;
        StopRollScore();
        Mark = 0;
        AnswerTime = 0;
        if (null != AnswerLst)
        {
            for (int i = 0; i < AnswerLst.Count; i++)
            {
                if (null == AnswerLst[i])
                {
                    continue;
                }
                AnswerLst[i].Reset();
            }
        }
    }

    /// <summary>
    /// Does nothing while the panel is hidden. Each case checks its deadline once per call and
    /// bases the next deadline on fCurrTime rather than on the old TickTime. Example: a Begin1
    /// deadline of 10.0 checked at 10.03 gives a Begin2 deadline of 10.03 +
    /// PRIVITY_GAME_BEGINTIME2, so frame delays add up across phases.
    /// </summary>
    public void UpdateGame(float fCurrTime)
    {
        if (!IsShow())
            return;

        switch (State)
        {
            case EPrivityState.Begin1:
                {
                    if (fCurrTime >= TickTime)
                    {
                        State = EPrivityState.Begin2;

                        float duration = CommonHeader.PRIVITY_GAME_BEGINTIME2;
                        TickTime = fCurrTime + duration;

                        PlayBegin2Eff();
                    }
                }
                break;
            case EPrivityState.Begin2:
                {
                    if (fCurrTime >= TickTime)
                    {
                        State = EPrivityState.Begin3;

                        float showtime = CommonHeader.PRIVITY_GAME_MIDDLETIME1;
                        TickTime = fCurrTime + showtime;
                        PlayShowQuestionEff();
                    }
                }
                break;
            case EPrivityState.Begin3:
                {
                    if (fCurrTime >= TickTime)
                    {
                        // The Answer phase starts here: the countdown starts at
                        // PRIVITY_GAME_MIDDLETIME2 truncated to an int, the question fades in over
                        // 0.25 s, and every slot and background is shown.
                        State = EPrivityState.Answer;

                        float answerduration = CommonHeader.PRIVITY_GAME_MIDDLETIME2;
                        TickTime = fCurrTime + answerduration;
                        AnswerTime = (int)CommonHeader.PRIVITY_GAME_MIDDLETIME2;
                        ShowQuestion(true, 0.25f, 0f);
                        ActiveAnswerTimeLab(true);
                        if (null != AnswerLst)
                        {
                            for (int i = 0; i < AnswerLst.Count; i++)
                            {
                                if (null == AnswerLst[i])
                                {
                                    continue;
                                }
                                AnswerLst[i].Active(true);
                                AnswerLst[i].ActiveBackground(true);
                            }
                        }
                    }
                }
                break;
            case EPrivityState.Answer:
                {
                    if (fCurrTime >= TickTime)
                    {
                        State = EPrivityState.EndAnswer;

                        float showresult = CommonHeader.PRIVITY_GAME_RESULTTIME1;
                        TickTime = fCurrTime + showresult;

                        PlayEndAnswerEff();
                        // The question starts fading out after a 0.8 s delay and takes 0.2 s.
                        ShowQuestion(false, 0.2f, 0.8f);

                    }
                    else if (fCurrTime >= (TickTime - CommonHeader.PRIVITY_GAME_MIDDLETIME2))
                    {
                        // Shows whole seconds left, truncated. Example: TickTime 20.0 and
                        // fCurrTime 17.4 leave 2.6, which shows as 2.
                        AnswerTime = (int)(TickTime - fCurrTime);
                    }
                }
                break;
            case EPrivityState.EndAnswer:
                {
                    if (fCurrTime >= TickTime)
                    {
                        State = EPrivityState.Result;

                        float showtime = CommonHeader.PRIVITY_GAME_RESULTTIME2;
                        TickTime = fCurrTime + showtime;

                        // State is set to Result first because ShowResult returns at once in any
                        // other state.
                        ShowResult();
                    }
                }
                break;
            case EPrivityState.Result:
                {
                    if (fCurrTime >= TickTime)
                    {
                        // Ends the round: the panel is hidden and State goes back to None, so
                        // later calls do nothing until the next StartProcess.
                        StartProcess(fCurrTime, false);
                    }
                }
                break;
            default:
                break;
        }
    }

    public List<AnswerInfo> AnswerLst
    {
        get { return m_AnswerLst; }
        set { m_AnswerLst = value; }
    }

    /// <summary>
    /// Reads as an empty string when the question label is missing.
    /// </summary>
    public string Question
    {
        get
        {
            if (null != m_QuestionLab)
            {
                return m_QuestionLab.text;
            }
            return string.Empty;
        }
        set
        {
            if (null != m_QuestionLab)
            {
                m_QuestionLab.text = value;
            }
        }
    }

    public EPrivityState State
    {
        get { return m_eState; }
        set { m_eState = value; }
    }

    public float TickTime
    {
        get { return m_fTickTime; }
        set { m_fTickTime = value; }
    }

    float RollTime
    {
        get { return m_fRollTime; }
        set { m_fRollTime = value; }
    }
    int Mark
    {
        get { return m_iMark; }
        set { m_iMark = value; }
    }

    /// <summary>
    /// Needs state Result, a stored response whose game index matches the current one, a
    /// controlling player and a visible panel. When any of these is missing it returns and leaves
    /// the stored message untouched.
    /// </summary>
    public void ShowResult()
    {
        if (State != EPrivityState.Result || null == GUIBase.m_MusicDemoMain.LoversModeGameMsg
            || null == GUIBase.m_MusicDemoMain.LoversModeGameMsg.AqGameResp
            || GUIBase.m_MusicDemoMain.LoversModeGameMsg.GameIndex != GUIBase.m_MusicDemoMain.LoversIndexGameIndex
            || null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer || !IsShow())
        {
            return;
        }

        LoversAQGameResp resp = GUIBase.m_MusicDemoMain.LoversModeGameMsg.AqGameResp;
        LoversGame game = GlobalScriptInstanceMgr.Instance._MusicMain.GetAthleticsGame();
        if (null == game)
        {
            return;
        }
        PrivityTest data = GlobalScriptInstanceMgr.Instance._DataLoader.GetPrivityTest((int)game.GameId);
        if (null == data)
        {
            return;
        }
        // The result group is shown, the score roll starts toward resp.Mark and the effect for
        // resp.Result plays, before the answers are filled in.
        ActiveResultGroup(true);
        StartRollScore(resp.Mark);
        PlayRltEff((EInputResult)resp.Result);

        // Disables every collider so no answer can be picked after the result is shown.
        if (null != AnswerLst)
        {
            for (int i = 0; i < AnswerLst.Count; i++)
            {
                if (null == AnswerLst[i])
                {
                    continue;
                }
                AnswerLst[i].EnableBox(false);
            }
        }

        bool bSelfShow = false;
        bool bOtherShow = false;
        // IndexMap pairs a character id with the chosen answer index. An observer sees the first
        // entry in the self label and the second in the other label, in enumeration order, and
        // later entries are ignored. A player sees their own entry in the self label and any other
        // entry in the other label, where the last one written wins.
        if (null != resp.IndexMap)
        {
            int i = 0;
            var iter = resp.IndexMap.GetEnumerator();
            while (iter.MoveNext())
            {
                string szAnswer = string.Empty;
                // An index past the end of data.Answers gives empty text, but the label is still
                // marked to be shown.
                if (null != data.Answers && iter.Current.Value < data.Answers.Count)
                {
                    szAnswer = data.Answers[iter.Current.Value];
                }

                if (GlobalScriptInstanceMgr.Instance._PlayerControl.IsObserver(GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId))
                {
                    if (i == 0)
                    {
                        if (null != m_SelfAnswerLab && null != m_SelfAnswerLab.gameObject)
                        {
                            m_SelfAnswerLab.text = szAnswer;
                            bSelfShow = true;
                        }
                    }
                    else if (i == 1)
                    {
                        if (null != m_OhterAnswerLab && null != m_OhterAnswerLab.gameObject)
                        {
                            m_OhterAnswerLab.text = szAnswer;
                            bOtherShow = true;
                        }
                    }
                }
                else
                {
                    if (iter.Current.Key == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId)
                    {
                        if (null != m_SelfAnswerLab && null != m_SelfAnswerLab.gameObject)
                        {
                            m_SelfAnswerLab.text = szAnswer;
                            bSelfShow = true;
                        }
                    }
                    else
                    {
                        if (null != m_OhterAnswerLab && null != m_OhterAnswerLab.gameObject)
                        {
                            m_OhterAnswerLab.text = szAnswer;
                            bOtherShow = true;
                        }
                    }
                }
                i++;
            }
        }
        // A label that got no entry is hidden, so an empty result shows neither answer.
        if (null != m_SelfAnswerLab && null != m_SelfAnswerLab.gameObject)
        {
            m_SelfAnswerLab.gameObject.SetActive(bSelfShow);
        }
        if (null != m_OhterAnswerLab && null != m_OhterAnswerLab.gameObject)
        {
            m_OhterAnswerLab.gameObject.SetActive(bOtherShow);
        }

        TSAnswerGroup(true);

        // Clears the message so each response is shown only once.
        GUIBase.m_MusicDemoMain.LoversModeGameMsg = null;
    }
    public void ActiveAnswerTimeLab(bool bActive)
    {
        if (null != m_AnswerTimeLab && null != m_AnswerTimeLab.gameObject)
        {
            m_AnswerTimeLab.gameObject.SetActive(bActive);
        }
    }

    /// <summary>
    /// The value lives only in the label text. The getter parses it back and returns 0 when the
    /// label is missing or the text is not a number.
    /// </summary>
    public int AnswerTime
    {
        get
        {
            int count = 0;
            if (null != m_AnswerTimeLab)
            {
                Int32.TryParse(m_AnswerTimeLab.text, out count);
            }
            return count;
        }
        set
        {
            if (null != m_AnswerTimeLab)
            {
                m_AnswerTimeLab.text = value.ToString();
            }
        }
    }

    /// <summary>
    /// Fades the whole question group toward white to show it or toward clear to hide it, over
    /// fDurtime after fDelay seconds.
    /// </summary>
    public void ShowQuestion(bool bPlay, float fDurtime, float fDelay)
    {
        if (null != m_QuestionGroup)
        {
            Color ToColor = bPlay ? Color.white : Color.clear;
            TweenColorRecursion(m_QuestionGroup, fDurtime, fDelay, ToColor);
        }
    }

    /// <summary>
    /// Each Play*Eff method follows the same steps: it parents a new effect under Main at the
    /// origin with unit scale, destroys it after a delay and plays a sound. The sound still plays
    /// when creating the effect fails, but nothing plays when Main is missing.
    /// </summary>
    public void PlayBegin1Eff()
    {
        if (null == m_MainObj)
        {
            return;
        }
        GameObject effObj = EffectTools.Instance.CreateEffectObject(m_iEffBegin1Uid, true);
        if (null != effObj)
        {
            effObj.transform.parent = m_MainObj.transform;
            effObj.transform.localPosition = Vector3.zero;
            effObj.transform.localScale = Vector3.one;
            effObj.SetActive(true);

            // The Begin1 effect lives a fixed 10 seconds, whatever PRIVITY_GAME_BEGINTIME1 is.
            MonoBehaviour.Destroy(effObj, 10f);
        }
        SoundTools.PlaySound(SOUND_ID.SOUND_ID_LOVERSMODE_002);
    }

    public void PlayBegin2Eff()
    {
        if (null == m_MainObj)
        {
            return;
        }
        GameObject effObj = EffectTools.Instance.CreateEffectObject(m_iEffBegin2Uid, true);
        if (null != effObj)
        {
            effObj.transform.parent = m_MainObj.transform;
            effObj.transform.localPosition = Vector3.zero;
            effObj.transform.localScale = Vector3.one;
            effObj.SetActive(true);

            // Lives as long as the Begin2 phase.
            MonoBehaviour.Destroy(effObj, CommonHeader.PRIVITY_GAME_BEGINTIME2);
        }
        SoundTools.PlaySound(SOUND_ID.SOUND_ID_LOVERSMODE_003);
    }

    public void PlayShowQuestionEff()
    {
        if (null == m_MainObj)
        {
            return;
        }
        GameObject effObj = EffectTools.Instance.CreateEffectObject(m_iEffShowQuestionUid, true);
        if (null != effObj)
        {
            effObj.transform.parent = m_MainObj.transform;
            effObj.transform.localPosition = Vector3.zero;
            effObj.transform.localScale = Vector3.one;
            effObj.SetActive(true);

            // Lives through both the Begin3 and the Answer phases.
            MonoBehaviour.Destroy(effObj, CommonHeader.PRIVITY_GAME_MIDDLETIME1 +CommonHeader.PRIVITY_GAME_MIDDLETIME2);
        }
        SoundTools.PlaySound(SOUND_ID.SOUND_ID_LOVERSMODE_004);
    }

    public void PlayEndAnswerEff()
    {
        if (null == m_MainObj)
        {
            return;
        }
        GameObject effObj = EffectTools.Instance.CreateEffectObject(m_iEffEndAnswerUid, true);
        if (null != effObj)
        {
            effObj.transform.parent = m_MainObj.transform;
            effObj.transform.localPosition = Vector3.zero;
            effObj.transform.localScale = Vector3.one;
            effObj.SetActive(true);

            // Lives through both the EndAnswer and the Result phases.
            MonoBehaviour.Destroy(effObj, CommonHeader.PRIVITY_GAME_RESULTTIME1 + CommonHeader.PRIVITY_GAME_RESULTTIME2);
        }
        SoundTools.PlaySound(SOUND_ID.SOUND_ID_LOVERSMODE_005);
    }

    public void PlayRltEff(EInputResult eRlt)
    {
        if (null == m_MainObj)
        {
            return;
        }
        int uid = 0;
        switch(eRlt)
        {
            case EInputResult.EInputResult_Perfect:
                {
                    uid = m_iEffPerfectUid;
                }
                break;
            case EInputResult.EInputResult_Good:
                {
                    uid = m_iEffGoodUid;
                }
                break;
            case EInputResult.EInputResult_Miss:
                {
                    uid = m_iEffMissUid;
                }
                break;
            // Result values other than Perfect, Good and Miss return before any effect or sound.
            default:
                return;
        }
        GameObject effObj = EffectTools.Instance.CreateEffectObject(uid, true);
        if (null != effObj)
        {
            effObj.transform.parent = m_MainObj.transform;
            effObj.transform.localPosition = Vector3.zero;
            effObj.transform.localScale = Vector3.one;
            effObj.SetActive(true);

            MonoBehaviour.Destroy(effObj, CommonHeader.PRIVITY_GAME_RESULTTIME2);
        }
        SoundTools.PlaySound(SOUND_ID.SOUND_ID_LOVERSMODE_006);
    }

    /// <summary>
    /// Highlights every slot whose EventId equals iEventId and disables all colliders, so the
    /// player can pick only once per round. An id that matches no slot still locks the slots.
    /// </summary>
    public void SelAnswer(int iEventId)
    {
        if (null == AnswerLst)
        {
            return;
        }
        for (int i = 0; i < AnswerLst.Count; i++)
        {
            if (null == AnswerLst[i])
            {
                continue;
            }
            if (AnswerLst[i].EventId == iEventId)
            {
                AnswerLst[i].Select(true);
            }
            AnswerLst[i].EnableBox(false);
        }
    }

    public void ActiveResultGroup(bool bActive)
    {
        if (null != m_ResultGroup)
        {
            m_ResultGroup.SetActive(bActive);
        }
    }

    /// <summary>
    /// Plays both answer tweens forward when bPlay is true and in reverse when it is false.
    /// </summary>
    public void TSAnswerGroup(bool bPlay)
    {
        if (null != m_AnswerGroup1TS)
        {
            m_AnswerGroup1TS.Play(bPlay);
        }
        if (null != m_AnswerGroup2TS)
        {
            m_AnswerGroup2TS.Play(bPlay);
        }
    }
    /// <summary>
    /// Registers RollScore on the main loop with a deadline on Time.realtimeSinceStartup, so the
    /// roll does not depend on the fCurrTime given to UpdateGame.
    /// </summary>
    void StartRollScore(int iMark)
    {
        RollTime = Time.realtimeSinceStartup + CommonHeader.PRIVITY_GAME_SCOREROLLTIME;

        Mark = iMark;

        MainLoopScript.AddUpdateHandler(EUpdatePriority.Realtime, new MainLoopScript.UpdateHandler(RollScore));
        SoundTools.PlaySound(SOUND_ID.SOUND_ID_LOVERSMODE_013);
    }

    /// <summary>
    /// Reset also calls this, so starting or stopping a round ends any roll still running.
    /// </summary>
    void StopRollScore()
    {
        RollTime = 0f;
        MainLoopScript.DelUpdateHandler(new MainLoopScript.UpdateHandler(RollScore));
    }

    /// <summary>
    /// Before the deadline, each call shows a value that PlayStatLogic computes from Mark. At or
    /// after the deadline it unregisters itself and shows Mark exactly. Example: a Mark of 80 ends
    /// with the label reading +80.
    /// </summary>
    public void RollScore(float fDetal)
    {
        int score = 0;

        if (Time.realtimeSinceStartup >= RollTime)
        {
            StopRollScore();

            score = Mark;
        }
        else
        {
            score = PlayStatLogic.Instance.RollValue(Mark);
        }

        if (null != m_ScoreLab)
        {
            m_ScoreLab.text = "+" + score.ToString();
        }
    }
}
