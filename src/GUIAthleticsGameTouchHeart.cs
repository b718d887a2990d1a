/*
 * Runs a timed red-heart mini-game screen. StartProcess resets the screen and, when starting,
 * loads per-game settings and enters the intro. UpdateGame is called with the current time and
 * steps through Begin1, Begin2, TouchHeart, Wait and Result, each ending once the clock passes
 * TickTime. During TouchHeart it shows a countdown, regularly sends a lovers-mode game message
 * carrying the touch layer's index, and UpdateGas advances the two heart sliders from queued end
 * times. ShowResult fills the score panel from the stored reply, and the Result timeout calls
 * StartProcess(false) to hide and reset. OnInitMainUI must run first to bind widgets and load the
 * five effect assets that OnDestroyUI deletes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ZenmeTec;

//-------------------------------------------------------------------
// 
//红心专场小游戏界面
// 
//-------------------------------------------------------------------
public class GUIAthleticsGameTouchHeart : GUIBase
{
    /// <summary>
    /// Its m_eType is set from the game's red-heart config, and its m_bIndex is the value sent in
    /// each game message.
    /// </summary>
    AthleticsGameTouchHeartEvent m_TouchEvent;            //红心子弹交互层

    /// <summary>
    /// Countdown shown only during TouchHeart; the label holds whole seconds left.
    /// </summary>
    GameObject m_TouchTimeGroup;
    UILabel m_TouchTimeLab;

    /// <summary>
    /// Slider value is a heart index divided by MoveMax, so it runs from 0 to 1.
    /// </summary>
    UISlider m_LeftHeartSlider;                           //左侧红心
    UISlider m_RightHeartSlider;                          //右侧红心
    UILabel m_TipLab;                                     //提示文本

    GameObject m_ResultGroup;               //结果组
    UILabel m_ScoreLab;                     //分数
    UISprite m_ResultSpr;                   //评价图

    /// <summary>
    /// Parents for the short-lived left and right move effects made by PlayMoveHeartEff.
    /// </summary>
    GameObject m_LeftLineObj;               //左侧粒子父对像
    GameObject m_RightLineObj;              //右侧粒子

    GameObject m_MainObj;                    //主界面对象

    /// <summary>
    /// UpdateGame follows these states in declared order; None is idle and does nothing.
    /// </summary>
    public enum ETouchHeartState
    {
        None,
        Begin1,
        Begin2,
        TouchHeart,
        Wait,                       //等待结果
        Result                      //结果
    }

    ETouchHeartState m_eState;          //状态

    /// <summary>
    /// Absolute deadline, on the same clock as fCurrTime, for leaving the current state.
    /// </summary>
    float m_fTickTime;                  //计时器
    /// <summary>
    /// Next time a periodic game message is due during TouchHeart.
    /// </summary>
    float m_fSendMsgTickTime;           //主动发协议计时器

    #region 与游戏有关的数据

    /// <summary>
    /// Divisor for slider values; zero makes SetHeartIndex skip updating the sliders.
    /// </summary>
    int m_iMoveMax;                  //左右移动红心最多次数

    int m_iPerMoveNeedValue;         //每次比划或移动需要加血值

    /// <summary>
    /// Handles returned by EffectTools.LoadAsset in OnInitMainUI, used to create effect objects and
    /// freed in OnDestroyUI.
    /// </summary>
    int m_iLeftHeartEffUniqueId;        //左移动爱心加血红心起始粒子ID
    int m_iRightHeartEffUniqueId;       //右移动爱心加血红心起始粒子ID
    int m_iHeartEffUniqueId;            //红心特效ID
    GameObject m_HeartEffObj;           //红心特效对象

    int m_iAddGasEffUniqueId;           //比划或移动时的左右红心加血特效ID

    /// <summary>
    /// Ascending end times; UpdateGas only checks the first entry, so an out-of-order later time
    /// would hold back earlier ones.
    /// </summary>
    List<float> m_fLeftAddGasEndTimeLst;        //加血时左侧结束时间组
    List<float> m_fRightAddGasEndTimeLst;        //加血时右侧结束时间组

    int m_iRltEffUniqueId;
    GameObject m_RltEffObj;                     //结果粒子组

    /// <summary>
    /// Byte counters, so 0 to 255; UpdateGas subtracts the pending queue length from them before
    /// showing them.
    /// </summary>
    byte m_bLeftHeartIndex;
    byte m_bRightHeartIndex;

    #endregion

    #region 基础函数
    public GUIAthleticsGameTouchHeart()
    {
    }

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // Without the root object no widgets can be found, so nothing is bound or loaded.
        if (null == m_UIObject)
        {
            return;
        }

        // Every widget is looked up by path under the root; a missing path leaves its field null,
        // and later methods check for null before using it.
        m_TouchEvent = NGUITools.FindChildComponent<AthleticsGameTouchHeartEvent>(m_UIObject, "Main");
        m_TouchTimeGroup = NGUITools.FindChild(m_UIObject, "Main/Number");
        m_TouchTimeLab = NGUITools.FindChildComponent<UILabel>(m_UIObject, "Main/Number/Label");

        m_LeftHeartSlider = NGUITools.FindChildComponent<UISlider>(m_UIObject, "Main/LeftHeart/ProgressBar");
        m_RightHeartSlider = NGUITools.FindChildComponent<UISlider>(m_UIObject, "Main/RightHeart/ProgressBar");
        m_TipLab = NGUITools.FindChildComponent<UILabel>(m_UIObject, "Main/Tip");

        m_ResultGroup = NGUITools.FindChild(m_UIObject, "Main/Stat");
        m_ScoreLab = NGUITools.FindChildComponent<UILabel>(m_UIObject, "Main/Stat/Score");
        m_ResultSpr = NGUITools.FindChildComponent<UISprite>(m_UIObject, "Main/Stat/Stat");

        m_LeftLineObj = NGUITools.FindChild(m_UIObject, "Main/Light/Light");
        m_RightLineObj = NGUITools.FindChild(m_UIObject, "Main/Light/Light1");

        m_MainObj = NGUITools.FindChild(m_UIObject, "Main");

        // Created here so UpdateGas and Reset can use the queues before any round starts.
        LeftAddGasEndTimeLst = new List<float>();
        RightAddGasEndTimeLst = new List<float>();

        {
            // Each of the five effects is loaded only if the data loader has a row for it;
            // otherwise its handle stays at its default value.
            ParticleTabLine pPraLine = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GAME02_LING_L);
            if (null != pPraLine)
            {
                LeftMoveEffUniqueId = EffectTools.LoadAsset(pPraLine.M_szPKGName, (EFFECT_ID)pPraLine.M_wId, pPraLine.M_szName, true);
            }

            pPraLine = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GAME02_LING_R);
            if (null != pPraLine)
            {
                RightMoveEffUniqueId = EffectTools.LoadAsset(pPraLine.M_szPKGName, (EFFECT_ID)pPraLine.M_wId, pPraLine.M_szName, true);
            }

            pPraLine = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GAME02_01);
            if (null != pPraLine)
            {
                HeartEffUniqueId = EffectTools.LoadAsset(pPraLine.M_szPKGName, (EFFECT_ID)pPraLine.M_wId, pPraLine.M_szName, true);
            }

            pPraLine = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GAME02_02);
            if( null != pPraLine)
            {
                RltEffUniqueId = EffectTools.LoadAsset(pPraLine.M_szPKGName, (EFFECT_ID)pPraLine.M_wId, pPraLine.M_szName, true);
            }

            pPraLine = GlobalScriptInstanceMgr.Instance._DataLoader.GetParData((int)EFFECT_ID.EFFECT_ID_COMMON_ATHLETICS_GAME02_03);
            if( null != pPraLine)
            {
                AddGasEffUniqueId = EffectTools.LoadAsset(pPraLine.M_szPKGName, (EFFECT_ID)pPraLine.M_wId, pPraLine.M_szName, true);
            }
        }

        

        // The screen starts hidden until StartProcess(..., true).
        ShowUIObject(false, false);
    }

    public override void OnDestroyUI()
    {
        // Frees the five assets loaded in OnInitMainUI.
        EffectTools.Instance.Delete(LeftMoveEffUniqueId);
        EffectTools.Instance.Delete(RightMoveEffUniqueId);
        EffectTools.Instance.Delete(HeartEffUniqueId);
        EffectTools.Instance.Delete(AddGasEffUniqueId);
        EffectTools.Instance.Delete(RltEffUniqueId);
    }

    public override void OnFocus(object obj)
    {
        
    }
    #endregion

    #region  流程
    //
    //  重置
    //
    public void Reset()
    {
        // Clears all per-round state so a new round or a shutdown starts from None with empty
        // queues and zeroed hearts.
        TickTime = 0;

        State = ETouchHeartState.None;

        if (null != m_TouchEvent )
        {
            m_TouchEvent.ResetData();
        }

        // Removes the result effect from the previous round, both the loaded handle and the scene
        // object.
        if (null != RltEffObj )
        {
            EffectTools.Instance.Delete(RltEffUniqueId);
            GameObject.DestroyImmediate(RltEffObj);
        }

        // Lists are cleared or recreated so UpdateGas never meets null.
        if( null != LeftAddGasEndTimeLst )
        {
            LeftAddGasEndTimeLst.Clear();
        }
        else
        {
            LeftAddGasEndTimeLst = new List<float>();
        }

        if (null != RightAddGasEndTimeLst)
        {
            RightAddGasEndTimeLst.Clear();
        }
        else
        {
            RightAddGasEndTimeLst = new List<float>();
        }

        LeftHeartIndex = 0;
        RightHeartIndex = 0;
    }
    //
    // 开始结束消息后成程
    //
    public void StartProcess(float fCurrTime,bool bStart)
    {
        // Visibility follows bStart, and Reset runs in both cases; an end call therefore hides the
        // screen and stops UpdateGame, which only works while shown.
        ShowUIObject(bStart, false);
        Reset();

        if (!bStart)
        {
            ClientLog.Instance.LogEx("AthleticsTouchHeartGame end time:" + fCurrTime);
            return;
        }

        ClientLog.Instance.LogEx("AthleticsTouchHeartGame begin time:" + fCurrTime);

        // The intro is split into two halves; Begin1 lasts the first half of
        // TOUCHHEART_GAME_BEGINTIME.
        TickTime = fCurrTime + CommonHeader.TOUCHHEART_GAME_BEGINTIME * 0.5f;

        State = ETouchHeartState.Begin1;

        // State is already Begin1 here, so if the game or its red-heart config is missing the
        // round still runs, but with the previous MoveMax and touch type.
        LoversGame game = GlobalScriptInstanceMgr.Instance._MusicMain.GetAthleticsGame();

        if( null == game )
        {
            return;
        }

        int gameId = game.GameId;

        RedHeartType redType = GlobalScriptInstanceMgr.Instance._DataLoader.GetRedHeartType(gameId);

        if (null == redType)
        {
            return;
        }

        // MaxMove sets the slider scale; for example, with MaxMove 10 an index of 3 shows 0.3.
        MoveMax = redType.MaxMove;
        PerMoveNeedValue = redType.EveryOperate;

        if (null != m_TouchEvent)
        {
            m_TouchEvent.m_eType = (ETouchHeartType)redType.Type;
        }

        //比划还是挪动的红心起始

        SetHeartIndex(true, 0);

        SetHeartIndex(false, 0);

        Tip = redType.Describe;

        ActiveTip(false);

        PlayHeartEff(false);

        TimeLab = 0;

        ActiveTimer(false);

        ActiveResultGroup(false);
    }

    /// <summary>
    /// Strict greater-than checks mean each state lasts at least its duration; one call makes at
    /// most one state change.
    /// </summary>
    public void UpdateGame(float fCurrTime)
    {
        if( !IsShow() )
        {
            return;
        }

        switch (State)
        {
            case ETouchHeartState.Begin1:
                {
                    if (fCurrTime > TickTime)
                    {
                        State = ETouchHeartState.Begin2;
                        // Second half of the intro: the tip and the opening heart effect appear
                        // now.
                        float middleTime = CommonHeader.TOUCHHEART_GAME_BEGINTIME * 0.5f;
                        TickTime = fCurrTime + middleTime;

                        ActiveTip(true);

                        PlayHeartEff(true);
                    }
                }
                break;
            case ETouchHeartState.Begin2:
                {
                    if (fCurrTime > TickTime)
                    {
                        State = ETouchHeartState.TouchHeart;
                        // The touch phase lasts TOUCHHEART_GAME_MIDDLETIME, and the first periodic
                        // send is scheduled one send interval from now.
                        TickTime = fCurrTime + CommonHeader.TOUCHHEART_GAME_MIDDLETIME;

                        SendMsgTickTime = fCurrTime + m_MusicDemoMain.GetTouchHeartSendMsgTime();

                        ActiveTimer(true);
                    }
                }
                break;
            case ETouchHeartState.TouchHeart:
                {
                    if (fCurrTime > TickTime)
                    {
                        State = ETouchHeartState.Wait;
                        // On timeout a final message is sent before the wait; m_TouchEvent is not
                        // null-checked on this path, unlike the periodic send below.
                        float waitTime = CommonHeader.TOUCHHEART_GAME_WAITTIME;

                        TickTime = fCurrTime + waitTime;

                        //主动发一协议再等待
                        m_MusicDemoMain.Send_LoversModeGameMsg(EAthleticsGameType.TouchHeart, m_TouchEvent.m_bIndex);

                        ActiveTimer(false);

                        ActiveTip(false);

                        PlayHeartEff(false);

                        ShowResult();
                    }
                    else
                    {
                        // Adding 1 before truncating shows the countdown rounded up: with 2.3
                        // seconds left, 3.3 truncates to 3, and it shows 1 until the final second
                        // ends.
                        TimeLab =(int)(TickTime - fCurrTime + 1 );
                    }
                    //定时发送
                    if (fCurrTime > SendMsgTickTime)
                    {
                        SendMsgTickTime = fCurrTime + m_MusicDemoMain.GetTouchHeartSendMsgTime();

                        if (null != m_TouchEvent)
                        {
                            m_MusicDemoMain.Send_LoversModeGameMsg(EAthleticsGameType.TouchHeart, m_TouchEvent.m_bIndex);
                        }
                    }

                    // Heart fills keep being applied in TouchHeart and Wait, so queued fills
                    // finish after input ends.
                    UpdateGas(fCurrTime);
                }
                break;
            case ETouchHeartState.Wait:
                {
                    if (fCurrTime > TickTime)
                    {
                        // Result lasts TOUCHHEART_GAME_RESULTTIME, then a stop call hides and
                        // resets the screen.
                        State = ETouchHeartState.Result;
                        TickTime = fCurrTime + CommonHeader.TOUCHHEART_GAME_RESULTTIME;
                    }
                    UpdateGas(fCurrTime);
                }
                break;
            case ETouchHeartState.Result:
                {
                    if (fCurrTime > TickTime)
                    {
                        StartProcess(fCurrTime, false);
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Pops at most one due entry per side each call and shows the index minus what is still
    /// queued; for example, index 5 with 3 queued, once the first is due, shows 5 - 2 = 3.
    /// </summary>
    void UpdateGas(float fCurrTime)
    {
        if (null != LeftAddGasEndTimeLst && LeftAddGasEndTimeLst.Count >= 1)
        {
            if (fCurrTime >= LeftAddGasEndTimeLst[0])
            {
                LeftAddGasEndTimeLst.RemoveAt(0);

                PlayAddGasEff();
                SetHeartIndex(true, (byte)(LeftHeartIndex - LeftAddGasEndTimeLst.Count));
            }
        }

        if (null != RightAddGasEndTimeLst && RightAddGasEndTimeLst.Count >= 1)
        {
            if (fCurrTime >= RightAddGasEndTimeLst[0])
            {
                RightAddGasEndTimeLst.RemoveAt(0);

                PlayAddGasEff();
                SetHeartIndex(false, (byte)(RightHeartIndex - RightAddGasEndTimeLst.Count));
            }
        }
    }

    /// <summary>
    /// Only acts in Result state when the stored reply has a touch-heart response whose GameIndex
    /// matches the current lovers game index; otherwise it is a no-op.
    /// </summary>
    public void ShowResult()
    {
        if (State != ETouchHeartState.Result || m_MusicDemoMain.LoversModeGameMsg == null
            || m_MusicDemoMain.LoversModeGameMsg.TouchHeartGameResp == null || m_MusicDemoMain.LoversModeGameMsg.GameIndex != m_MusicDemoMain.LoversIndexGameIndex)
        {
            return;
        }

        ZenmeTec.LoversTouchHeartGameResp resp = m_MusicDemoMain.LoversModeGameMsg.TouchHeartGameResp;

        ActiveResultGroup(true);
        //设置总得分
        if (null != m_ScoreLab)
        {
            m_ScoreLab.text = resp.Mark.ToString();
        }

        if (null != m_ResultSpr)
        {
            
            // The evaluation sprite is hidden when the result maps to no sprite name.
            bool bVisible = true;
            //设置结果
            string szResultSprName = AthleticsGameMgr.Instance.GetResultSprName((EInputResult)resp.Result);

            if (string.IsNullOrEmpty(szResultSprName))
            {
                bVisible = false;
            }

            m_ResultSpr.spriteName = szResultSprName;
            m_ResultSpr.MakePixelPerfect();

            if (null != m_ResultSpr)
            {
                m_ResultSpr.transform.gameObject.SetActive(bVisible);
            }
        }

        // Only result value 4 shows the result effect; the object is created once and reused while
        // RltEffObj is set.
        if (resp.Result == 4 && null != m_MainObj)
        {
            if (null == RltEffObj)
            {
                RltEffObj = EffectTools.Instance.CreateEffectObject(RltEffUniqueId,true);
            }

            if (null != RltEffObj)
            {
                RltEffObj.transform.parent = m_MainObj.transform;

                RltEffObj.transform.localPosition = Vector3.zero;

                RltEffObj.transform.localScale = Vector3.one;

                RltEffObj.SetActive(true);
            }
        }
    }

    //是否显示
    public void Active(bool bActive)
    {
        // Toggles the root object directly, unlike StartProcess, which goes through ShowUIObject.
        if (null != m_UIObject)
        {
            m_UIObject.SetActive(bActive);
        }
    }
    #endregion

    #region 数据

    //状态
    public ETouchHeartState State
    {
        // Read and written by UpdateGame; Reset sets it to None.
        get { return m_eState; }
        set { m_eState = value; }
    }

    //计时器
    public float TickTime
    {
        // Compared with fCurrTime, so both must use the same clock.
        get { return m_fTickTime; }
        set { m_fTickTime = value; }
    }

    //主动发协议计时器
    public float SendMsgTickTime
    {
        get { return m_fSendMsgTickTime; }
        set { m_fSendMsgTickTime = value; }
    }
    #endregion

    /// <summary>
    /// 底部计时器
    /// </summary>
    #region 底部计时器
    public void ActiveTimer(bool bActive)
    {
        // The countdown group is shown when TouchHeart begins and hidden on timeout or restart.
        if (null != m_TouchTimeGroup)
        {
            m_TouchTimeGroup.SetActive(bActive);
        }
    }

    /// <summary>
    /// The getter parses the label text back to a number and returns 0 if the label is missing or
    /// not a number; the setter writes the decimal string.
    /// </summary>
    public int TimeLab
    {
        get
        {
            int iLab = 0;

            if (null != m_TouchTimeLab)
            {
                int.TryParse(m_TouchTimeLab.text, out iLab);
            }

            return iLab;
        }

        set
        {
            if (null != m_TouchTimeLab)
            {
                m_TouchTimeLab.text = value.ToString();
            }
        }
    }
    #endregion 

    /// <summary>
    /// 操作提示
    /// </summary>
    #region 操作提示
    public string Tip
    {
        // The text comes from the red-heart config's Describe on start; returns an empty string if
        // the label is missing.
        get
        {
            if (null != m_TipLab)
            {
                return m_TipLab.text;
            }

            return string.Empty;
        }

        set
        {
            if (null != m_TipLab)
            {
                m_TipLab.text = value;
            }
        }
    }

    /// <summary>
    /// Shown from Begin2 through the touch phase, then hidden.
    /// </summary>
    public void ActiveTip(bool bActive)
    {
        if (null != m_TipLab && null != m_TipLab.gameObject)
        {
            m_TipLab.gameObject.SetActive(bActive);
        }
    }
    #endregion

    //设置心的值
    #region  设置心的值

    public void SetHeartIndex(bool bLeft,byte bIndex)
    {
        // bLeft picks the slider; the value is bIndex / MoveMax as a float, with no clamping in
        // this method.
        UISlider slider = bLeft ? m_LeftHeartSlider : m_RightHeartSlider;

        if( null != slider && MoveMax != 0)
        {
            slider.sliderValue = (float)bIndex / MoveMax;
        }
    }

    #endregion

    #region 结果组
    /// <summary>
    /// Shown by ShowResult once a matching reply exists; hidden when a round starts.
    /// </summary>
    public void ActiveResultGroup(bool bActive)
    {
        if (null != m_ResultGroup)
        {
            m_ResultGroup.SetActive(bActive);
        }
    }
    #endregion

    //特效及特效相关
    #region 特效与特效数据

    void PlayHeartEff(bool bPlay)
    {
        // Creates the opening heart effect the first time, then reuses it; each call re-parents it
        // to the main object at its origin with unit scale and sets its visibility.
        if (null == m_MainObj)
        {
            return;
        }

        if (null == HeartEffObj)
        {
            HeartEffObj = EffectTools.Instance.CreateEffectObject(HeartEffUniqueId, true);
        }

        if (null != HeartEffObj)
        {
            HeartEffObj.transform.parent = m_MainObj.transform;

            HeartEffObj.transform.localPosition = Vector3.zero;

            HeartEffObj.transform.localScale = Vector3.one;

            HeartEffObj.SetActive( bPlay );
        }
    }

    /// <summary>
    /// Each call makes a new effect under the left or right light object, which Unity destroys
    /// after TOUCHHEART_MOVE_HEART_DURTIME, so rapid calls can overlap.
    /// </summary>
    public void PlayMoveHeartEff(bool bLeft)
    {
        int effUniqueId = 0;
        GameObject parentObj = null;
        if (bLeft)
        {
            effUniqueId = LeftMoveEffUniqueId;
            parentObj = m_LeftLineObj;
        }
        else
        {
            effUniqueId = RightMoveEffUniqueId;
            parentObj = m_RightLineObj;
        }

        if (null != parentObj)
        {

            GameObject movEffObj = EffectTools.Instance.CreateEffectObject(effUniqueId, true);

            if (null != movEffObj)
            {
                movEffObj.transform.parent = parentObj.transform;

                movEffObj.transform.localPosition = Vector3.zero;

                movEffObj.transform.localScale = Vector3.one;

                movEffObj.SetActive(true);

                GameObject.Destroy(movEffObj, CommonHeader.TOUCHHEART_MOVE_HEART_DURTIME);
            }
        }
    }

    /// <summary>
    /// UpdateGas calls this once per fill it applies; each copy is destroyed after
    /// TOUCHHEART_ADD_GAS_DURTIME.
    /// </summary>
    public void PlayAddGasEff()
    {
        if (null == m_MainObj)
        {
            return;
        }

        GameObject addEffObj = EffectTools.Instance.CreateEffectObject(AddGasEffUniqueId, true);

        if (null != addEffObj)
        {
            addEffObj.transform.parent = m_MainObj.transform;

            addEffObj.transform.localPosition = Vector3.zero;

            addEffObj.transform.localScale = Vector3.one;

            addEffObj.SetActive(true);

            GameObject.Destroy(addEffObj, CommonHeader.TOUCHHEART_ADD_GAS_DURTIME);
        }
    }

    #region 属性数据

    //每次可点击最多次数
    public int MoveMax
    {
        // Set from the red-heart config's MaxMove in StartProcess.
        get { return m_iMoveMax; }
        set { m_iMoveMax = value; }
    }

    //每次操作Value加值
    public int PerMoveNeedValue
    {
        // Set from the config's EveryOperate and exposed here.
        get { return m_iPerMoveNeedValue; }
        set { m_iPerMoveNeedValue = value; }
    }

    //左右爱心移动类
    public int LeftMoveEffUniqueId
    {
        // Handles are zero until loaded; each is created from and deleted by EffectTools.
        get { return m_iLeftHeartEffUniqueId; }
        set { m_iLeftHeartEffUniqueId = value; }
    }

    public int RightMoveEffUniqueId
    {
        get { return m_iRightHeartEffUniqueId; }
        set { m_iRightHeartEffUniqueId = value; }
    }

    //开场红心类
    public int HeartEffUniqueId
    {
        get { return m_iHeartEffUniqueId; }
        set { m_iHeartEffUniqueId = value; }
    }

    public GameObject HeartEffObj
    {
        get { return m_HeartEffObj; }
        set { m_HeartEffObj = value; }
    }

    public int AddGasEffUniqueId
    {
        get { return m_iAddGasEffUniqueId; }
        set { m_iAddGasEffUniqueId = value; }
    }

    public int RltEffUniqueId
    {
        get { return m_iRltEffUniqueId; }
        set { m_iRltEffUniqueId = value; }
    }

    public GameObject RltEffObj
    {
        get { return m_RltEffObj; }
        set { m_RltEffObj = value; }
    }
    #endregion

    //加血时间
    public List<float> LeftAddGasEndTimeLst
    {
        // Public so other code can queue fill end times; Reset clears them each round.
        get { return m_fLeftAddGasEndTimeLst; }
        set { m_fLeftAddGasEndTimeLst = value; }
    }

    public List<float> RightAddGasEndTimeLst
    {
        get { return m_fRightAddGasEndTimeLst; }
        set { m_fRightAddGasEndTimeLst = value; }
    }

    //当前红心帧数 Left  and  Right
    public byte LeftHeartIndex
    {
        // Target fill counts per side; the shown value lags them by the number of fills still
        // queued.
        get { return m_bLeftHeartIndex; }
        set { m_bLeftHeartIndex = value; }
    }

    public byte RightHeartIndex
    {
        get { return m_bRightHeartIndex; }
        set { m_bRightHeartIndex = value; }
    }
    #endregion
}
