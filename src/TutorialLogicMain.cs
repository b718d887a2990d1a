using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Plain class, not a component, so its fields live as long as the static instance and carry over
/// from one tutorial to the next unless a method resets them.
/// </summary>
public class TutorialLogicMain
{

    /// <summary>
    /// Created on the first GetInstance call; every later call returns the same object.
    /// </summary>
    private static TutorialLogicMain s_Instance = null;
    /// <summary>
    /// Init runs only once, when the instance is first created. If "/CommonScript/GameLogic" cannot
    /// be found at that moment, the loader and UI references stay null for the life of the
    /// instance.
    /// </summary>
    public static TutorialLogicMain GetInstance()
    {
        if (s_Instance == null)
        {
            s_Instance = new TutorialLogicMain();
            s_Instance.Init();
        }
        return s_Instance;
    }

    public void Init()
    {
        // Looked up by absolute scene path; the DynamicUI, data loader and PlayerControl
        // components all have to sit on this one object.
        GameObject temp =  GameObject.Find("/CommonScript/GameLogic");
        if (null != temp)
        {
            m_DynamicUI = temp.GetComponent<DynamicUI>();
            m_ClinetLoader = temp.GetComponent<ClientDataLoader>();
            m_TutorialUI = m_DynamicUI.TutorialUI;
            m_TutorialUI_Detail = m_DynamicUI.Tutorial_DetailUI;
            m_PlayerControl = temp.GetComponent<PlayerControl>();

            // This is the only place m_bMale is written. While it is true, the code shows the F
            // name label, uses the F_ text, sound and action fields, and passes sex byte 1.
            m_bMale = true;
        }

        // Read only by PlayFeedBack, which spawns its feedback effect only when this object was
        // found.
        MusicPlayUIRoot = GameObject.Find("/UI Root (2D)/UICamera/Anchor/UIRootPanel/MusicPlayUIRoot");

        // Zero means no tutorial page is waiting for its UI; LoadUiFinish skips ShowTutorial in
        // that case.
        m_nTutorialId = 0;
    }

    /// <summary>
    /// Parallel tables: the handler at index i of m_FuncList belongs to the name at index i of
    /// m_FuncId. ShowNextPage is static so it can appear in this field initializer, and it reaches
    /// the instance through GetInstance.
    /// </summary>
    private delegate bool FuncExecHandler();
    private FuncExecHandler[] m_FuncList = new FuncExecHandler[]
    {
        ShowNextPage,
    };
    private string[] m_FuncId = new string[]
    {
        "ShowNextPage",
    };

    /// <summary>
    /// Number of traditional note slots. Slot 2 is reserved for the optional final note that
    /// CreateTrdNotes writes from nLastNote.
    /// </summary>
    private const int m_nTrdNoteCount = 3;
    /// <summary>
    /// Expected key value for each traditional slot, or -1 when the slot is empty or already hit.
    /// onPressTrdNote always checks the first slot that is not -1.
    /// </summary>
    private int[] m_nTrdNoteList = new int[m_nTrdNoteCount];

    private DynamicUI m_DynamicUI;
    private ClientDataLoader m_ClinetLoader;
    private GUITutorial m_TutorialUI;
    private GUITutorial_Detail m_TutorialUI_Detail;
    private int m_nTutorialId;

    private GameObject m_WidgetTarget;
    private GameObject MusicPlayUIRoot; //引用节点
    private Vector2 m_LastLogicPos;
    /// <summary>
    /// Live practice notes for the current page. UpdateTouchBtn and the DynClickAfterRound timer
    /// drop null entries and entries whose Obj has been destroyed.
    /// </summary>
    private IList<DynamicLogicMain.BaseNote> m_DynNoteList = new List<DynamicLogicMain.BaseNote>();   //动感界面点
    private TutorialLine m_TutoInfo;
    /// <summary>
    /// Set once ShowDisInfo has swapped in the error text. After that, ShowDisLater and ShowDisInfo
    /// return true right away, and PlaySound picks the Dis sound ids. ShowTutorial and
    /// CreateTutorial clear it.
    /// </summary>
    private bool m_ClickError;
    /// <summary>
    /// Per-slot guard so ShowTouchNote demonstrates each traditional slot only once; CreateTrdNotes
    /// clears it.
    /// </summary>
    private bool[] m_bTouchTrdBtn = new bool[3];
    private bool m_bTrdMoveHeartBeat; //自动往前推进
    private bool m_bShowTrdLine; //显示自动往前滚
    private float m_fTrdTotalBeatTime;
    private float m_fTrdCurrBeatTime;
    private float m_fTrdGoodTime;
    private float m_fTrdPerfectTime;
    /// <summary>
    /// Last realtimeSinceStartup read by Update. It starts at 0, so the first delta covers all the
    /// time since startup.
    /// </summary>
    private float m_fCurrentTime;
    /// <summary>
    /// Countdown that starts after a wrong input. When it reaches zero, UpdateHeartBeat calls
    /// ShowDisInfo.
    /// </summary>
    private float m_fShowDisTimer;
    /// <summary>
    /// Countdown set by OnNextLater. When it reaches zero, UpdateHeartBeat calls OnNext. While it
    /// is positive, CreateHandPoint does nothing.
    /// </summary>
    private float m_fOnNextTimer;
    /// <summary>
    /// -1 while unknown. Update loads it with the clip length once the sound reports it is playing
    /// and then counts it down.
    /// </summary>
    private float m_fSoundTimer = -1f;
    /// <summary>
    /// Wrong inputs on the current page. OnCoverClick forces the skip button on once this passes 3.
    /// </summary>
    private int m_nErrorCount;
    private TutorialConfig m_ClientTutoConfig;
    private int m_nLoadUiCount;
    /// <summary>
    /// Chat widget visibility saved by LoadUiFinish before it hides the widget, and written back by
    /// CloseTutorialImpl.
    /// </summary>
    private bool m_bIsShowChatWidget;
    /// <summary>
    /// Id of the tutorial voice currently playing, or -1 for none.
    /// </summary>
    private int m_nSoundId = -1;
    private Quaternion m_PlayerOldRot;
    /// <summary>
    /// These three durations are copied from the config at the start of each ShowTutorial when the
    /// config is available; otherwise they keep their earlier values, which start at 0.
    /// </summary>
    private float m_fDynBtnFlyDurationTime;     //飞行时间
    private float m_fDynBtnActiveScaleTime;     //运动缩放时间
    private float m_fDynBtnActiveCenterTime;    //运动停顿时间
    /// <summary>
    /// The value IsDoingTutorial returns. CreateTutorial sets it, and only SetTutoShown (called
    /// from OnCloseTutorial) clears it.
    /// </summary>
    private bool m_bIsTutoShown;
    private PlayerControl m_PlayerControl;
    private Vector3 m_PlayerOldPos = Vector3.zero;
    private Vector3 m_PlayerOldScale = Vector3.zero;
    /// <summary>
    /// True once InitStage has entered the tutorial stage. It stops the stage from being entered
    /// again, and it makes CloseTutorialImpl destroy all UI rather than only the tutorial UIs.
    /// </summary>
    private bool m_bShowStage;
    /// <summary>
    /// Set when OnCreatePlayerSceneDone hides and moves the real player. ResetPlayerControl
    /// restores that player only while this is set.
    /// </summary>
    private bool m_bSetPlayer;
    private bool m_bPlayingSound;
    /// <summary>
    /// Automatic advance countdown in seconds, or -1 when the page has no timer. ShowTutorial sets
    /// it from TimerToNext.
    /// </summary>
    private float m_fTimerToNext = -1f;
    /// <summary>
    /// Countdown for the demo shown on DynClickAfterRound and TrdJudge pages; -1 disables it.
    /// </summary>
    private float m_fTouchTimer;
    /// <summary>
    /// 0 for the full tutorial, 1 for dynamic only, 2 for traditional only. ChangeTutoPage uses it
    /// to pick the end id that closes the tutorial.
    /// </summary>
    private int m_nStartTutoType;
    private bool m_bMale = true;

    /// <summary>
    /// Cached on first read from the loader's client config; it assumes m_ClinetLoader is set.
    /// </summary>
    public TutorialConfig ClientTutoConfig
    {
        get
        {
            if (m_ClientTutoConfig == null)
            {
                m_ClientTutoConfig = m_ClinetLoader.GetClientCfg().tutorialConfig;
            }
            return m_ClientTutoConfig;
        }
    }

    /// <summary>
    /// Prefix joined directly with each line's SzWidgetName, so widget names must begin with their
    /// own "/".
    /// </summary>
    private  string rootPath = "/UI Root (2D)/UICamera/Anchor/UIRootPanel";

    private GameObject m_CurrentMarquee;
    /// <summary>
    /// Holds a realtimeSinceStartup timestamp taken when a DynSeries note is created; 0 means no
    /// follow-up note is pending.
    /// </summary>
    private float m_nSeriesPoint;
    /// <summary>
    /// Hand-hint guards for UpdateTouchBtn: the first covers the main hint, the second the extra
    /// hint on DynSeries and DynLink pages. CreateDynamicNote resets both.
    /// </summary>
    private bool m_bCreatedHandBtn;
    private bool m_bCreatedHandBtn2;
    private int m_iTapEffectUniqueId1;          //特效 -- Normal1下落特效
    private int m_iTapEffectUniqueId2;          //特效 -- Normal0下落特效
    private int m_iTapEffectUniqueId3;          //特效 -- Combo100下落特效
    private int m_iTapEffectUniqueId4;          //特效 -- 连击点下落特效
    private int m_iHoldEffectUniqueId;          //特效 -- 长按
    private int m_iNewPlayerEffectUniqueId;     //特效 -- 新手引导
    /// <summary>
    /// Lifetime of the new-player effect in seconds. LoadCommonEffect reads it from the ini file
    /// with a default of 0.5; until then it is 0.
    /// </summary>
    private float NEWPLAYER_EFF_DURTIME;  //持续只删除
    /// <summary>
    /// Temporary dance avatar shown inside the tutorial UI, separate from the player's own
    /// controlled character.
    /// </summary>
    private DancePlayer m_SecPlayer;

    /// <summary>
    /// Lines whose animations are set up on m_SecPlayer. LoadAnim uses it to skip repeats and
    /// UnloadAnim to delete them all.
    /// </summary>
    private List<TutorialLine> m_AnimToUnload = new List<TutorialLine>();

    /// <summary>
    /// Builds one tutorial page for id nTutorial: resets per-page state, shows the buttons, label,
    /// title and skip button for the line, lays the logic button over the target widget, plays the
    /// animation and voice, then creates the page's notes and the automatic advance timer.
    /// </summary>
    public void ShowTutorial(int nTutorial)
    {
        #region 设置延时消失参数和隐藏错误点击时间
        // Without a config, the three note timings keep whatever values they had before.
        if (m_ClinetLoader != null && m_ClinetLoader.GetClientCfg() != null && this.ClientTutoConfig != null)
        {
            m_fDynBtnFlyDurationTime = (float)this.ClientTutoConfig.FDynFlyDurationTime;
            m_fDynBtnActiveScaleTime = (float)this.ClientTutoConfig.FDynBtnActiveScaleTime;
            m_fDynBtnActiveCenterTime = (float)this.ClientTutoConfig.FDynBtnActiveCenterTime;
        }
        #endregion

        // Clears the countdowns and error state left over from the previous page, so an earlier
        // OnNextLater or wrong click cannot fire on this page.
        m_fShowDisTimer = 0f;
        m_fOnNextTimer = 0f;
        m_ClickError = false;
        RestoreBtns();
        m_nErrorCount = 0;
        m_CurrentMarquee = null;

        m_nTutorialId = nTutorial;
        // A missing line leaves m_TutoInfo null, which sends the next check into CloseTutorial.
        m_TutoInfo = m_ClinetLoader.GetTutorialLine(nTutorial);
        m_bShowTrdLine = false;

        // Fetched again on each page because ChangeTutoPage and OnCloseTutorial null these
        // references whenever the UIs are destroyed.
        m_TutorialUI = m_DynamicUI.TutorialUI;
        m_TutorialUI_Detail = m_DynamicUI.Tutorial_DetailUI;

        // CloseTutorial acts only while IsDoingTutorial is true, so a failed page before
        // CreateTutorial has run does nothing more than return.
        if (m_TutoInfo == null
            || null == m_DynamicUI
            || null == m_TutorialUI
            || null == GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
        {
            // 参数不全强行关闭
            CloseTutorial();
            return;
        }

        // Hides every button first, so only the buttons chosen below for this line's NBtnType are
        // left visible.
        m_TutorialUI.HideAllBtns();
        #region 记录已完成指导的Id
        // Appends "_" plus the id to the saved flag string. For example, "" becomes "_12", then
        // "_12_15". CheckTutoOpen splits it on '_' and skips the empty pieces; showing a page
        // again appends its id again.
        string tempTutorialFlag = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_TUTORIAL_FLAG);
        tempTutorialFlag = tempTutorialFlag + "_" + nTutorial.ToString();
        ConfigDB.SaveDataString(RRM_SAVEDATA.RRM_TUTORIAL_FLAG, tempTutorialFlag);
        #endregion
        if (m_TutoInfo.NBtnType == (int)Define.TUTORIAL_LINE_BTN_TYPE.BTNTYPE_NEXT)
        {
            if (m_TutorialUI.NextButton != null)
            {
                m_TutorialUI.NextButton.SetActive(true);
            }
        }
        else if (m_TutoInfo.NBtnType == (int)Define.TUTORIAL_LINE_BTN_TYPE.BTNTYPE_FINISH)
        {
            if (m_TutorialUI.FinishButton != null)
            {
                m_TutorialUI.FinishButton.SetActive(true);
            }
        }
        else if (m_TutoInfo.NBtnType == (int)Define.TUTORIAL_LINE_BTN_TYPE.BTNTYPE_OKCANCEL)
        {
            if (m_TutorialUI.OkButton != null)
            {
                m_TutorialUI.OkButton.SetActive(true);
            }
            if (m_TutorialUI.CancelButton != null)
            {
                m_TutorialUI.CancelButton.SetActive(true);
            }
        }

        #region 显示姓名
        // While m_bMale is true the F label is shown and the M label hidden; the else branch does
        // the reverse.
        if (m_bMale)
        {
            if (m_TutorialUI.NameLabel_M != null)
            {
                m_TutorialUI.NameLabel_M.SetActive(false);
            }
            if (m_TutorialUI.NameLabel_F != null)
            {
                m_TutorialUI.NameLabel_F.SetActive(true);
            }
        }
        else
        {
            if (m_TutorialUI.NameLabel_M != null)
            {
                m_TutorialUI.NameLabel_M.SetActive(true);
            }
            if (m_TutorialUI.NameLabel_F != null)
            {
                m_TutorialUI.NameLabel_F.SetActive(false);
            }
        }
        #endregion

        #region 显示指导标题
        if (m_TutorialUI.TitleImage != null)
        {
            m_TutorialUI.TitleImage.spriteName = m_TutoInfo.SzName;
            // Sizes the title widget to the sprite's inner rectangle through localScale, which
            // this UI uses as widget size in pixels.
            m_TutorialUI.TitleImage.transform.localScale = new Vector3(m_TutorialUI.TitleImage.sprite.inner.width, m_TutorialUI.TitleImage.sprite.inner.height, 1);
        }
        #endregion 

        #region 显示指导信息
        // The chosen text fades to full alpha over FNextLater seconds, which undoes the 0.1 alpha
        // fade that OnNextLater and ShowDisLater apply.
        if (!m_bMale)
        {
            if (m_TutorialUI.InfoLabel != null && null != m_TutorialUI.InfoLabelObj)
            {
                m_TutorialUI.InfoLabel.text = m_TutoInfo.SzInfo_M;


                Color oldcolor = m_TutorialUI.InfoLabel.color;
                Color newcolor = new Color(oldcolor.r, oldcolor.g, oldcolor.b, 1f);
                TweenColor.Begin(m_TutorialUI.InfoLabelObj, (float)ClientTutoConfig.FNextLater, newcolor);
            }
        }
        else
        {
            if (m_TutorialUI.InfoLabel != null && null != m_TutorialUI.InfoLabelObj)
            {
                m_TutorialUI.InfoLabel.text = m_TutoInfo.SzInfo_F;

                Color oldcolor = m_TutorialUI.InfoLabel.color;
                Color newcolor = new Color(oldcolor.r, oldcolor.g, oldcolor.b, 1f);
                TweenColor.Begin(m_TutorialUI.InfoLabelObj, (float)ClientTutoConfig.FNextLater, newcolor);
            }
        }
        #endregion

        #region 显示跳过
        // NSkip 0 hides the skip button; any other value shows it. OnCoverClick can still force it
        // on after repeated errors.
        if (m_TutoInfo.NSkip == 0)
        {
            if (m_TutorialUI.SkipButton != null)
            {
                m_TutorialUI.SkipButton.SetActive(false);
            }
        }
        else
        {
            if (m_TutorialUI.SkipButton != null)
            {
                m_TutorialUI.SkipButton.SetActive(true);
            }
        }
        #endregion
       
        #region 显示目标节点
        // The detail UI supplies an invisible logic button for this id. It is placed over the real
        // widget named by SzWidgetName, and the OnLogic* methods forward its input to that widget.
        if (m_TutorialUI_Detail != null)
        {
            //获取逻辑按钮状态
            GameObject LogicButtonState = m_TutorialUI_Detail.GetLogicButton(nTutorial);
            if (null != LogicButtonState)
            {
                LogicButtonState.SetActive(true);
            }
            m_WidgetTarget  = GameObject.Find(rootPath + m_TutoInfo.SzWidgetName);
            if (null != m_WidgetTarget && null != LogicButtonState)
            {
                //跑马灯位置纠正
                if(m_TutoInfo.NMarquee != 0)
                {
                    // Moves the logic button found for NId to the target's x and y but keeps its
                    // own z, so it stays in its layer in front of the target.
                    GameObject LogicButtonTarget = m_TutorialUI_Detail.GetLogicButton(m_TutoInfo.NId);
                    Vector3 newPosition = new Vector3(m_WidgetTarget.transform.position.x, m_WidgetTarget.transform.position.y ,
                                                        LogicButtonTarget.transform.position.z);
                    LogicButtonTarget.transform.position = newPosition;
                }


                UIButtonMessage targetUIButtonMsg = m_WidgetTarget.GetComponent<UIButtonMessage>();
                UIButtonMessage logicUIButtonMsg = LogicButtonState.GetComponent<UIButtonMessage>();
                // The target's look and feel is copied only on BTNTYPE_EXIST pages, where the
                // player must press the real control.
                if (null != logicUIButtonMsg && null != targetUIButtonMsg
                    && m_TutoInfo.NBtnType == (int)Define.TUTORIAL_LINE_BTN_TYPE.BTNTYPE_EXIST)
                {
                    BoxCollider targetBoxCollider = m_WidgetTarget.GetComponent<BoxCollider>();
                    if (null != targetBoxCollider)
                    {
                        BoxCollider logicBoxCollider = LogicButtonState.GetComponent<BoxCollider>();
                        if (null != logicBoxCollider)
                        {
                            // Matching collider centre and size gives the logic button exactly the
                            // target's hit area.
                            logicBoxCollider.center = targetBoxCollider.center;
                            logicBoxCollider.size = targetBoxCollider.size;
                        }
                    }

                    UIButton targetUIButton = m_WidgetTarget.GetComponent<UIButton>();
                    if (null != targetUIButton)
                    {
                        UIButton logicUIButton = LogicButtonState.GetComponent<UIButton>();
                        if (null != logicUIButton)
                        {
                            logicUIButton.pressed = targetUIButton.pressed;
                            logicUIButton.duration = targetUIButton.duration;
                            // Pointing the press tweens at the real widget makes the target
                            // animate when the logic button is pressed.
                            logicUIButton.tweenTarget = m_WidgetTarget;
                        }
                    }

                    UIButtonScale targetUIButtonScale = m_WidgetTarget.GetComponent<UIButtonScale>();
                    if (null != targetUIButtonScale)
                    {
                        UIButtonScale logicUIButtonScale = LogicButtonState.GetComponent<UIButtonScale>();
                        if (null != logicUIButtonScale)
                        {
                            logicUIButtonScale.pressed = targetUIButtonScale.pressed;
                            logicUIButtonScale.duration = targetUIButtonScale.duration;
                            logicUIButtonScale.tweenTarget = m_WidgetTarget.transform;
                        }
                    }

                    UIButtonOffset targetUIButtonOffset = m_WidgetTarget.GetComponent<UIButtonOffset>();
                    if (null != targetUIButtonOffset)
                    {
                        UIButtonOffset logicUIButtonOffset = LogicButtonState.GetComponent<UIButtonOffset>();
                        if (null != logicUIButtonOffset)
                        {
                            logicUIButtonOffset.pressed = targetUIButtonOffset.pressed;
                            logicUIButtonOffset.duration = targetUIButtonOffset.duration;
                            logicUIButtonOffset.tweenTarget = m_WidgetTarget.transform;
                        }
                    }

                    UIButtonSound targetUIButtonSound = m_WidgetTarget.GetComponent<UIButtonSound>();
                    if (null != targetUIButtonSound)
                    {
                        UIButtonSound logicUIButtonSound = LogicButtonState.GetComponent<UIButtonSound>();
                        if (null != logicUIButtonSound)
                        {
                            logicUIButtonSound.audioClipPKG = targetUIButtonSound.audioClipPKG;
                            logicUIButtonSound.trigger = targetUIButtonSound.trigger;
                        }
                    }

                    TweenScale targetTweenScale = m_WidgetTarget.GetComponent<TweenScale>();
                    if (null != targetTweenScale)
                    {
                        TweenScale logicTweenScale = LogicButtonState.GetComponent<TweenScale>();
                        if (null != logicTweenScale)
                        {
                            logicTweenScale.duration = targetTweenScale.duration;
                            // Tween finish events go to the real widget, so its handlers run as if
                            // it had been pressed directly.
                            logicTweenScale.eventReceiver = m_WidgetTarget;
                        }
                    }

                    TweenPosition targetTweenPosition = m_WidgetTarget.GetComponent<TweenPosition>();
                    if (null != targetTweenPosition)
                    {
                        TweenPosition logicTweenPosition = LogicButtonState.GetComponent<TweenPosition>();
                        if (null != logicTweenPosition)
                        {
                            logicTweenPosition.duration = targetTweenPosition.duration;
                            logicTweenPosition.eventReceiver = m_WidgetTarget;
                        }
                    }
                    
                }
            }
            //end  获取逻辑按钮状态
        }
        #endregion end 显示目标节点
        #region 隐藏GameMainUI
        // Hides the main UI's player avatar while the page is up; m_SecPlayer is shown in the
        // tutorial UI instead.
        if (m_DynamicUI.GameMainUI != null && m_DynamicUI.GameMainUI.IsShow() && m_DynamicUI.GameMainUI.PlayerAvatar != null)
        {
            m_DynamicUI.GameMainUI.PlayerAvatar.SetActive(false);
        }
        #endregion

        PlayAnim();

        #region 播放指导声音
        PlaySound();
        #endregion

        // DynClickAfterRound and TrdClickAfterJudge pages work on the notes left by the previous
        // page, so those are kept; every other page starts from no notes.
        if (m_TutoInfo.NMtualType != ETutorialMtualType.DynClickAfterRound
            &&m_TutoInfo.NMtualType != ETutorialMtualType.TrdClickAfterJudge )
        {
            RemoveAllNote();
        }
        #region 创建点
        CreateDynamicNote();
        #endregion

        // TimerToNext is in milliseconds. Below 100 it disables the automatic advance; for
        // example, 2500 becomes 2.5 seconds of countdown in Update.
        if (m_TutoInfo.TimerToNext < 100)
        {
            m_fTimerToNext = -1f;
        }
        else
        {
            m_fTimerToNext = m_TutoInfo.TimerToNext / 1000f;
        }
    }

    protected void RestoreBtns()
    {

    }
    /// <summary>
    /// 检查指导是否开启，如果有多个，那么选择ID最小的一个
    /// </summary>
    /// <param name="listTutoId"></param>
    /// <returns></returns>
    public int CheckTutoOpen(List<int> listTutoId)
    {
        // Returns the first id in listTutoId that the saved flag string does not contain, after
        // sorting by SortTutoInfo, or 0 when all are done. The list passed in is sorted and pruned
        // in place.
        if (listTutoId.Count < 0)
        {
            return 0;
        }
        
        //////////为测试指导留的后门【账号级别的后门，可以防止下个账号进不去正常的新手】
        string[] szListBackDoor = {"sampleacct01","sampleacct02","sampleacct03"
                                      ,"sampleacct04","sampleacct05","sampleacct06" };

        // If the logged-in account matches one entry of this fixed list, the first id is returned
        // as given, without sorting and without the completed check.
        for (int i = 0; i < szListBackDoor.Length; i++)
        {
            if (ClientLogin.Account == szListBackDoor[i])
            {
                return listTutoId[0];
            }
        }
        //////////

        int nTutoId = 0;
        listTutoId.Sort(SortTutoInfo);
        // For example, "_3_7" splits into "", "3" and "7". The empty piece is skipped, and ids 3
        // and 7 are removed from the candidates.
        string tutorialFlagString = ConfigDB.ReadDataString(RRM_SAVEDATA.RRM_TUTORIAL_FLAG);
        string[] tutorialFlagList = tutorialFlagString.Split('_');

        foreach (string flagId in tutorialFlagList)
        {
            if (string.IsNullOrEmpty(flagId))
            {
                continue;
            }
            // Int32.Parse throws on any piece that is not numeric. List.Remove removes only the
            // first occurrence, so an id that appears twice in the list survives one flag.
            int nFlagId = Int32.Parse(flagId);
            {
                listTutoId.Remove(nFlagId);
            }
        }
        // After pruning, index 0 is the lowest-ordered tutorial not yet shown.
        if (listTutoId.Count !=0)
        {
            nTutoId = listTutoId[0];
        }
        return nTutoId;
    }

    //UI加载完毕
    public void LoadUiFinish()
    {
        //for natural guide
        if (m_nTutorialId != 0)
        {
            // Saves the current chat widget state so CloseTutorialImpl can restore it, then hides
            // the widget while the page is up.
            m_bIsShowChatWidget = PublicUIMgr.Instance.ShowChatWidget;
            PublicUIMgr.Instance.ShowChatWidget = false;

            m_nLoadUiCount = 0;
            // ShowTutorial runs only here, once the tutorial UI exists. CreateTutorial reaches it
            // either through the UI load or directly when the UI is already present.
            ShowTutorial(m_nTutorialId);
        }
        //end natural guide

        OnCreatePlayerSceneDone();
    }

    /// <summary>
    /// Finds the tutorials linked to UI nUiId and returns the first unseen one by CheckTutoOpen
    /// order, or 0. A negative nCount matches any NUiCounter; for example, nUiId 5 with nCount 2
    /// keeps only lines whose NUiCounter is 2.
    /// </summary>
    public int CheckUiOpen(int nUiId, int nCount)
    {
        List<TutorialLine> listTutoLine = m_ClinetLoader.GetTutorialLine();
        if (listTutoLine != null)
        {
            List<int> listTutoId = new List<int>();
            foreach (TutorialLine item in listTutoLine)
            {
                if (item.NUiId == nUiId)
                {
                    if (nCount < 0 || item.NUiCounter == nCount)
                    {
                        listTutoId.Add(item.NId);
                    }
                }
            }
            if (listTutoId.Count > 0)
            {
                int retId = CheckTutoOpen(listTutoId);
                if (retId > 0)
                {
                    return retId;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Opening a UI starts its first unseen tutorial, whatever its counter. CreateTutorial repeats
    /// the seen check because bCheckOpened is true.
    /// </summary>
    public void OpenTutoByUI(int nUiId)
    {
        int nTutoId = CheckUiOpen(nUiId, -1);
        if (nTutoId > 0)
        {
            CreateTutorial(nTutoId, true);
        }
    }

    /// <summary>
    /// Marks the tutorial as no longer shown, stops its voice and drops the UI references so the
    /// next CreateTutorial creates the tutorial UI again. It does not destroy the UIs itself.
    /// </summary>
    public void OnCloseTutorial()
    {
        GetInstance().SetTutoShown(false);
        if (m_nSoundId >= 0)
        {
            SoundTools.StopSound((SOUND_ID)m_nSoundId);
        }
        m_nSoundId = -1;
        m_TutorialUI = null;
        m_TutorialUI_Detail = null;
    }

    public void Update()
    {
        // The delta comes from real time, so the tutorial timers keep running when Time.timeScale
        // is changed.
        float fTimer = m_fCurrentTime;
        m_fCurrentTime = Time.realtimeSinceStartup;
        float fDeltaTime = m_fCurrentTime - fTimer;

        // Only the timestamp above is tracked while no tutorial is running, so the first delta
        // after a start covers only one call.
        if (!IsDoingTutorial() || m_TutoInfo == null)
        {
            return;
        }

        if (m_DynNoteList.Count != 0)
        {
            UpdateTouchBtn();
        }

        // On DynSeries pages, a second note appears FDynSeriesTime seconds after the first.
        // CreateDynamicNote stamps m_nSeriesPoint again, but the next line resets it to 0, so each
        // series gives exactly two notes.
        if (m_nSeriesPoint != 0 && Time.realtimeSinceStartup - m_nSeriesPoint > this.ClientTutoConfig.FDynSeriesTime)
        {
            CreateDynamicNote();
            m_nSeriesPoint = 0;
        }

        UpdateHeartBeat(fDeltaTime);

        #region 按下后一定时间自动弹起
        // Releases the presses that CreateHandPoint started, once their recorded time has run out.
        if (this.m_PressUpMap != null && m_PressUpMap.Count > 0)
        {
            List<GameObject> KList = new List<GameObject>();
           
            //创建副本，防止foreach无法删除导致的错误
            foreach (GameObject key in m_PressUpMap.Keys)
            {
                KList.Add(key);
            }
            
            // Works from a copy of the keys because entries are removed inside the loop. A
            // dictionary cannot be modified while its key collection is being enumerated.
            foreach (GameObject key in KList)
            {
                // A destroyed GameObject compares equal to null under Unity's overloaded ==, so
                // entries for removed hint targets are dropped here.
                if (key == null)
                {
                    m_PressUpMap.Remove(key);
                    continue;
                }
                // For example, 1.0 seconds of hold at about 0.016 seconds per call sends
                // OnPress(false) after roughly 63 calls.
                m_PressUpMap[key] = m_PressUpMap[key] - fDeltaTime;
                if (m_PressUpMap[key] < 0)
                {
                    key.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
                    // On DynSlide pages, the automatic release also counts as a hit on the note,
                    // which can advance an EXIST page.
                    if (m_TutoInfo.NMtualType == ETutorialMtualType.DynSlide)
                    {
                        OnTouchBtn(key, false);
                    }
                    m_PressUpMap.Remove(key);
                }
            }
        }
        #endregion

        // The clip length is fetched only after the sound reports it is playing, because PlaySound
        // resets m_fSoundTimer to -1 when it starts a clip.
        if (m_bPlayingSound && m_nSoundId > 0 && m_fSoundTimer < 0 && SoundTools.CheckSoundPlaying((SOUND_ID)this.m_nSoundId) >= 0)
        {
            m_fSoundTimer = SoundTools.GetSoundLength((SOUND_ID)m_nSoundId);
        }
        if (m_fSoundTimer >= 0)
        {
            m_fSoundTimer -= fDeltaTime;
        }
        if (m_fTimerToNext >= 0)
        {
            m_fTimerToNext -= fDeltaTime;
            if (m_fTimerToNext < 0)
            {
                // The automatic advance goes through the same fade and OnNext delay as a click on
                // the next button.
                OnNextLater((float)this.ClientTutoConfig.FNextLater);
            }
        }
        if (m_fTouchTimer >= 0)
        {
            m_fTouchTimer -= fDeltaTime;
            if (m_fTouchTimer < 0)
            {
                // Once the DynClickAfterRound wait ends, a hand is shown over every remaining note
                // and each note is destroyed 1.5 seconds later. RemoveAt(i--) keeps the index on
                // the entry that shifted into slot i.
                if (m_TutoInfo.NMtualType == ETutorialMtualType.DynClickAfterRound)
                {
                    for (int i = 0; i < m_DynNoteList.Count; ++i)
                    {
                        DynamicLogicMain.BaseNote note = m_DynNoteList[i];
                        if (note == null || null == note.Obj)
                        {
                            m_DynNoteList.RemoveAt(i--);
                            continue;
                        }
                        CreateHandPoint(note.Obj, 1.0f, false);

                        note.Destroy(1.5f);
                    }
                }
                else if (m_TutoInfo.NMtualType == ETutorialMtualType.TrdJudge)
                {
                    // On TrdJudge pages the demo presses the final slot with both keys once the
                    // judge wait has passed.
                    ShowTouchNote(0, TraditionMode.EKeyValue.EKeyType_LeftAndRight);
                }
            }
        }
    }

    /// <summary>
    /// Moves to tutorial nTutoId. It may close the tutorial at the mode's end id, start a training
    /// song at a music start id, or rebuild the UIs and create the new page.
    /// </summary>
    public void ChangeTutoPage(int nTutoId)
    {
        // Dynamic-only and traditional-only runs close at their own end id; a full run (type 0)
        // goes on past both.
        if (m_nStartTutoType == 1)
        {
            if (nTutoId == this.ClientTutoConfig.DynEndID)
            {
                CloseTutorial();
                return;
            }
        }
        else if (m_nStartTutoType == 2)
        {
            if (nTutoId == this.ClientTutoConfig.TrdEndID)
            {
                CloseTutorial();
                return;
            }
        }

        // A music start id does not build a page: it tears down all UI, restores the player and
        // starts the easy training song on the default tutorial stage. FinishTutoDance picks the
        // follow-up page when the song ends.
        if (nTutoId == this.ClientTutoConfig.DynMusicStart)
        {
            m_DynamicUI.DestroyAllUI(true);
            ResetPlayerControl(true);
            SelectMuscMgr.Instance.StartTrainMusicPlay(this.ClientTutoConfig.DynMusic, EDanceMode.DANCE_MODE_DYNAMIC, EMusicLevel.EMusicLevel_Easy, m_ClinetLoader.GetBaseCfg().DefaultTutoStageId);
            m_bShowStage = false;
            return;
        }
        else if (nTutoId == this.ClientTutoConfig.TrdMusicStart)
        {
            m_DynamicUI.DestroyAllUI(true);
            ResetPlayerControl(true);
            SelectMuscMgr.Instance.StartTrainMusicPlay(this.ClientTutoConfig.TrdMusic, EDanceMode.DANCE_MODE_TRADITIONAL, EMusicLevel.EMusicLevel_Easy, m_ClinetLoader.GetBaseCfg().DefaultTutoStageId);
            m_bShowStage = false;
            return;
        }

        // Cleared here so that a LoadUiFinish arriving early shows nothing; CreateTutorial sets
        // the new id right away.
        m_nTutorialId = 0;

        TutorialLine tempLine = m_ClinetLoader.GetTutorialLine(nTutoId);
        if (tempLine != null)
        {
            // A different chat box style needs another main UI, so the old one is destroyed and
            // the null reference makes CreateTutorial build a new one. With the same style,
            // CreateTutorial reuses it and calls LoadUiFinish directly.
            if (m_TutoInfo.NChatBox != tempLine.NChatBox)
            {
                m_DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.TutorialUI);
                m_TutorialUI = null;
            }

            // The detail UI is always rebuilt, because its logic button layout is chosen per
            // tutorial id.
            m_DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.TutorialUI_Detail);
            m_TutorialUI_Detail = null;

            CreateTutorial(nTutoId, false);
        }
        else
        {
            // An id with no line, including 0, ends the tutorial.
            CloseTutorial();
        }
    }

    /// <summary>
    /// Ignores clicks before the config is available; otherwise fades out and advances after
    /// FNextLater seconds.
    /// </summary>
    public void OnNextClick()
    {
        if (ClientTutoConfig == null)
        {
            return;
        }
        OnNextLater((float)ClientTutoConfig.FNextLater);
    }

    /// <summary>
    /// Advances to NNextId. UpdateHeartBeat calls it when the OnNextLater countdown ends, and
    /// OnLogicClick calls it at once.
    /// </summary>
    public void OnNext()
    {
        if (m_TutoInfo == null)
        {
            return;
        }
        ChangeTutoPage(m_TutoInfo.NNextId);
    }

    /// <summary>
    /// Fades the info label to 0.1 alpha over fTime and starts the countdown that triggers OnNext.
    /// Calling it again restarts the countdown. It reads m_TutorialUI without a null check.
    /// </summary>
    public void OnNextLater(float fTime)
    {
        m_fOnNextTimer = fTime;
        Color infoLabelColors = m_TutorialUI.InfoLabel.color;
        Color newTutoInfoLabelColors = new Color(infoLabelColors.r, infoLabelColors.g, infoLabelColors.b, 0.1f);
        TweenColor.Begin(m_TutorialUI.InfoLabelObj, m_fOnNextTimer, newTutoInfoLabelColors);
    }

    /// <summary>
    /// Adapter kept in m_FuncList: it advances the singleton and reports success.
    /// </summary>
    private static bool ShowNextPage()
    {
        GetInstance().OnNext();
        return true;
    }

    #region 某个动态按键点击事件
    /// <summary>
    /// Starts the full tutorial from TutorialStart, destroying all open UI first. It refuses while
    /// a tutorial is already running. On success it lowers the music and preloads the easy charts
    /// of both training songs so the later music pages start from loaded data.
    /// </summary>
    public bool StartTutorial()
    {
        if (IsDoingTutorial())
        {
            return false;
        }
        if (CreateTutorial(ClientTutoConfig.TutorialStart, false, true))
        {
            // Lowered here and raised again in CloseTutorialImpl through ResetBgSound; each
            // successful start lowers it once.
            this.SetDownBgSound();
            m_nStartTutoType = 0;
            SelectMuscMgr.LoadMusicData(EDanceMode.DANCE_MODE_DYNAMIC, this.ClientTutoConfig.DynMusic, EMusicLevel.EMusicLevel_Easy, null);
            SelectMuscMgr.LoadMusicData(EDanceMode.DANCE_MODE_TRADITIONAL, this.ClientTutoConfig.TrdMusic, EMusicLevel.EMusicLevel_Easy, null);
            LoadCommonEffect();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same as StartTutorial but for the dynamic section only. It does not check IsDoingTutorial
    /// and does not preload music.
    /// </summary>
    public bool StartDynTutorial()
    {
        if (CreateTutorial(ClientTutoConfig.DynStartID, false, true))
        {
            this.SetDownBgSound();
            m_nStartTutoType = 1;
            LoadCommonEffect();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Traditional-only counterpart of StartDynTutorial. Type 2 makes TrdEndID close the tutorial.
    /// </summary>
    public bool StartTrdTutorial()
    {
        if (CreateTutorial(ClientTutoConfig.TrdStartID, false, true))
        {
            this.SetDownBgSound();
            m_nStartTutoType = 2;
            LoadCommonEffect();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Keeps the other UIs open; only the three-argument form can clear everything first.
    /// </summary>
    public bool CreateTutorial(int nTutoId, bool bCheckOpened)
    {
        return CreateTutorial(nTutoId, bCheckOpened, false);
    }

    /// <summary>
    /// Sets up tutorial nTutoId and returns true once the line and the required objects exist. The
    /// page itself is drawn later by ShowTutorial, when the tutorial UI is ready.
    /// </summary>
    public bool CreateTutorial(int nTutoId, bool bCheckOpened, bool bDestroyAll)
    {
        bool ret = false;
        // Ids of 0 or below, such as an unset config field, are rejected without any side effect.
        if (nTutoId > 0)
        {
            List<int> tempList = new List<int>();
            tempList.Add(nTutoId);
            // With bCheckOpened false the id is used even if the player has seen it before.
            if (!bCheckOpened || CheckTutoOpen(tempList) > 0)
            {
                TutorialLine tutoLine = m_ClinetLoader.GetTutorialLine(nTutoId);
                // The player's controlled character has to exist, because OnCreatePlayerSceneDone
                // hides and later restores it.
                if (tutoLine != null && null != m_DynamicUI && null != GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer)
                {
                    ret = true;
                    m_ClickError = false;
                    m_nTutorialId = tutoLine.NId;
                    if (bDestroyAll)
                    {
                        m_DynamicUI.DestroyAllUI(true);
                    }
                    // Pages with ShowScene 1 need the 3D tutorial stage, which is entered only
                    // once per run, and their animations are preloaded.
                    if (tutoLine.ShowScene == 1)
                    {
                        if (!m_bShowStage)
                        {
                            InitStage();
                            m_bShowStage = true;
                        }

                        LoadAnim(tutoLine);
                    }
                    else
                    {
                        m_bShowStage = false;
                    }

                    // A null reference means the tutorial UI is gone, so it is requested again.
                    // The existing UI is reused directly through LoadUiFinish.
                    if (m_TutorialUI == null)
                    {
                        m_DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.TutorialUI, GUIBase.EUIShowType.Tutorial);
                    }

                    else
                    {
                        TutorialLogicMain.GetInstance().LoadUiFinish();
                    }

                    // Pages that need the logic button or dynamic note prefabs from the detail UI
                    // request it as well.
                    if (tutoLine.NeedDetail != (int)Define.TUTORIAL_LINE_NEED_DETAIL.DETAIL_NO)
                    {
                        m_DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.TutorialUI_Detail, GUIBase.EUIShowType.Tutorial);
                    }

                    m_bIsTutoShown = true;
                }
            }
        }
        return ret;
    }

    private int SortTutoInfo(int a, int b)
    {
        // Comparator for CheckTutoOpen: orders by the level LevelUpLogic finds for each tutorial,
        // then by NUiCounter, both ascending. It reads tutoA and tutoB without null checks.
        TutorialLine tutoA = m_ClinetLoader.GetTutorialLine(a);
        TutorialLine tutoB = m_ClinetLoader.GetTutorialLine(b);
        int levelA = LevelUpLogic.Instance.findLevelByTutoID(tutoA.NId);
        int levelB = LevelUpLogic.Instance.findLevelByTutoID(tutoB.NId);
        // If either side has a level, levels are compared directly and -1 sorts first. For
        // example, levelA -1 and levelB 5 give -1, so A comes before B. When both are -1, only the
        // UI counter decides.
        if (levelA != -1 || levelB != -1)
        {
            if (levelA > levelB)
			{
				return 1;
			}
			else if (levelA < levelB)
			{
				return -1;
			}
			else
			{
				if (tutoA.NUiCounter > tutoB.NUiCounter)
				{
					return 1;
				}
				else if (tutoA.NUiCounter < tutoB.NUiCounter)
				{
					return -1;
				}
				else
				{
		    		return 0;
				}
			}
        }
        else
        {
            if (tutoA.NUiCounter > tutoB.NUiCounter)
			{
				return 1;
			}
			else if (tutoA.NUiCounter < tutoB.NUiCounter)
			{
				return -1;
			}
			else
			{
				return 0;
			}
		}
    }

    /// <summary>
    /// On an OK/Cancel page, OK jumps to RetryToTuto at once, without the fade delay.
    /// </summary>
    public void OnOk()
    {
        if (m_TutoInfo != null)
        {
            ChangeTutoPage(m_TutoInfo.RetryToTuto);
        }
    }

    /// <summary>
    /// Cancel advances to NNextId, like the next button, after the fade.
    /// </summary>
    public void OnCancel()
    {
        if (m_TutoInfo != null)
        {
            OnNextLater((float)ClientTutoConfig.FNextLater);
        }
    }

    /// <summary>
    /// Creates SkipID on top of the current page without closing it. CreateTutorial with
    /// bDestroyAll false leaves the existing UIs for the new page to reuse.
    /// </summary>
    public void OnSkip()
    {
        if (m_TutoInfo != null)
        {
            CreateTutorial(ClientTutoConfig.SkipID, false);
        }
    }

    public void OnFinish()
    {
        CloseTutorial();
    }

    private void CloseTutorialImpl()
    {
        // Without DynamicUI there is nothing to tear down, so the chat widget and music volume are
        // left as they are.
        if (null == m_DynamicUI)
        {
            return;
        }
        PublicUIMgr.Instance.ShowChatWidget = m_bIsShowChatWidget;
        // Once the stage was entered, every UI is destroyed; otherwise only the two tutorial UIs
        // are.
        if (m_bShowStage)
        {
            m_DynamicUI.DestroyAllUI(true);
        }
        else
        {
            m_DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.TutorialUI);
            m_DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.TutorialUI_Detail);
        }
        // Raises the music by the amount SetDownBgSound lowered it.
        ResetBgSound();
        GetInstance().ReturnToMainUI();
    }

    public void CloseTutorial()
    {
        if (IsDoingTutorial())
        {
            CloseTutorialImpl();
        }
    }

    #endregion end 某个动态按键点击事件

    #region 错误点击
    
    /// <summary>
    /// Counts a wrong input and queues the error text for the page. The notes are rebuilt only when
    /// ShowDisLater reports that an error message exists or is already shown.
    /// </summary>
    public void OnCoverClick()
    {
        if (m_TutoInfo == null || m_TutorialUI == null || m_TutorialUI.InfoLabel == null)
        {
            return;
        }
        m_nErrorCount++;

        // The skip button is forced on from the fourth wrong input, whatever NSkip says.
        if (m_nErrorCount > 3)
        {
            m_TutorialUI.SkipButton.SetActive(true);
        }
        if (ShowDisLater((float)ClientTutoConfig.FNextLater))
        {
            RemoveAllNote();
            CreateDynamicNote();
        }
    }
    #endregion

    #region 逻辑按键处理

    /// <summary>
    /// Click on the logic button. It finds the real widget again if needed, and closes the tutorial
    /// when the widget cannot be found. On Click pages it forwards OnClick and advances without a
    /// fade. It reads m_TutoInfo before checking it for null.
    /// </summary>
    public void OnLogicClick()
    {
        if (null == m_WidgetTarget)
        {
            m_WidgetTarget = GameObject.Find(rootPath + m_TutoInfo.SzWidgetName);
        }
        if (null != m_WidgetTarget)
        {
            if (m_TutoInfo != null && m_TutoInfo.NMtualType == ETutorialMtualType.Click)
            {
                m_WidgetTarget.SendMessage("OnClick");
                OnNext();
            }
        }
        else
        {
            CloseTutorial();
        }
    }

    /// <summary>
    /// Press and release on the logic button. The press is forwarded to the real widget and then
    /// checked against the page's expected gesture. Releasing over a horizontal distance greater
    /// than NSlideLength counts as a slide.
    /// </summary>
    public void OnLogicPress(bool pressed)
    {
        if (m_WidgetTarget != null)
        {
            m_WidgetTarget.SendMessage("OnPress", pressed, SendMessageOptions.DontRequireReceiver);
            if (null == m_TutoInfo)
            {
                return;
            }
            // Click and Null pages only pass the press on and never advance here.
            if (m_TutoInfo.NMtualType == ETutorialMtualType.Click || m_TutoInfo.NMtualType == ETutorialMtualType.Null)
            {
                return;
            }

            // Stays NoResponse for a press, or for a release that did not move far enough, so a
            // NoResponse page advances on any press.
            ETutorialMtualType eType = ETutorialMtualType.NoResponse;
            if (pressed)
            {
                m_LastLogicPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            }
            else
            {
                // For example, a press at x 100 and a release at x 250 with NSlideLength 100 gives
                // a delta of 150, which is a RightSlide. A release at x 50 gives -50, which is too
                // short.
                float delta = Input.mousePosition.x - m_LastLogicPos.x;
                if (Mathf.Abs(delta) > m_TutoInfo.NSlideLength)
                {
                    if (delta > 0)
                    {
                        eType = ETutorialMtualType.RightSlide;
                    }
                    else
                    {
                        eType = ETutorialMtualType.LeftSlide;
                    }
                }
            }

            // Slide pages accept either direction; LeftSlide and RightSlide pages need that exact
            // direction.
            if ((m_TutoInfo.NMtualType == ETutorialMtualType.Slide && eType != ETutorialMtualType.NoResponse)
                || m_TutoInfo.NMtualType == eType)
            {
                OnNextLater((float)ClientTutoConfig.FNextLater);
            }
        }
        else
        {
            CloseTutorial();
        }
    }

    /// <summary>
    /// Like the other forwarders below, it passes the event on unchanged when a target is set, and
    /// does nothing otherwise. None of them checks the page type.
    /// </summary>
    public void OnLogicHover(bool isOver)
    {
        if (m_WidgetTarget != null)
        {
            m_WidgetTarget.SendMessage("OnHover", isOver, SendMessageOptions.DontRequireReceiver);
        }
    }

    public void OnLogicDoubleClick()
    {
        if (m_WidgetTarget != null)
        {
            m_WidgetTarget.SendMessage("OnDoubleClick", SendMessageOptions.DontRequireReceiver);
        }
    }

    public void OnLogicSelect(bool selected)
    {
        if (m_WidgetTarget != null)
        {
            m_WidgetTarget.SendMessage("OnSelect", selected, SendMessageOptions.DontRequireReceiver);
        }
    }

    public void OnLogicDrag(Vector2 delta)
    {
        if (m_WidgetTarget != null)
        {
            m_WidgetTarget.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver);
        }
    }

    public void OnLogicDrop(GameObject go)
    {
        if (m_WidgetTarget != null)
        {
            m_WidgetTarget.SendMessage("OnDrop", go, SendMessageOptions.DontRequireReceiver);
        }
    }

    public void OnLogicInput(string text)
    {
        if (m_WidgetTarget != null)
        {
            m_WidgetTarget.SendMessage("OnInput", text, SendMessageOptions.DontRequireReceiver);
        }
    }

    public void OnLogicSubmit()
    {
        if (m_WidgetTarget != null)
        {
            m_WidgetTarget.SendMessage("OnSubmit", SendMessageOptions.DontRequireReceiver);
        }
    }
    #endregion end 逻辑按键处理

    #region 错误点击处理
    /// <summary>
    /// Starts the fade-out before the error text when the line has one for the current sex flag. It
    /// returns true when an error message is queued or already shown, and false when the line has
    /// none.
    /// </summary>
    public bool ShowDisLater(float fTime)
    {
        if (m_ClickError)
        {
            return true;
        }
        if (!m_bMale)
        {
            // An empty field or the literal "0" means the line has no error text.
            if (!string.IsNullOrEmpty(m_TutoInfo.M_DisInfo) && m_TutoInfo.M_DisInfo != "0")
            {
                // When this countdown ends, UpdateHeartBeat calls ShowDisInfo, which swaps the
                // text in while the label fades back.
                m_fShowDisTimer = fTime;

                Color oldcolor = m_TutorialUI.InfoLabel.color;
                Color newcolor = new Color(oldcolor.r, oldcolor.g, oldcolor.b, 0.1f);
                TweenColor.Begin(m_TutorialUI.InfoLabelObj, fTime, newcolor);
                return true;
            }
        }
        else
        {
            if (!string.IsNullOrEmpty(m_TutoInfo.F_DisInfo) && m_TutoInfo.F_DisInfo != "0")
            {
                m_fShowDisTimer = fTime;

                Color oldcolor = m_TutorialUI.InfoLabel.color;
                Color newcolor = new Color(oldcolor.r, oldcolor.g, oldcolor.b, 0.1f);
                TweenColor.Begin(m_TutorialUI.InfoLabelObj, fTime, newcolor);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Runs when the error countdown ends: replays the page animation, fades the label back to full
    /// alpha and replaces its text with the error text. It returns false when there is no error
    /// text, so UpdateHeartBeat goes on with the same call.
    /// </summary>
    public bool ShowDisInfo()
    {
        if (m_ClickError)
        {
            return true;
        }


        // The animation restarts even when the line has no error text.
        PlayAnim();

        if (m_TutorialUI != null)
        {
            Color oldcolor = m_TutorialUI.InfoLabel.color;
            Color newcolor = new Color(oldcolor.r, oldcolor.g, oldcolor.b, 1f);
            TweenColor.Begin(m_TutorialUI.InfoLabelObj, (float)this.ClientTutoConfig.FNextLater, newcolor);
            
            if (!m_bMale)
            {
                if (!string.IsNullOrEmpty(m_TutoInfo.M_DisInfo) && m_TutoInfo.M_DisInfo != "0")
                {
                    m_TutorialUI.InfoLabel.text = m_TutoInfo.M_DisInfo;
                    m_ClickError = true;
                    return true;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(m_TutoInfo.F_DisInfo) && m_TutoInfo.F_DisInfo != "0")
                {
                    m_TutorialUI.InfoLabel.text = m_TutoInfo.F_DisInfo;
                    m_ClickError = true;
                    return true;
                }
            }
        }

        return false;
    }


    #endregion end 错误点击处理

    #region 创建动感音符

    /// <summary>
    /// Creates the practice notes for the current page type from one fixed input point. It also
    /// clears the hand-hint flags and the demo timer, so each rebuild starts the hints again.
    /// </summary>
    public void CreateDynamicNote()
    {
        m_bCreatedHandBtn = false;
        m_bCreatedHandBtn2 = false;
        m_fTouchTimer = -1f;
        // EXIST pages parent their notes under InputPos; every other page uses ShowPos.
        bool isRetryType = true;
        if (m_TutoInfo.NBtnType == (int)Define.TUTORIAL_LINE_BTN_TYPE.BTNTYPE_EXIST)
        {
            isRetryType = false;
        }
        // One note with id 1 at the origin and nTime 7. Only slot 0 of the two-entry point array
        // is filled, which is the only slot the Create* helpers read.
        ActiveNoteInputData tempNote = new ActiveNoteInputData();
        tempNote.nID = 1;
        tempNote.nOffset = 0;
        ActiveInputPoint tempPoint = new ActiveInputPoint();
        tempPoint.x = 0; 
        tempPoint.y = 0;
        tempPoint.nTime = 7;
        tempNote.vInputPoint = new ActiveInputPoint[2];
        tempNote.vInputPoint[0] = tempPoint;

        // Both types use a click note; CreatePoint hides the ring on DynRound pages.
        if (m_TutoInfo.NMtualType == ETutorialMtualType.DynClick || m_TutoInfo.NMtualType == ETutorialMtualType.DynRound)
        {
            tempNote.eStyle = EActiveInputType.EAIT_Click;
            DynamicLogicMain.BaseNote tempDynamicNote = CreatePoint(tempNote, isRetryType);
            m_DynNoteList.Add(tempDynamicNote);
        }
        else  if (m_TutoInfo.NMtualType == ETutorialMtualType.DynSlide)
        {
            tempNote.eStyle = EActiveInputType.EAIT_Slide;
            DynamicLogicMain.BaseNote tempDynamicNote = CreateSlider(tempNote, isRetryType);
            m_DynNoteList.Add(tempDynamicNote);
        }
        else if (m_TutoInfo.NMtualType == ETutorialMtualType.DynHold)
        {
            tempNote.eStyle = EActiveInputType.EAIT_Press;
            DynamicLogicMain.BaseNote tempDynamicNote = CreateHold(tempNote, isRetryType);
            m_DynNoteList.Add(tempDynamicNote);
        }
        else if (m_TutoInfo.NMtualType == ETutorialMtualType.DynSeries)
        {
            // The first of the two series notes. Update adds the second after FDynSeriesTime.
            DynamicLogicMain.BaseNote tempDynamicNote = CreatePoint(tempNote, isRetryType);
            m_DynNoteList.Add(tempDynamicNote);
            m_nSeriesPoint = Time.realtimeSinceStartup;
        }
        else if (m_TutoInfo.NMtualType == ETutorialMtualType.DynLink)
        {
            CreateLinkLine(isRetryType);
        }
        else if (m_TutoInfo.NMtualType == ETutorialMtualType.TrdEmpty)
        {
            // Shows only the traditional UI and its moving scan line, with no notes.
            CreateTrdUi();
        }
        else if (m_TutoInfo.NMtualType == ETutorialMtualType.TrdBefore)
        {
            // Level 2, group 2, with no final slot. The scan line stops at the front time, as set
            // in UpdateHeartBeat.
            CreateTrdNotes(2, 2, -1, true, true);
        }
        else if (m_TutoInfo.NMtualType == ETutorialMtualType.TrdJudge)
        {
            // Level 0, group 0, plus a final note with key value 2 in slot 2. The judge timer then
            // demonstrates that final slot.
            CreateTrdNotes(0, 0, 2, true, true);
            m_fTouchTimer = (float)this.ClientTutoConfig.TrdJudgeBeatTime;
        }
        else if (m_TutoInfo.NMtualType == ETutorialMtualType.TrdFull)
        {
            CreateTrdNotes(2, 2, 2, true, true);
        }
        else if (m_TutoInfo.NMtualType == ETutorialMtualType.DynClickAfterRound)
        {
            // No notes are created; the existing ones go back to the start of their timeline and
            // can play the ring scale effect again.
            m_fTouchTimer = (float)this.ClientTutoConfig.DynBeatTime;
            foreach (DynamicLogicMain.BaseNote tempDynamicNote in m_DynNoteList)
            {
                tempDynamicNote.fCreateTime = Time.realtimeSinceStartup -0.01f;
                tempDynamicNote.bIsPlayedBtnScaleEffct = false;
            }
        }
    }

    //初始化传统界面
    public void InitTrdUI()
    {
        // Shows level 0 group 0 with no final note, the scan thumb hidden and the line reset.
        CreateTrdNotes(0, 0, -1, false, true);
    }

    /// <summary>
    /// Spawns a click note: the button plus its shrinking ring, both at the input point under
    /// ShowPos or InputPos. The returned note starts in FLYING state for UpdateTouchBtn.
    /// </summary>
    private DynamicLogicMain.HitNote CreatePoint(ActiveNoteInputData Note, bool bShow)
    {
        if (Note == null || null == m_DynamicUI || Note.vInputPoint == null || Note.vInputPoint[0] == null)
        {
            return null;
        }
        // Surface 0 is used both to pick the prefabs and the number font, and as the note's
        // eSurface.
        int eDYN_NORMALNOTE_SURFACETYPE = 0; //Normal类型，0是红色，1是粉色
        GameObject pDynPoint = m_TutorialUI.GetDynPoint(eDYN_NORMALNOTE_SURFACETYPE);
        GameObject pDynPointScale = m_TutorialUI.GetDynPointScale(eDYN_NORMALNOTE_SURFACETYPE);
        if (null == pDynPoint || null == pDynPointScale)
        {
            return null;
        }

        if (null != pDynPoint)
        {
            // z is id × 10; for example, id 1 gives z 10, so notes with larger ids sit at larger
            // z.
            Vector3 vFirstPos = new Vector3(Note.vInputPoint[0].nPosX, Note.vInputPoint[0].nPosY, Note.nID * 10);
            if (bShow)
            {
                pDynPoint.transform.parent = m_TutorialUI.ShowPos.transform;
            }
            else
            {
                pDynPoint.transform.parent = m_TutorialUI.InputPos.transform;
            }
            // Starts at quarter scale; the zero-duration TweenScale below takes it straight to
            // full size.
            pDynPoint.transform.localPosition = vFirstPos;
            pDynPoint.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
            BoxCollider temcollider = pDynPoint.GetComponent<BoxCollider>();
            Vector3 tempp = temcollider.center;
            // Moves the collider centre to z -5 so the button's collider sits nearer the camera
            // than its own graphics.
            tempp.z = -5;
            temcollider.center = tempp;
            //音符数字和字体
            Transform numTextParent = pDynPoint.transform.FindChild("Text");
            UILabel pNumText = null;
            if (numTextParent)
            {
                pNumText = numTextParent.GetComponent<UILabel>();
                if (pNumText)
                {
                    pNumText.font = m_DynamicUI.GetDynBtnFont(eDYN_NORMALNOTE_SURFACETYPE);
                    pNumText.text = Note.nID.ToString();
                }
            }

            if (pDynPointScale)
            {
                if (bShow)
                {
                    pDynPointScale.transform.parent = m_TutorialUI.ShowPos.transform;
                }
                else
                {
                    pDynPointScale.transform.parent = m_TutorialUI.InputPos.transform;
                }
                pDynPointScale.transform.localPosition = vFirstPos;
                TweenScale tempTweenScale = pDynPointScale.GetComponent<TweenScale>();
                if (null != tempTweenScale)
                {
                    // The ring starts at its tween's from scale, dimmed to half brightness at 0.1
                    // alpha. The zero-duration TweenColor puts back its original colour right
                    // away.
                    pDynPointScale.transform.localScale = tempTweenScale.from;
                    UISprite tempUISprite = pDynPointScale.GetComponent<UISprite>();
                    if (tempUISprite)
                    {
                        Color oldColor = tempUISprite.color;
                        tempUISprite.color = new Color(oldColor.r * 0.5f, oldColor.g * 0.5f, oldColor.b * 0.5f, 0.1f);
                        TweenColor.Begin(pDynPointScale, 0f, oldColor);
                    }
                }
                // Every colour tween under the ring runs forward over the fly time.
                TweenColor[] temTweenColorList = pDynPointScale.GetComponentsInChildren<TweenColor>();
                if (temTweenColorList != null && temTweenColorList.Length > 0)
                {
                    for (int i = 0, count = temTweenColorList.Length; i < count; ++i)
                    {
                        TweenColor temTweenColor = temTweenColorList[i];
                        if (null != temTweenColor)
                        {
                            temTweenColor.duration = this.m_fDynBtnFlyDurationTime;
                            temTweenColor.Play(true);
                        }
                    }
                }
                if (m_TutoInfo.NMtualType == ETutorialMtualType.DynRound)
                {
                    pDynPointScale.SetActive(false);
                }
            }
            TweenScale.Begin(pDynPoint, 0, new Vector3(1,1 ,1)).method = UITweener.Method.EaseInOut;

            DynamicLogicMain.HitNote returnNote = new DynamicLogicMain.HitNote();
            returnNote.eType = EActiveInputType.EAIT_Click;
            returnNote.Obj = pDynPoint;
            returnNote.ScaleObj = pDynPointScale;
            returnNote.Id = (byte)Note.nID;
            returnNote.fCreateTime = Time.realtimeSinceStartup;
            returnNote.iState = DynamicLogicMain.DYN_NOTE_STATE.DYN_NOTE_STATE_FLYING;
            returnNote.vFirstPos = vFirstPos;
            returnNote.eSurface = (DynamicLogicMain.DYN_NORMALNOTE_SURFACETYPE)eDYN_NORMALNOTE_SURFACETYPE;
            returnNote.NumText = pNumText;
            return returnNote;
        }

        return null;
    }

    /// <summary>
    /// Spawns a hold note. Its press time comes from the config beat time times the point's nTime,
    /// and it also gets a ring and a hidden hold scale panel.
    /// </summary>
    private DynamicLogicMain.HoldNote CreateHold(ActiveNoteInputData Note, bool bShow)
    {
        if (Note == null || null == m_DynamicUI || Note.vInputPoint == null || Note.vInputPoint[0] == null)
        {
            return null;
        }
        int eType = 0;
        GameObject pDynHoldPoint = m_TutorialUI.GetDynHold(eType);
        GameObject pDynStayTimePoint = m_TutorialUI.GetDynHoldScale(eType);
        if (null == pDynHoldPoint || null == pDynStayTimePoint)
        {
            return null;
        }
        float fSingleTime = (float)ClientTutoConfig.FDynHoldPerBeatTime;

        if (null != pDynHoldPoint)
        {
            int maxCombo = 0;

            Vector3 vFirstPos = new Vector3(Note.vInputPoint[0].nPosX, Note.vInputPoint[0].nPosY, 0f);
            if (bShow)
            {
                pDynHoldPoint.transform.parent = m_TutorialUI.ShowPos.transform;
            }
            else
            {
                pDynHoldPoint.transform.parent = m_TutorialUI.InputPos.transform;
            }
            pDynHoldPoint.transform.localPosition = vFirstPos;
            pDynHoldPoint.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);
            Transform btnPressTimePointParent = pDynHoldPoint.transform.FindChild("Hold_Btn");
            if (btnPressTimePointParent)
            {
                DynHoldEvent btnPressTimePoint = btnPressTimePointParent.gameObject.GetComponent<DynHoldEvent>();
                if (btnPressTimePoint)
                {
                    // For example, FDynHoldPerBeatTime 0.2 and nTime 7 give a required hold of 1.4
                    // seconds.
                    btnPressTimePoint.StayTime = fSingleTime * Note.vInputPoint[0].nTime;
                    // The multiplier is nDirection, but at least 2. nTime 7 with nDirection 0
                    // gives 14. The value is stored as a byte, so results above 255 wrap.
                    maxCombo = (int)(Note.vInputPoint[0].nTime) * (2 < Note.vInputPoint[0].nDirection ? Note.vInputPoint[0].nDirection : 2);
                }
            }


            if (pDynStayTimePoint)
            {
                if (bShow)
                {
                    pDynStayTimePoint.transform.parent = m_TutorialUI.ShowPos.transform;
                }
                else
                {
                    pDynStayTimePoint.transform.parent = m_TutorialUI.InputPos.transform;
                }
                pDynStayTimePoint.transform.localPosition = vFirstPos;
                TweenScale tempTweenScale = pDynStayTimePoint.GetComponent<TweenScale>();
                if (null != tempTweenScale)
                {
                    // The hold ring starts 20% larger than its tween's from scale and fades back
                    // to full colour over fly time plus scale time.
                    pDynStayTimePoint.transform.localScale = tempTweenScale.from * 1.2f;
                    UISprite tempUISprite = pDynStayTimePoint.GetComponent<UISprite>();
                    if (tempUISprite)
                    {
                        Color oldColor = tempUISprite.color;
                        tempUISprite.color = new Color(oldColor.r * 0.5f, oldColor.g * 0.5f, oldColor.b * 0.5f, 0.1f);
                        TweenColor.Begin(pDynStayTimePoint, m_fDynBtnFlyDurationTime + m_fDynBtnActiveScaleTime, oldColor);
                    }
                }
                TweenColor[] temTweenColorList = pDynStayTimePoint.GetComponentsInChildren<TweenColor>();
                if (temTweenColorList != null && temTweenColorList.Length > 0)
                {
                    for (int i = 0, count = temTweenColorList.Length; i < count; ++i)
                    {
                        TweenColor temTweenColor = temTweenColorList[i];
                        if (null != temTweenColor)
                        {
                            temTweenColor.duration = this.m_fDynBtnFlyDurationTime;
                            temTweenColor.Play(true);
                        }
                    }
                }
            }

            // The panel is moved out of the note to the same parent and position, at the note's
            // current quarter scale, and starts hidden.
            Transform scalepanle = pDynHoldPoint.transform.FindChild("HoldScalePanle");
            if (scalepanle && scalepanle.gameObject)
            {
                if (bShow)
                {
                    scalepanle.transform.parent = m_TutorialUI.ShowPos.transform;
                }
                else
                {
                    scalepanle.transform.parent = m_TutorialUI.InputPos.transform;
                }
                scalepanle.localPosition = vFirstPos;
                scalepanle.localScale = pDynHoldPoint.transform.localScale;
                scalepanle.gameObject.SetActive(false);
            }

            // The button fades from 0.3 to full alpha while it grows to full size over the fly
            // time.
            ChangeBtnAlpha(pDynHoldPoint, m_fDynBtnFlyDurationTime, 0.3f, 1f);
            TweenScale.Begin(pDynHoldPoint, m_fDynBtnFlyDurationTime, new Vector3(1, 1, 1)).method = UITweener.Method.EaseInOut;

            DynamicLogicMain.HoldNote returnNote = new DynamicLogicMain.HoldNote();
            returnNote.eType = EActiveInputType.EAIT_Press;
            returnNote.Obj = pDynHoldPoint;
            returnNote.ScaleObj = pDynStayTimePoint;
            returnNote.HoldScaleObj = scalepanle.gameObject;
            returnNote.Id = (byte)Note.nID;
            returnNote.bMaxCombo = (byte)maxCombo;
            returnNote.fCreateTime = Time.realtimeSinceStartup;
            returnNote.iState = DynamicLogicMain.DYN_NOTE_STATE.DYN_NOTE_STATE_FLYING;
            returnNote.vFirstPos = vFirstPos;
            returnNote.eSurface = (DynamicLogicMain.DYN_NORMALNOTE_SURFACETYPE)eType;
            return returnNote;
        }

        return null;
    }


    /// <summary>
    /// Spawns a slide note rotated to the point's nDirection angle, with four arrows shown and its
    /// number kept upright.
    /// </summary>
    private DynamicLogicMain.SliderNote CreateSlider(ActiveNoteInputData Note, bool bShow)
    {
        if (Note == null || null == m_DynamicUI || Note.vInputPoint == null || Note.vInputPoint[0] == null)
        {
            return null;
        }
        int eType = 0;
        GameObject pDynSliderPoint = m_TutorialUI.GetDynSlider(eType);
        GameObject pDynPointScale = m_TutorialUI.GetDynPointScale(eType);
        if (null == pDynSliderPoint || null == pDynPointScale)
        {
            return null;
        }

        if (null != pDynSliderPoint)
        {
            Vector3 vFirstPos = new Vector3(Note.vInputPoint[0].nPosX, Note.vInputPoint[0].nPosY, 0f);
            DynamicLogicMain.SliderNote returnNote = new DynamicLogicMain.SliderNote();
            returnNote.iSliderAngle = Note.vInputPoint[0].nDirection;
            if (bShow)
            {
                pDynSliderPoint.transform.parent = m_TutorialUI.ShowPos.transform;
            }
            else
            {
                pDynSliderPoint.transform.parent = m_TutorialUI.InputPos.transform;
            }
            pDynSliderPoint.transform.localPosition = vFirstPos;
            pDynSliderPoint.transform.localScale = new Vector3(0.25f, 0.25f, 0.25f);

            if (pDynPointScale)
            {
                if (bShow)
                {
                    pDynPointScale.transform.parent = m_TutorialUI.ShowPos.transform;
                }
                else
                {
                    pDynPointScale.transform.parent = m_TutorialUI.InputPos.transform;
                }
                pDynPointScale.transform.localPosition = vFirstPos;
                TweenScale tempTweenScale = pDynPointScale.GetComponent<TweenScale>();
                if (null != tempTweenScale)
                {
                    pDynPointScale.transform.localScale = tempTweenScale.from;
                    UISprite tempUISprite = pDynPointScale.GetComponent<UISprite>();
                    if (tempUISprite)
                    {
                        Color oldColor = tempUISprite.color;
                        tempUISprite.color = new Color(oldColor.r * 0.5f, oldColor.g * 0.5f, oldColor.b * 0.5f, 0.1f);
                        TweenColor.Begin(pDynPointScale, m_fDynBtnFlyDurationTime + m_fDynBtnActiveScaleTime, oldColor);
                    }
                }
                TweenColor[] temTweenColorList = pDynPointScale.GetComponentsInChildren<TweenColor>();
                if (temTweenColorList != null && temTweenColorList.Length > 0)
                {
                    for (int i = 0, count = temTweenColorList.Length; i < count; ++i)
                    {
                        TweenColor temTweenColor = temTweenColorList[i];
                        if (null != temTweenColor)
                        {
                            temTweenColor.duration = this.m_fDynBtnFlyDurationTime;
                            temTweenColor.Play(true);
                        }
                    }
                }
            }
            Transform tempSliderTranform = pDynSliderPoint.transform.FindChild("End_Btn");
            if (null != tempSliderTranform)
            {
                tempSliderTranform.localScale = Vector3.one;
                /// 设置4个箭头要处理的东西
                returnNote.ArrowSpr = new GameObject[4];
                /// 4个箭头的显示
                for (int i = 0; i < 4; i++)
                {
                    // The arrow children are named Arrow01 to Arrow04, each with a Background
                    // child; missing ones leave a null entry in ArrowSpr.
                    Transform arrowTransform = tempSliderTranform.FindChild("Arrow" + (i + 1).ToString("D2") + "/Background");
                    if (null != arrowTransform && null != arrowTransform.gameObject)
                    {
                        returnNote.ArrowSpr[i] = arrowTransform.gameObject;
                        returnNote.ArrowSpr[i].SetActive(true);
                    }                   
                }
            }

            // Rotate adds Euler degrees. localRotation.z is a quaternion component, which is 0 for
            // an unrotated prefab, so such a note turns by iSliderAngle degrees.
            pDynSliderPoint.transform.Rotate(new Vector3(0, 0, pDynSliderPoint.transform.localRotation.z + returnNote.iSliderAngle));
            Transform numTextParent = pDynSliderPoint.transform.FindChild("Text");
            UILabel pNumText = null;
            if (numTextParent)
            {
                pNumText = numTextParent.GetComponent<UILabel>();
                if (pNumText)
                {
                    pNumText.font = m_DynamicUI.GetDynBtnFont(eType);
                    pNumText.text = Note.nID.ToString();
                }
                // Turns the number back by the same angle, so after a 90 degree note rotation the
                // label is level again.
                numTextParent.Rotate(new Vector3(numTextParent.localRotation.x, numTextParent.localRotation.y, numTextParent.localRotation.z - returnNote.iSliderAngle));
            }

            ChangeBtnAlpha(pDynSliderPoint, m_fDynBtnFlyDurationTime, 0.3f, 1f);
            TweenScale.Begin(pDynSliderPoint, m_fDynBtnFlyDurationTime, new Vector3(1, 1, 1)).method = UITweener.Method.EaseInOut;

            returnNote.eType = EActiveInputType.EAIT_Slide;
            returnNote.Obj = pDynSliderPoint;
            returnNote.ScaleObj = pDynPointScale;
            returnNote.Id = (byte)Note.nID;
            returnNote.fCreateTime = Time.realtimeSinceStartup;
            returnNote.iState = DynamicLogicMain.DYN_NOTE_STATE.DYN_NOTE_STATE_FLYING;
            returnNote.vFirstPos = vFirstPos;
            returnNote.eSurface = (DynamicLogicMain.DYN_NORMALNOTE_SURFACETYPE)eType;
            returnNote.NumText = pNumText;
            return returnNote;
        }

        return null;
    }

    /// <summary>
    /// Creates two click notes, left and right of the centre, and a line between them that grows
    /// during the fly time and is destroyed after fly plus scale time.
    /// </summary>
    private void CreateLinkLine(bool bShow)
    {
        ActiveNoteInputData tempNote = new ActiveNoteInputData();
        tempNote.eStyle = EActiveInputType.EAIT_Press;
        tempNote.nID = 1;
        tempNote.nOffset = 0;
        ActiveInputPoint tempPoint = new ActiveInputPoint();
        tempPoint.x = -150;
        tempPoint.y = 0;
        tempPoint.nTime = 7;
        tempNote.vInputPoint = new ActiveInputPoint[2];
        tempNote.vInputPoint[0] = tempPoint;
        DynamicLogicMain.BaseNote tempDynamicNote = CreatePoint(tempNote, bShow);
        m_DynNoteList.Add(tempDynamicNote);

        ActiveNoteInputData tempNote2 = new ActiveNoteInputData();
        tempNote2.eStyle = EActiveInputType.EAIT_Press;
        tempNote2.nID = 1;
        tempNote2.nOffset = 0;
        ActiveInputPoint tempPoint2 = new ActiveInputPoint();
        tempPoint2.x = 150;
        tempPoint2.y = 0;
        tempPoint2.nTime = 7;
        tempNote2.vInputPoint = new ActiveInputPoint[2];
        tempNote2.vInputPoint[0] = tempPoint2;
        DynamicLogicMain.BaseNote tempDynamicNote2 = CreatePoint(tempNote2, bShow);
        m_DynNoteList.Add(tempDynamicNote2);

        if (null == tempNote2 || tempNote2.nOffset != tempNote.nOffset)
        {
            return;
        }
        if (tempNote.vInputPoint == null || tempNote.vInputPoint[0] == null || tempNote2.vInputPoint == null || tempNote2.vInputPoint[0] == null)
        {
            return;
        }

        GameObject lineObj = m_TutorialUI.GetDynLinkLine();
        if (lineObj)
        {
            // The line sits at the midpoint. For points at (-150, 0) and (150, 0) that is (0, 0),
            // with w 300, h 0 and angle 0.
            float linePosX = (float)(tempNote2.vInputPoint[0].nPosX + tempNote.vInputPoint[0].nPosX) / 2;
            float linePosY = (float)(tempNote2.vInputPoint[0].nPosY + tempNote.vInputPoint[0].nPosY) / 2;

            float w = Mathf.Sqrt(Mathf.Pow((float)(tempNote2.vInputPoint[0].nPosX - tempNote.vInputPoint[0].nPosX), 2)
                                    + Mathf.Pow((float)(tempNote2.vInputPoint[0].nPosY - tempNote.vInputPoint[0].nPosY), 2));
            float h = Mathf.Abs((float)(tempNote2.vInputPoint[0].nPosY - tempNote.vInputPoint[0].nPosY));
            float oldHeight = lineObj.transform.localScale.y;
            // asin(h / w) gives 0 to 90 degrees; the sign is set below from the first point's y.
            float tempAngle = Mathf.Asin(h / w);
            float angle = tempAngle * 180 / 3.1415926f;
            if (bShow)
            {
                lineObj.transform.parent = m_TutorialUI.ShowPos.transform;
            }
            else
            {
                lineObj.transform.parent = m_TutorialUI.InputPos.transform;
            }
            lineObj.transform.localPosition = new Vector3(linePosX, linePosY, 0);
            lineObj.transform.localScale = Vector3.zero;
            // A first point below the centre flips the angle, and Rotate then applies -angle about
            // z.
            if (tempNote.vInputPoint[0].nPosY < 0)
            {
                angle = 0 - angle;
            }
            lineObj.transform.Rotate(new Vector3(0, 0, -angle));
            // The target width is 120 short of the distance, so the line stops short of the
            // buttons; 300 becomes 180. The height keeps the prefab's value.
            TweenScale.Begin(lineObj, m_fDynBtnFlyDurationTime, new Vector3(w -120, oldHeight, 1));
            GameObject.Destroy(lineObj, m_fDynBtnFlyDurationTime + m_fDynBtnActiveScaleTime);
        }
    }

    //根据当前时间判断飞行 停顿 缩放和播放下落特效
    //动感的流程飞行 飞行结束后缩放 缩放结束后停顿
    private void UpdateTouchBtn()
    {
        // Drives each note through a timeline based on its age: flying, then a pause with hint
        // effects, then a ring fade, then the end. The length of each phase depends on the page
        // type.
        if (m_DynNoteList == null || m_DynNoteList.Count == 0)
        {
            return;
        }

        float fNowTime = Time.realtimeSinceStartup;
        float fFlyingEndTime = m_fDynBtnFlyDurationTime;
        float fStopEndTime = m_fDynBtnActiveCenterTime;
        float fScaleEndTime = m_fDynBtnActiveScaleTime;

        float eFlyingTime = 0, eStopTime = 0, eScaleTime = 0;

        // On EXIST pages the pause is 99999 seconds, so notes wait until the player hits them.
        if (this.m_TutoInfo.NBtnType == (int)Define.TUTORIAL_LINE_BTN_TYPE.BTNTYPE_EXIST)
        {
            fStopEndTime = 99999f;
        }
        if (m_TutoInfo.NMtualType == ETutorialMtualType.DynSlide)
        {
            fStopEndTime += 1;
            fFlyingEndTime = (float)this.ClientTutoConfig.DynSlitherStopTime;
            fScaleEndTime = (float)this.ClientTutoConfig.DynSlitherScaleTime;
        }
        else if (m_TutoInfo.NMtualType == ETutorialMtualType.DynClick)
        {
            fFlyingEndTime = (float)this.ClientTutoConfig.DynClickStopTime;
            fScaleEndTime = (float)this.ClientTutoConfig.DynClickScaleTime;
        }
        else if (m_TutoInfo.NMtualType == ETutorialMtualType.DynHold)
        {
            fFlyingEndTime = (float)this.ClientTutoConfig.DynHoldStopTime;
            fScaleEndTime = (float)this.ClientTutoConfig.DynHoldScaleTime;
        }
        else if (m_TutoInfo.NMtualType == ETutorialMtualType.DynRound)
        {
            fFlyingEndTime = (float)this.ClientTutoConfig.DynFlyingTime;
            fScaleEndTime = 99999f;
            fStopEndTime = 99999f;
        }
        else if (m_TutoInfo.NMtualType == ETutorialMtualType.DynClickAfterRound)
        {
            fScaleEndTime = (float)this.ClientTutoConfig.DynScaleTime;
            fFlyingEndTime = 0.01f;
            fStopEndTime = 99999f;
        }
        // For example, fly 0.5, scale 0.3 and pause 1 give a flying phase up to 0.8 seconds, a
        // pause up to 2.8, a fade up to 3.1, and the end after that.
        eFlyingTime = fFlyingEndTime + fScaleEndTime;
        eStopTime = eFlyingTime + (fStopEndTime * 2f);
        eScaleTime = eStopTime + fScaleEndTime;
        
        //判断是否创建手型箭头，提示玩家点击
        bool bisCreateHandBtn = false;
        // These flags are read once before the loop, so every note that is in the pause phase
        // during this call gets a hand. Later calls skip the main hint, and on DynSeries and
        // DynLink pages one extra hand can follow.
        if (!m_bCreatedHandBtn)
        {
            bisCreateHandBtn = true;
        }
        bool bisCreateHandBtn2 = false;
        if (!m_bCreatedHandBtn2)
        {
            bisCreateHandBtn2 = true;
        }
        int currentIndex = 0;
        while (currentIndex < m_DynNoteList.Count)
        {
            DynamicLogicMain.BaseNote tempNote = m_DynNoteList[currentIndex];
            if (tempNote == null || null == tempNote.Obj)
            {
                m_DynNoteList.RemoveAt(currentIndex);
                continue;
            }

            // Stopped notes are skipped, except slides, which keep running through the end branch.
            if (tempNote.bIsStop && (tempNote.eType != EActiveInputType.EAIT_LongSlide && tempNote.eType != EActiveInputType.EAIT_Slide))
            {
                ++currentIndex;
                continue;
            }

            // Age of the note in real seconds. DynClickAfterRound rewinds fCreateTime so its kept
            // notes start this timeline again.
            float fCreateTime = fNowTime - tempNote.fCreateTime;
            // FLYING lasts a single call: the ring is shown and the note becomes ACTIVE, and the
            // phases below then follow its age.
            if (tempNote.iState == DynamicLogicMain.DYN_NOTE_STATE.DYN_NOTE_STATE_FLYING)
            {
                tempNote.ScaleObj.SetActive(true);
                //方向箭头不改变状态
                tempNote.iState = DynamicLogicMain.DYN_NOTE_STATE.DYN_NOTE_STATE_ACTIVE;
            }
            else if (tempNote.iState == DynamicLogicMain.DYN_NOTE_STATE.DYN_NOTE_STATE_ACTIVE)
            {
                //飞行没有完
                if (fCreateTime < eFlyingTime)
                {
                    // The ring shrinks and spins once, over the scale time.
                    if (null != tempNote.ScaleObj && !tempNote.bIsPlayedBtnScaleEffct)
                    {
                        tempNote.bIsPlayedBtnScaleEffct = true;
                        TweenScale tempTween = tempNote.ScaleObj.GetComponent<TweenScale>();
                        if (null != tempTween)
                        {
                            TweenScale.Begin(tempNote.ScaleObj, fScaleEndTime, tempTween.to).method = UITweener.Method.Linear;
                        }
                        TweenRotation.Begin(tempNote.ScaleObj, fScaleEndTime, new Quaternion(0, 0, -180, 1f)).method = UITweener.Method.Linear;
                    }
                }
                else if(tempNote.eType == EActiveInputType.EAIT_LongSlide)
                {
                    //飞行结束 长滑动特殊处理
                }
                //飞行结束后停顿没有完
                else if (fCreateTime < eStopTime)
                {
                    // Hints appear only on NEXT pages, where the player is being shown the move
                    // rather than tested.
                    if (m_TutoInfo != null && m_TutoInfo.NBtnType == (int)Define.TUTORIAL_LINE_BTN_TYPE.BTNTYPE_NEXT)
                    {
                        if (!tempNote.bNewPlayerEff)
                        {
                            tempNote.bNewPlayerEff = true;
                            PlayScaleEff(tempNote, NEWPLAYER_EFF_DURTIME);
                        }
                        if (bisCreateHandBtn)
                        {
                            if (tempNote.eType == EActiveInputType.EAIT_Slide)
                            {
                                CreateHandPoint(tempNote.Obj, 2f , true);
                            }
                            else if (tempNote.eType == EActiveInputType.EAIT_Press)
                            {

                                GameObject btnPressTimePoint = NGUITools.FindChild(tempNote.Obj, "Hold_Btn");
                                if (btnPressTimePoint)
                                {
                                    DynHoldEvent tempHoldNote = btnPressTimePoint.GetComponent<DynHoldEvent>();
                                    if (tempHoldNote)
                                    {
                                        CreateHandPoint(btnPressTimePoint, tempHoldNote.StayTime + 0.1f, false);
                                    }
                                }
                            }
                            else if (m_TutoInfo.NMtualType != ETutorialMtualType.DynRound 
                                && m_TutoInfo.NMtualType != ETutorialMtualType.DynClickAfterRound)
                            {
                                CreateHandPoint(tempNote.Obj, 1.0f, false);
                            }
                            m_bCreatedHandBtn = true;
                        }
                        else if (bisCreateHandBtn2 )
                        {
                            if (m_TutoInfo.NMtualType == ETutorialMtualType.DynSeries
                                || m_TutoInfo.NMtualType == ETutorialMtualType.DynLink)
                            {
                                CreateHandPoint(tempNote.Obj, 1.0f, false);
                                m_bCreatedHandBtn2 = true;
                            }
                        }
                    }
                }
                else if(fCreateTime < eScaleTime)
                {
                    // The ring and a slide's arrows fade from 1 to 0.2 alpha once, over
                    // eFlyingTime.
                    if (!tempNote.bIsPlayedBtnAlphaEnd)
                    {
                        tempNote.bIsPlayedBtnAlphaEnd = true;
                        ChangeBtnAlpha(tempNote.ScaleObj, eFlyingTime, 1f, 0.2f);

                        if (tempNote.eType == EActiveInputType.EAIT_Slide)
                        {
                            DynamicLogicMain.SliderNote sliderNote = (DynamicLogicMain.SliderNote)tempNote;
                            if (sliderNote.ArrowSpr != null)
                            {
                                for (int i = 0; i < sliderNote.ArrowSpr.Length; ++i)
                                {
                                    if (null != sliderNote.ArrowSpr[i])
                                    {
                                        ChangeBtnAlpha(sliderNote.ArrowSpr[i], eFlyingTime, 1f, 0.2f);
                                    }
                                }
                            }
                        }
                    }
                }                
                else //结束缩放
                {
                    // At the end, DynRound demo notes freeze. Other notes, except on DynRound
                    // pages, are hit automatically, which counts as perfect.
                    if (tempNote.eType == EActiveInputType.EAIT_Slide && tempNote.bIsStop)
                    {
                        ;
                    }
                    else if (m_TutoInfo.NMtualType == ETutorialMtualType.DynRound && m_TutoInfo.NBtnType == (int)Define.TUTORIAL_LINE_BTN_TYPE.BTNTYPE_NEXT)
                    {
                        tempNote.bIsStop = true;
                    }
                    else
                    {
                        if (m_TutoInfo.NMtualType != ETutorialMtualType.DynRound)
                        {
                            OnTouchBtn(tempNote.Obj, false);
                        }
                    }
                }
            }

            // When OnTouchBtn removed the current note just above, this skips the note that moved
            // into its index; that note is handled on the next call.
            ++currentIndex;
        }
    }

    //创建特效对象
    public void PlayScaleEff(DynamicLogicMain.BaseNote Note, float fDurtime)
    {
        // Does nothing until LoadCommonEffect has loaded the new-player effect.
        if (Note == null || 0 >= m_iNewPlayerEffectUniqueId)
        {
            return;
        }
        GameObject pEffectObj = EffectTools.Instance.CreateEffectObject(m_iNewPlayerEffectUniqueId, true);
        if (null != pEffectObj)
        {
            pEffectObj.transform.parent = m_TutorialUI.ShowPos.transform;
            pEffectObj.transform.localPosition = Note.Obj.transform.localPosition;
            pEffectObj.transform.localScale = Vector3.one;
            GameObject.Destroy(pEffectObj, fDurtime);
        }
    }
    //改变按键（本身及子节点）图集，标签的透明度
    public void ChangeBtnAlpha(GameObject Obj, float fDuration, float fFromAlpha, float fToAlpha)
    {
        // Sets the from alpha on the object and its direct children, then tweens them to the to
        // alpha. The colour tweens target white, so the RGB also ends at white.
        if (null == Obj)
        {
            return;
        }

        //设置初始透明度
        UISlicedSprite tempParent1 = null;
        // The alpha is set at once here, so the fade starts from fFromAlpha even before the
        // tween's first update.
        UISprite tempParent2 = null;
        UILabel tempParent3 = null;
        tempParent1 = Obj.GetComponent<UISlicedSprite>();
        if (null != tempParent1)
        {
            tempParent1.alpha = fFromAlpha;
        }
        tempParent2 = Obj.GetComponent<UISprite>();
        if (null != tempParent2)
        {
            tempParent2.alpha = fFromAlpha;
        }
        tempParent3 = Obj.GetComponent<UILabel>();
        if (null != tempParent3)
        {
            tempParent3.alpha = fFromAlpha;
        }

        TweenColor.Begin(Obj, fDuration, new Color(1f, 1f, 1f, fToAlpha));

        //设置动画
        foreach (Transform child in Obj.transform)
        {
            // Only direct children get this direct alpha and their own tween; deeper descendants
            // are reached through the TweenColor loop below.
            tempParent1 = child.GetComponent<UISlicedSprite>();
            if (null != tempParent1)
            {
                tempParent1.alpha = fFromAlpha;
            }
            tempParent2 = child.GetComponent<UISprite>();
            if (null != tempParent2)
            {
                tempParent2.alpha = fFromAlpha;
            }
            tempParent3 = child.GetComponent<UILabel>();
            if (null != tempParent3)
            {
                tempParent3.alpha = fFromAlpha;
            }
            TweenColor.Begin(child.gameObject, fDuration, new Color(1f, 1f, 1f, fToAlpha));
        }

        // Existing colour tweens anywhere below are retargeted to the same from/to alpha and
        // duration and replayed, so they do not fight the new fade.
        TweenColor[] TweenColorList = Obj.GetComponentsInChildren<TweenColor>();

        if (TweenColorList != null && TweenColorList.Length > 0)
        {
            for (int idx = 0, listLength = TweenColorList.Length; idx < listLength; ++idx)
            {
                TweenColor temTweenColor = TweenColorList[idx];
                if (null != temTweenColor)
                {
                    temTweenColor.duration = fDuration;
                    temTweenColor.from = new Color(1f, 1f, 1f, fFromAlpha);
                    temTweenColor.to = new Color(1f, 1f, 1f, fToAlpha);
                    temTweenColor.Play(true);
                }
            }
        }

        // Shader helpers are told the target alpha before the colour tweens play.
        DynChangeShaderEvent[] ChangeShaderList = Obj.GetComponentsInChildren<DynChangeShaderEvent>();
        if (ChangeShaderList != null && ChangeShaderList.Length > 0)
        {
            for (int idx = 0, listLength = ChangeShaderList.Length; idx < listLength; ++idx)
            {
                DynChangeShaderEvent temScript = ChangeShaderList[idx];
                if (null != temScript)
                {
                    temScript.BeforeTweenColorPlay(fToAlpha);
                }
            }
        }
    }
    #endregion end 创建动感音符

    #region 按键点击
    /// <summary>
    /// Counts a hit on the note whose button is Obj. Only ACTIVE notes respond. The note is removed
    /// and destroyed after 0.5 seconds, and on EXIST pages the last hit advances the page.
    /// </summary>
    public void OnTouchBtn(GameObject Obj, bool bImperfect)
    {
        if (null == Obj || m_DynNoteList == null || m_TutoInfo == null)
        {
            return;
        }
        DynamicLogicMain.BaseNote FindNote = null;
        for (int idx = 0; idx < m_DynNoteList.Count; ++idx)
        {
            if (Obj == m_DynNoteList[idx].Obj)
            {
                if (m_DynNoteList[idx].iState != DynamicLogicMain.DYN_NOTE_STATE.DYN_NOTE_STATE_ACTIVE)
                {
                    return;
                }
                FindNote = m_DynNoteList[idx];
                break;
            }
        }
        if (FindNote == null)
        {
            return;
        }

        // Every tutorial hit is graded Perfect; no timing is checked here.
        EInputResult eRet = EInputResult.EInputResult_Perfect;

        //播放碎屏特效
        if (!Performance.Instance.IsLowPerformance())
        {
            // The hit effect is skipped on low-performance devices, while the feedback sprite
            // below is always shown.
            PlayTouchBtnEffect(FindNote, eRet);
        }

        PlayFeedBack(FindNote.vFirstPos);

        m_DynNoteList.Remove(FindNote);
        FindNote.Destroy(0.5f);
        if (m_DynNoteList.Count == 0 && m_TutoInfo != null && m_TutoInfo.NBtnType == (int)Define.TUTORIAL_LINE_BTN_TYPE.BTNTYPE_EXIST)
        {
            OnNextLater((float)ClientTutoConfig.FNextLater);
        }
    }

    #endregion end 按键点击

    #region 特效处理
    /// <summary>
    /// Loads the tap, hold and new-player effects from fixed particle table rows. An id stays 0
    /// when its row is missing, and the effect code skips an id of 0.
    /// </summary>
    private void LoadCommonEffect()
    {
        ClientDataLoader dataLoader = GlobalScriptInstanceMgr.Instance._DataLoader;
        int nIdx = 5;
        ParticleTabLine TabLine = dataLoader.GetParData(nIdx);
        if (TabLine != null)
        {
            m_iTapEffectUniqueId1 = EffectTools.LoadAsset(TabLine.M_szPKGName, (EFFECT_ID)((int)TabLine.M_wId), TabLine.M_szName, true);
        }

        nIdx = 7;
        TabLine = dataLoader.GetParData(nIdx);
        if (TabLine != null)
        {
            m_iTapEffectUniqueId2 = EffectTools.LoadAsset(TabLine.M_szPKGName, (EFFECT_ID)((int)TabLine.M_wId), TabLine.M_szName, true);
        }

        nIdx = 2;
        TabLine = dataLoader.GetParData(nIdx);
        if (TabLine != null)
        {
            m_iTapEffectUniqueId3 = EffectTools.LoadAsset(TabLine.M_szPKGName, (EFFECT_ID)((int)TabLine.M_wId), TabLine.M_szName, true);
        }

        nIdx = 4;
        TabLine = dataLoader.GetParData(nIdx);
        if (TabLine != null)
        {
            m_iTapEffectUniqueId4 = EffectTools.LoadAsset(TabLine.M_szPKGName, (EFFECT_ID)((int)TabLine.M_wId), TabLine.M_szName, true);
        }

        nIdx = 6;
        TabLine = dataLoader.GetParData(nIdx);
        if (TabLine != null)
        {
            m_iHoldEffectUniqueId = EffectTools.LoadAsset(TabLine.M_szPKGName, (EFFECT_ID)((int)TabLine.M_wId), TabLine.M_szName, true);
        }

        nIdx = 631;
        TabLine = dataLoader.GetParData(nIdx);
        if (TabLine != null)
        {
            m_iNewPlayerEffectUniqueId = EffectTools.LoadAsset(TabLine.M_szPKGName, (EFFECT_ID)((int)TabLine.M_wId), TabLine.M_szName, true);
        }
        // Lifetime of the new-player effect, with 0.5 seconds as the ini default.
        if (GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader != null)
        {
            NEWPLAYER_EFF_DURTIME = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("Athletics","dynnewplayerefftime",0.5f);
        }
    }

    /// <summary>
    /// Spawns the hit effect for the note's type and surface next to the note for 0.5 seconds. Miss
    /// and None results, and types outside the switch, produce nothing.
    /// </summary>
    public void PlayTouchBtnEffect(DynamicLogicMain.BaseNote Note, EInputResult eType)
    {
        if (Note == null)
        {
            return;
        }

        if (eType != EInputResult.EInputResult_Miss && eType != EInputResult.EInputResult_None)
        {
            GameObject pDynTouchEffectObj = null;
            int iTempUniqueId = 0;
            switch (Note.eType)
            {
                case EActiveInputType.EAIT_Click:
                case EActiveInputType.EAIT_Slide:
                    switch (Note.eSurface)
                    {
                        case DynamicLogicMain.DYN_NORMALNOTE_SURFACETYPE.Normal0:
                            iTempUniqueId = m_iTapEffectUniqueId2;
                            break;
                        case DynamicLogicMain.DYN_NORMALNOTE_SURFACETYPE.Normal1:
                            iTempUniqueId = m_iTapEffectUniqueId1;
                            break;
                        case DynamicLogicMain.DYN_NORMALNOTE_SURFACETYPE.Combo100:
                            iTempUniqueId = m_iTapEffectUniqueId3;
                            break;
                    }
                    break;
                case EActiveInputType.EAIT_ConsecutiveHits:
                    iTempUniqueId = m_iTapEffectUniqueId4;
                    break;
                case EActiveInputType.EAIT_Press:
                    iTempUniqueId = m_iHoldEffectUniqueId;
                    break;
                case EActiveInputType.EAIT_DJ:
                    break;
                default:
                    return;
            }

            if (0 != iTempUniqueId)
            {
                pDynTouchEffectObj = EffectTools.Instance.CreateEffectObject(iTempUniqueId, true);
                if (null != pDynTouchEffectObj)
                {
                    // The effect shares the note's parent and local position, so it appears on the
                    // note whatever panel it is under.
                    pDynTouchEffectObj.transform.parent = Note.Obj.transform.parent.transform;
                    pDynTouchEffectObj.transform.localPosition = Note.Obj.transform.localPosition;
                    pDynTouchEffectObj.transform.localScale = Vector3.one;
                    GameObject.Destroy(pDynTouchEffectObj, 0.5f);
                }
            }
        }
    }


    /// <summary>
    /// Same lookup as OnTouchBtn but without side effects: returns the note that owns Obj only
    /// while it is ACTIVE.
    /// </summary>
    public DynamicLogicMain.BaseNote GetDynNote(GameObject Obj)
    {
        if (null == Obj || m_DynNoteList == null)
        {
            return null;
        }

        DynamicLogicMain.BaseNote FindNote = null;
        for (int idx = 0; idx < m_DynNoteList.Count; ++idx)
        {
            if (Obj == m_DynNoteList[idx].Obj)
            {
                if (m_DynNoteList[idx].iState != DynamicLogicMain.DYN_NOTE_STATE.DYN_NOTE_STATE_ACTIVE)
                {
                    return null;
                }
                FindNote = m_DynNoteList[idx];
                break;
            }
        }
        return FindNote;
    }

    public void RemoveAllNote()
    {
        // No increment: RemoveAt(idx) moves the next note into idx, so the loop empties the list
        // from the front.
        for (int idx = 0; idx < m_DynNoteList.Count;)
        {
            DynamicLogicMain.BaseNote temNote = m_DynNoteList[idx];
            if (null != temNote)
            {
                temNote.Destroy(0f);
            }
            m_DynNoteList.RemoveAt(idx);
        }
        // Also clears the traditional notes and marks all three expected slots as -1.
        if (m_DynamicUI.TrdtMainUI != null)
        {
            m_DynamicUI.TrdtMainUI.DestoryNotes();
            for (int idx = 0; idx < m_nTrdNoteCount; idx++)
            {
                m_nTrdNoteList[idx] = -1;
            }
        }
    }

    /// <summary>
    /// A failed touch counts as a wrong input and rebuilds the page's notes, except on the two
    /// after-round types, which have to keep their notes.
    /// </summary>
    public void TouchFaild(DynamicLogicMain.BaseNote note)
    {
        OnCoverClick();
        if (m_TutoInfo.NMtualType != ETutorialMtualType.DynClickAfterRound
                && m_TutoInfo.NMtualType != ETutorialMtualType.TrdClickAfterJudge)
        {
            RemoveAllNote();
            CreateDynamicNote();
        }
    }

    #endregion

    #region 传统玩法创建
    
    /// <summary>
    /// Reads the traditional beat timings and makes sure the traditional main UI exists. If it is
    /// available now, its scan line is reset and UpdateHeartBeat starts moving it.
    /// </summary>
    public void CreateTrdUi()
    {
        m_fTrdTotalBeatTime = (float)this.ClientTutoConfig.FTrdBeatTime;
        m_fTrdGoodTime = (float)this.ClientTutoConfig.FTrdGoodTime;
        m_fTrdPerfectTime = (float)this.ClientTutoConfig.FTrdPerfectTime;

        // The UI is requested only when it is missing or inactive, so an existing one keeps its
        // state.
        if (m_DynamicUI.TrdtMainUI == null || !m_DynamicUI.TrdtMainUI.IsActive())
        {
            m_DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.TRADITION_MAIN, GUIBase.EUIShowType.Athletics);
        }
        
        if (m_DynamicUI.TrdtMainUI != null)
        {
            m_DynamicUI.TrdtMainUI.ScanningLineValue(0.0f);
            m_bShowTrdLine = true;
            m_DynamicUI.TrdtMainUI.EnableSThumb(true);
            m_bTrdMoveHeartBeat = true;
        }
    }

    //创建手型点
    //bMoveHand表示拖拽箭头动画
    public void CreateHandPoint(GameObject touchObj, float fExistTime, bool bMoveHand)
    {
        // No hints while a page change is pending; this stops the hand from appearing on the
        // fading page.
        if (m_fOnNextTimer > 0f)
        {
            return;
        }
        if (touchObj == null)
        {
            return;
        }
        // A clone of the hand prefab, made a sibling of the target so they share the same local
        // coordinates.
        GameObject handObj = GameObject.Instantiate(m_TutorialUI.HandObj) as GameObject;
        if (handObj == null)
        {
            return;
        }
        handObj.SetActive(true);
        handObj.transform.parent = touchObj.transform.parent;
        handObj.transform.localScale = Vector3.one;
        // Placed 100 units lower in z than the target, which puts it in front of the target.
        handObj.transform.localPosition = new Vector3(touchObj.transform.localPosition.x, touchObj.transform.localPosition.y, touchObj.transform.localPosition.z - 100);
        GameObject.Destroy(handObj, fExistTime);
        // Presses the target visually. The map entry makes Update release it after the same
        // fExistTime the hand lives.
        touchObj.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        m_PressUpMap[touchObj] = Convert.ToSingle(fExistTime);
        TweenPosition tempPosition = handObj.GetComponent<TweenPosition>();
        // Moving hands wait 1 second and then slide 150 units up, showing a swipe. A delay of
        // 99999 keeps a static hand from ever moving.
        if (bMoveHand)
        {
            tempPosition.delay = 1;
            tempPosition.from = handObj.transform.localPosition;
            tempPosition.to = new Vector3(handObj.transform.localPosition.x, handObj.transform.localPosition.y + 150, touchObj.transform.localPosition.z);
        }
        else
        {
            tempPosition.delay = 99999;
            tempPosition.StopAllCoroutines();
        }
    }

    private void CreateTrdNotes(int nLevel, int nGroup, int nLastNote, bool bShowLine, bool bResetLine)
    {
        //先清空再创建
        m_DynamicUI.TrdtMainUI.DestoryNotes();
        // Builds the traditional note queue from group nGroup of level nLevel, records the
        // expected key for each slot, and optionally adds a final note and starts the scan line.
        Queue<TraditionMode.KeyNoteInfo> NotesInfo = new Queue<TraditionMode.KeyNoteInfo>();
        NoteLevData ModeConfig = m_ClinetLoader.GetNoteLevData(nLevel);
        NotesInfo.Clear();
        if (ModeConfig != null && ModeConfig.VNoteLevData != null && ModeConfig.VNoteLevData.Count > 0)
        {
            for (int tempIndex = nGroup, tempNoteCount = ModeConfig.VNoteLevData[tempIndex].VNote.Count, i = 0; i < tempNoteCount; ++i)
            {
                int tempNoteId = ModeConfig.VNoteLevData[tempIndex].VNote[i];
                // Only key values below 5 become notes; others are left out of the queue and out
                // of m_nTrdNoteList.
                if (tempNoteId >= 5)
                {
                    continue;
                }
                TraditionMode.KeyNoteInfo tempKeyNote = new TraditionMode.KeyNoteInfo((TraditionMode.EKeyValue)tempNoteId
                                                                                        , false, false);
                NotesInfo.Enqueue(tempKeyNote);
                m_nTrdNoteList[i] = tempNoteId;
            }
        }
        // nLastNote always overwrites slot 2, so -1 leaves the final slot empty and onPressTrdNote
        // never waits for it.
        m_nTrdNoteList[2] = nLastNote;

        bool bLastNote = true;
        if (nLastNote < 0)
        {
            bLastNote = false;
        }
        else
        {
            TraditionMode.KeyNoteInfo tempKeyNote = new TraditionMode.KeyNoteInfo((TraditionMode.EKeyValue)nLastNote
                                                                                   , false, false);
            NotesInfo.Enqueue(tempKeyNote);
        }
        // The last flag tells the UI whether the queue ends with the final note.
        m_DynamicUI.TrdtMainUI.ShowNotes(NotesInfo.ToArray(), false, false, bLastNote);
        m_DynamicUI.TrdtMainUI.ResetScanningLine();
        if (bShowLine)
        {
            m_bTrdMoveHeartBeat = true;
            m_bShowTrdLine = true;
            m_DynamicUI.TrdtMainUI.EnableSThumb(true);
        }
        else
        {
            m_bShowTrdLine = false;
            m_DynamicUI.TrdtMainUI.EnableSThumb(false);
        }
        // Resetting puts the line and the beat clock back to 0. Without a reset, the line is
        // hidden.
        if (bResetLine)
        {
            m_DynamicUI.TrdtMainUI.ScanningLineValue(0.0f);
            m_fTrdCurrBeatTime = 0.0f;
        }
        else
        {
            m_bShowTrdLine = false;
        }
        if (null != m_bTouchTrdBtn)
        {
            m_bTouchTrdBtn[0] = false;
            m_bTouchTrdBtn[1] = false;
            m_bTouchTrdBtn[2] = false;
        }
    }

    public void onPressTrdNote(TraditionMode.EKeyValue eValue)
    {
        if (null == m_TutoInfo)
        {
            return;
        }
        // NEXT pages only demonstrate, so player presses are ignored.
        if (m_TutoInfo.NBtnType == (int)Define.TUTORIAL_LINE_BTN_TYPE.BTNTYPE_NEXT)
        {
            return;
        }

        // Only the first slot not yet hit is checked (the loop breaks after it), so keys must be
        // pressed in slot order.
        for (int i = 0; i < m_nTrdNoteCount; ++i)
        {
            if (m_nTrdNoteList[i] == -1)
            {
                continue;
            }
            if (m_nTrdNoteList[i] == (int)eValue)
            {
                m_nTrdNoteList[i] = -1;
                int nNoteCount = 0;
                for (int j = 0; j < m_nTrdNoteCount; ++j)
                {
                    if (m_nTrdNoteList[j] != -1)
                    {
                        ++nNoteCount;
                    }
                }
                // On EXIST pages, clearing the last slot ends the attempt and the page advances
                // only when the timing check passes.
                if ((Define.TUTORIAL_LINE_BTN_TYPE)m_TutoInfo.NBtnType == Define.TUTORIAL_LINE_BTN_TYPE.BTNTYPE_EXIST
                    && nNoteCount == 0)
                {
                    // The hit passes after the good time, or before it when the slot hit last is
                    // not the final slot. For example, a final slot 2 hit at 0.3 seconds with a
                    // good time of 0.5 fails as a wrong input.
                    if (m_fTrdCurrBeatTime > m_fTrdGoodTime || (i != 2 && m_fTrdCurrBeatTime < m_fTrdGoodTime))
                    {
                        OnNextLater((float)ClientTutoConfig.FNextLater);
                        m_DynamicUI.TrdtMainUI.TouchNote(i, eValue, false);
                    }
                    else
                    {
                        OnCoverClick();
                    }
                }
                else
                {
                    m_DynamicUI.TrdtMainUI.TouchNote(i, eValue, false);
                }
            }
            else
            {
                // A wrong key counts as a wrong input, and the slot stays pending.
                OnCoverClick();
            }
            break;
        }
    }

    #endregion

    #region 触碰反馈
    /// <summary>
    /// Shows a short-lived copy of the perfect feedback sprite at Vec, 50 units nearer in z,
    /// playing its scale and colour tweens.
    /// </summary>
    public void PlayFeedBack(Vector3 Vec)
    {
        GameObject TrdInputFade = null;
        Vector3 ScaleFrom = Vector3.zero;

        if (null != m_TutorialUI.GetDynFeedPerfect())
        {
            // The clone takes the prefab's own scale, so the scale tween starts from the same size
            // every time.
            TrdInputFade = GameObject.Instantiate(m_TutorialUI.GetDynFeedPerfect()) as GameObject;
            ScaleFrom = m_TutorialUI.GetDynFeedPerfect().transform.localScale;
        }

        // The clone is parented and destroyed after 0.8 seconds only when MusicPlayUIRoot was
        // found in Init.
        if (null != TrdInputFade && null != MusicPlayUIRoot)
        {
            TrdInputFade.transform.parent = m_TutorialUI.ShowPos.transform;
            TrdInputFade.transform.localPosition = new Vector3(Vec.x, Vec.y, Vec.z - 50);
            TrdInputFade.transform.localScale = ScaleFrom;
            TweenScale temScale = TrdInputFade.GetComponent<TweenScale>();
            if (temScale)
            {
                temScale.Play(true); 
            }
            TweenColor temColor = TrdInputFade.GetComponent<TweenColor>();
            if (temColor)
            {
                temColor.Play(true);
            }
             GameObject.Destroy(TrdInputFade,0.8f);
        }
    }
    
    #endregion 

    /// <summary>
    /// Target object to seconds left until Update sends it OnPress(false); CreateHandPoint fills
    /// it.
    /// </summary>
    private Dictionary<GameObject, float> m_PressUpMap = new Dictionary<GameObject, float>();

    /// <summary>
    /// True while any note is in the list, including entries not yet removed.
    /// </summary>
    public bool IsDymTutorial()
    {
        if (m_DynNoteList.Count != 0)
        {
            return true;
        }
        return false;
    }
    public  bool IsDoingTutorial()
    {
        return m_bIsTutoShown;
    }

    /// <summary>
    /// Starts the config's entry tutorial for the given dance mode number. Battle and unknown modes
    /// return false.
    /// </summary>
    public bool CheckModeTuto(int nMode)
    {
        if (this.ClientTutoConfig == null)
        {
            return false;
        }
        bool bRet = false;
        switch ((EDanceMode)nMode)
        {
            case EDanceMode.DANCE_MODE_DYNAMIC:
                bRet = CreateTutorial(this.ClientTutoConfig.NDynIndex, false);
                break;
            case EDanceMode.DANCE_MODE_TRADITIONAL:
                bRet = CreateTutorial(this.ClientTutoConfig.NTrdIndex, false);
                break;
            case EDanceMode.DANCE_MODE_BATTLE:
                break;
            default:
                break;
        }
        return bRet;
    }

    /// <summary>
    /// Order matters: a pending page change runs first and ends the call, then the error text, then
    /// the traditional scan line, so nothing on the old page runs after OnNext.
    /// </summary>
    public void UpdateHeartBeat(float fDeltaTime)
    {
        if (m_fOnNextTimer > 0)
        {
            m_fOnNextTimer -= fDeltaTime;
            if (m_fOnNextTimer <= 0)
            {
                OnNext();
                return;
            }
        }

        #region 错误点击
        // When the error text replaces the page text, the rest of this call is skipped.
        if (m_fShowDisTimer > 0)
        {
            m_fShowDisTimer -= fDeltaTime;
            if (m_fShowDisTimer <= 0)
            {
                if (ShowDisInfo())
                {
                    return;
                }
            }
        }
        #endregion

        #region 传统乐谱推进 实现动态呼吸效果
        // Advances the traditional beat clock. The per-type windows below decide when the line
        // stops and when slots are demonstrated.
        if (m_bTrdMoveHeartBeat)
        {
            m_fTrdCurrBeatTime += fDeltaTime;
            float fTempTotalTime = m_fTrdTotalBeatTime;
            float fTempPerfectTime = m_fTrdPerfectTime;
            float fTempGoodTime = m_fTrdGoodTime;

            // TrdBefore counts its perfect window as the whole front time and stops early at the
            // front (good) time.
            if (m_TutoInfo.NMtualType == ETutorialMtualType.TrdBefore)
            {
                fTempTotalTime = (float)this.ClientTutoConfig.TrdFrontTotalTime;
                fTempPerfectTime = fTempTotalTime;
                fTempGoodTime = (float)this.ClientTutoConfig.TrdFrontTime;
            }
            else if (m_TutoInfo.NMtualType == ETutorialMtualType.TrdJudge)
            {
                // TrdJudge stops at its judge time; its good window ends 0.1 seconds earlier.
                fTempTotalTime = (float)this.ClientTutoConfig.TrdJudgeTotalTime;
                fTempPerfectTime = (float)this.ClientTutoConfig.TrdJudgeTime;
                fTempGoodTime = fTempPerfectTime - 0.1f;
            }
            // These pages freeze at their stop point with the line hidden, so the rebuild branch
            // below does not restart them.
            if (m_fTrdCurrBeatTime > fTempGoodTime 
                && m_TutoInfo.NMtualType == ETutorialMtualType.TrdBefore)
            {
                m_bTrdMoveHeartBeat = false;
                m_fTrdCurrBeatTime = fTempGoodTime;
                m_bShowTrdLine = false;
            }
            else if (m_fTrdCurrBeatTime > fTempPerfectTime
                && m_TutoInfo.NMtualType == ETutorialMtualType.TrdJudge)
            {
                m_bTrdMoveHeartBeat = false;
                m_fTrdCurrBeatTime = fTempPerfectTime;
                m_bShowTrdLine = false;
            }
            else if (m_fTrdCurrBeatTime > fTempTotalTime - 0.1f)
            {
                // Other types stop 0.1 seconds before the end and reset to 0. Because
                // m_bShowTrdLine stays true, the next call rebuilds the notes and the loop begins
                // again.
                m_bTrdMoveHeartBeat = false;
                m_fTrdCurrBeatTime = 0.0f;
            }
            // The demos fire at set fractions of the perfect window. With perfect 0.9, left comes
            // after 0.3 seconds and right after 0.45, and on TrdFull pages both come after 0.9.
            if (m_fTrdCurrBeatTime > (fTempPerfectTime))
            {
                if (m_TutoInfo.NMtualType == ETutorialMtualType.TrdFull)
                {
                    ShowTouchNote(2, TraditionMode.EKeyValue.EKeyType_LeftAndRight);
                }
            }
            else if(m_fTrdCurrBeatTime > fTempPerfectTime / 2)
            {
                if (m_TutoInfo.NMtualType == ETutorialMtualType.TrdBefore
                   || m_TutoInfo.NMtualType == ETutorialMtualType.TrdFull)
                {
                    ShowTouchNote(1, TraditionMode.EKeyValue.EKeyType_Right);
                }
            }
            else if(m_fTrdCurrBeatTime > fTempPerfectTime / 3)
            {
                if (m_TutoInfo.NMtualType == ETutorialMtualType.TrdBefore
                    || m_TutoInfo.NMtualType == ETutorialMtualType.TrdFull)
                {
                    ShowTouchNote(0, TraditionMode.EKeyValue.EKeyType_Left);
                }
            }
            // Line position is the fraction of the total time plus 0.02, clamped to 1. For
            // example, 0.5 of 2.0 seconds gives 0.27.
            float fValue = m_fTrdCurrBeatTime / fTempTotalTime + 0.02f;

            m_DynamicUI.TrdtMainUI.ScanningLineValue(fValue > 1.0f ? 1.0f : fValue);
        }
        else
        {
            // Runs once the line has stopped but is still shown: recreating the notes restarts the
            // traditional loop.
            if (m_bShowTrdLine)
            {
                RemoveAllNote();
                CreateDynamicNote();
            }
        }
        #endregion
    }

    private void ShowTouchNote(int nId,TraditionMode.EKeyValue keyValue)
    {
        // Demonstrates a slot only on NEXT pages, and only once per slot until CreateTrdNotes
        // clears the guard.
        if (m_TutoInfo != null && m_TutoInfo.NBtnType == (int)Define.TUTORIAL_LINE_BTN_TYPE.BTNTYPE_NEXT
            && m_bTouchTrdBtn != null && !m_bTouchTrdBtn[nId])
        {
            m_DynamicUI.TrdtMainUI.TouchNote(nId, keyValue,false);
            m_bTouchTrdBtn[nId] = true;
            m_nTrdNoteList[0] = -1;
            if (keyValue == TraditionMode.EKeyValue.EKeyType_Left || keyValue == TraditionMode.EKeyValue.EKeyType_LeftAndRight)
            {
                // The hand over each key lasts 0.5 seconds, and the key is released at the same
                // time through m_PressUpMap.
                CreateHandPoint(m_DynamicUI.TrdtMainUI.LeftButton, 0.5f, false);
            }
            if (keyValue == TraditionMode.EKeyValue.EKeyType_Right || keyValue == TraditionMode.EKeyValue.EKeyType_LeftAndRight)
            {
                CreateHandPoint(m_DynamicUI.TrdtMainUI.RightButton, 0.5f, false);
            }
            if (keyValue == TraditionMode.EKeyValue.EKeyType_LeftAndRight)
            {
                // Both keys together also show the perfect feedback below the centre.
                PlayFeedBack(new Vector3(0 ,- 200 ,-100));
            }
        }
    }

    #region 设置获取指导是否正在进行信息
    public void SetTutoShown(bool bShow)
    {
        m_bIsTutoShown = bShow;
    }

    /// <summary>
    /// Package name built from the current id; id 12 gives "tutorialui_12_uipkg".
    /// </summary>
    public string GetTutoIdPKG()
    {
        return "tutorialui_" + m_nTutorialId.ToString() + "_uipkg";
    }

    /// <summary>
    /// Package name built from the current line's chat box; an empty string when the line is
    /// missing.
    /// </summary>
    public string GetTutoMainPKG()
    {
        TutorialLine line = m_ClinetLoader.GetTutorialLine(m_nTutorialId);
        if (line != null)
        {
            return "tutorialmain_" + line.NChatBox.ToString() + "_uipkg";
        }
        return string.Empty;
    }

    #endregion end 设置获取指导是否正在进行信息

    #region 指导播放对应动画 & 相关管理方法

    /// <summary>
    /// Creates the tutorial avatar, then enters the default tutorial stage if the data loader has a
    /// stage config for it.
    /// </summary>
    public void InitStage()
    {
        CreatePlayerList();
        int nStageId = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().DefaultTutoStageId;
		StageCfg cfg = GlobalScriptInstanceMgr.Instance._DataLoader.GetStageCfg(nStageId);
		if (null != cfg)
		{
			StageMgr.Instance.EnterStage(nStageId, cfg.DefaultLightMapId, new ParamData(new LoadStageParam(EStageType.Tutorial, 0)));
		}
    }

    /// <summary>
    /// Builds the tutorial avatar only once. The byte sex is 1 when m_bMale is true, and it selects
    /// both the avatar settings and the player model.
    /// </summary>
    private void CreatePlayerList()
    {
        if (null == m_SecPlayer)
        {
            byte bSex = 0;
            if (m_bMale)
            {
                bSex = 1;
            }
            AvatarSettings sudesettings = GlobalScriptInstanceMgr.Instance._DataLoader.GetTutoAvatarBySex(bSex);
            // Equips all 51 slots from the settings' parts array, which must have at least 51
            // entries.
            AvatarEquip[] tutoAvatars = new AvatarEquip[51];
            for (int i = 0; i < 51; ++i)
            {
                tutoAvatars[i] = new AvatarEquip();
                int[] parts = sudesettings.getParts();
                tutoAvatars[i].nAvatarID = parts[i];
            }
            DancePlayer Player = m_PlayerControl.CreateTempPlayer(-1, bSex, Color.black, tutoAvatars);
            m_SecPlayer = Player;
        }
    }

    /// <summary>
    /// Places the tutorial avatar in the tutorial UI and hides the real player while the tutorial
    /// runs. It saves the player's transform so ResetPlayerControl can put it back. It returns
    /// early if either the avatar or the UI is missing.
    /// </summary>
    public void OnCreatePlayerSceneDone()
    {
        if (null == m_SecPlayer)
        {
            CreatePlayerList();
        }
        if (null == m_SecPlayer || null == m_TutorialUI || null == m_SecPlayer.gameObject || null == m_TutorialUI.PlayerParent || null == m_PlayerControl.ControlPlayer)
        {
            return;
        }

        // Turns off the stage child normal1 and turns on normal0 for the tutorial.
        if (StageMgr.Instance.StageObject != null)
        {
            Transform normal1 = StageMgr.Instance.StageObject.transform.FindChild("Stagemodel/normal1");
            if (normal1 != null)
            {
                normal1.gameObject.SetActive(false);
            }

            Transform normal0 = StageMgr.Instance.StageObject.transform.FindChild("Stagemodel/normal0");
            if (normal0 != null)
            {
                normal0.gameObject.SetActive(true);
            }

        }

        // 备份下玩家选的大小
        Vector3 vecPlayerScale = m_SecPlayer.PlayerScale;
        // 设置正常比例，方便之后使用父的节点来设置大小布局
        m_SecPlayer.gameObject.transform.parent = m_TutorialUI.PlayerParent;

        // The parent node takes the per-sex tutorial transform, and the avatar is reset under it,
        // so layout comes from the parent alone.
        byte bSex = 0;
        if (m_bMale)
        {
            bSex = 1;
        }
        if (GlobalScriptInstanceMgr.Instance.GetTutorialUIPlayerTrans(bSex) != null)
        {
            m_TutorialUI.PlayerParent.position = GlobalScriptInstanceMgr.Instance.GetTutorialUIPlayerTrans(bSex).transform.position;
            m_TutorialUI.PlayerParent.localScale = GlobalScriptInstanceMgr.Instance.GetTutorialUIPlayerTrans(bSex).transform.localScale;
            m_TutorialUI.PlayerParent.localRotation = GlobalScriptInstanceMgr.Instance.GetTutorialUIPlayerTrans(bSex).transform.localRotation;
        }
        m_SecPlayer.gameObject.transform.localScale = Vector3.one;
        m_SecPlayer.gameObject.transform.localPosition = Vector3.zero;
        // Reparenting changes the effective size, so the avatar's own chosen scale is applied
        // again afterwards.
        m_SecPlayer.PlayerScale = vecPlayerScale;
        m_SecPlayer.gameObject.transform.localRotation = Quaternion.identity;
        m_SecPlayer.PlayerLayer = ELayer.UI2D;

        // 备份player 位置
        m_PlayerOldPos = m_PlayerControl.ControlPlayer.gameObject.transform.localPosition;
        m_PlayerOldRot = m_PlayerControl.ControlPlayer.gameObject.transform.localRotation;
        m_PlayerOldScale = m_PlayerControl.ControlPlayer.PlayerScale;
        m_PlayerControl.ControlPlayer.SetUseDynamicLight(false);
        m_PlayerControl.ControlPlayer.SetColliderActive(false);
        // The player is moved far off at x 10000 and then deactivated, with its lighting and
        // collider turned off.
        m_PlayerControl.ControlPlayer.gameObject.transform.localPosition = new Vector3(10000, 0, 0);
        m_PlayerControl.ControlPlayer.gameObject.transform.localRotation = Quaternion.identity;
        m_PlayerControl.ControlPlayer.PlayerScale = m_PlayerOldScale;
        m_PlayerControl.ControlPlayer.PlayerLayer = ELayer.UI2D;
        m_PlayerControl.ControlPlayer.Visiable(true);


        List<DancePlayer> PlayerList = new List<DancePlayer>();
        PlayerList.Add(null);
        m_PlayerControl.ControlPlayer.gameObject.SetActive(false);
        PlayerList.Add(m_SecPlayer);

        // Allows ResetPlayerControl to restore the saved transform later.
        m_bSetPlayer = true;
        
        // Starts the config's tutorial camera path, with 3000 passed as the trail's numeric
        // argument.
        CameraTrailLogicMain.Instance.PlayTrail(ClientTutoConfig.TutoCamera, 3000, null, Vector3.zero);

        GlobalScriptInstanceMgr.Instance._UICameraScript.allowMultiTouch = true;
    }

    /// <summary>
    /// Unloads the avatar's tutorial animations before deleting the avatar, because UnloadAnim
    /// needs m_SecPlayer. It then brings the real player back with its saved transform.
    /// </summary>
    public void ResetPlayerControl(bool bForce)
    {
        this.UnloadAnim();
        GlobalScriptInstanceMgr.Instance._UICameraScript.allowMultiTouch = false;
        if (null == m_PlayerControl)
        {
            return;
        }

        m_PlayerControl.DeletePlayerObject(m_SecPlayer);
        m_SecPlayer = null;

        // The real player is restored only after OnCreatePlayerSceneDone moved it, and only when
        // forced or when the stage was shown but the tutorial is no longer up.
        if (m_bSetPlayer)
        {
            if (bForce || (!m_bIsTutoShown && m_bShowStage))
            {
                if (m_DynamicUI && m_PlayerControl && m_PlayerControl.ControlPlayer)
                {
                    m_PlayerControl.ControlPlayer.gameObject.SetActive(true);
                    m_PlayerControl.ControlPlayer.gameObject.transform.parent = null;
                    m_PlayerControl.ControlPlayer.SetColliderActive(true);
                    m_PlayerControl.ControlPlayer.gameObject.transform.localPosition = m_PlayerOldPos;
                    m_PlayerControl.ControlPlayer.gameObject.transform.localRotation = m_PlayerOldRot;
                    m_PlayerControl.ControlPlayer.PlayerScale = m_PlayerOldScale;
                    m_PlayerControl.ControlPlayer.PlayerLayer = ELayer.Default;
                }
            }
        }
    }

    /// <summary>
    /// Restores the player. Stage pages also tear down all UI and return to the match room or the
    /// main scene.
    /// </summary>
    public void ReturnToMainUI()
    {
        ResetPlayerControl(true);
        if (m_TutoInfo != null && m_TutoInfo.ShowScene == 1)
        {
            m_DynamicUI.DestroyAllUI(true);
            m_bShowStage = false;
            if (MatchRoom.Instance.OpenModeSelect)
            {
                MatchRoom.Instance.FromMusicSelectReturnRoom();
            }
            else
            {
                // 进入主城
                GameMainUILogic.EnterGameMainScene();
            }
        }
    }

    public void LoadAnim(TutorialLine info)
    {
        if (null == m_SecPlayer)
        {
            return;
        }
        if (!m_AnimToUnload.Contains(info))
        {
            m_SecPlayer.SetupTutorialPlayerAnim(info);
            m_AnimToUnload.Add(info);
        }

        TutorialLine line = m_ClinetLoader.GetTutorialLine(info.NNextId);
        if (line != null)
        {
            if (!m_AnimToUnload.Contains(line))
            {
                m_SecPlayer.SetupTutorialPlayerAnim(line);
                m_AnimToUnload.Add(line);
            }
        }
        line = m_ClinetLoader.GetTutorialLine(info.RetryToTuto);
        if (line != null)
        {
            if (!m_AnimToUnload.Contains(line))
            {
                m_SecPlayer.SetupTutorialPlayerAnim(line);
                m_AnimToUnload.Add(line);
            }
        }
    }

    /// <summary>
    /// Deletes every animation LoadAnim set up and forgets them.
    /// </summary>
    public void UnloadAnim()
    {
        if (null == m_SecPlayer || null == m_AnimToUnload)
        {
            return;
        }
        foreach (TutorialLine info in m_AnimToUnload)
        {
            m_SecPlayer.DeleteTutorialPlayerAnim(info);
        }
        m_AnimToUnload.Clear();
    }

    /// <summary>
    /// An empty action list leaves the current animation playing; otherwise it is replaced with a
    /// crossfade.
    /// </summary>
    public void PlayAnim()
    {
        if (null != m_SecPlayer)
        {
            List<int> listAnim = GetPlayerTutoAnim();
            if (listAnim.Count > 0)
            {
                m_SecPlayer.StopPlayAnimation();
                m_SecPlayer.PlayAnimation(listAnim, m_SecPlayer.GetCrossFadeTime());
            }
        }
    }

    /// <summary>
    /// Returns the line's own action list rather than a copy, so changing it changes the loaded
    /// tutorial data.
    /// </summary>
    public List<int> GetPlayerTutoAnim()
    {
        if (m_TutoInfo == null)
        {
            return new List<int>();
        }
        List<int> returnList = new List<int>();
        if (!m_bMale)
        {
            returnList = m_TutoInfo.M_ActionID;
        }
        else
        {
            returnList = m_TutoInfo.F_ActionID;
        }
        return returnList;
    }
    #endregion end 指导播放对应动画 & 相关管理方法

    /// <summary>
    /// Chooses the follow-up page after a training song: lose when misses exceed half of MaxTotal,
    /// using integer division, otherwise win. For example, with MaxTotal 41, 21 misses or more is a
    /// loss. Battle mode does nothing.
    /// </summary>
    public void FinishTutoDance(EDanceMode mode)
    {
        GlobalScriptInstanceMgr.Instance._MusicMain.ExitDancingRoomClearData();
        if (GlobalScriptInstanceMgr.Instance._MusicMain.MissTotal > GlobalScriptInstanceMgr.Instance._MusicMain.MaxTotal / 2)
        {
            if (mode == EDanceMode.DANCE_MODE_DYNAMIC)
            {
                m_DynamicUI.DestroyAllUI(true);
                CreateTutorial(ClientTutoConfig.DynMusicLose, false);
            }
            else if (mode == EDanceMode.DANCE_MODE_TRADITIONAL)
            {
                m_DynamicUI.DestroyAllUI(true);
                CreateTutorial(ClientTutoConfig.TrdMusicLose, false);
            }
        }
        else
        {
            if (mode == EDanceMode.DANCE_MODE_DYNAMIC)
            {
                m_DynamicUI.DestroyAllUI(true);
                CreateTutorial(ClientTutoConfig.DynMusicWin, false);
            }
            else if (mode == EDanceMode.DANCE_MODE_TRADITIONAL)
            {
                m_DynamicUI.DestroyAllUI(true);
                CreateTutorial(ClientTutoConfig.TrdMusicWin, false);
            }
        }
    }

    /// <summary>
    /// Plays the voice for the current sex flag and error state, replacing the previous voice. Ids
    /// of 0 or below, or ids with no sound name, leave the current sound alone.
    /// </summary>
    public void PlaySound()
    {
        if (m_TutoInfo == null)
        {
            return;
        }
        int nSoundId = 0;
        if (!m_bMale)
        {
            if (!m_ClickError)
            {
                nSoundId = m_TutoInfo.M_SoundID;
            }
            else
            {
                nSoundId = m_TutoInfo.M_DisSoundID;
            }
        }
        else
        {
            if (!m_ClickError)
            {
                nSoundId = m_TutoInfo.F_SoundID;
            }
            else
            {
                nSoundId = m_TutoInfo.F_DisSoundID;
            }
        }
        if (nSoundId > 0 && !string.IsNullOrEmpty(m_ClinetLoader.GetSoundName((SOUND_ID)nSoundId)))
        {
            // Resetting m_fSoundTimer to -1 makes Update read the new clip's length once it is
            // playing.
            SoundTools.StopSound((SOUND_ID)m_nSoundId);
            m_bPlayingSound = true;
            m_fSoundTimer = -1f;
            m_nSoundId = nSoundId;
            SoundTools.PlaySound((SOUND_ID)nSoundId, false);
        }
    }
    /// <summary>
    /// Raises the music by MusicVolume, undoing SetDownBgSound.
    /// </summary>
    public void ResetBgSound()
    {
        SoundRecord.SysMusicVolumeUp((float)ClientTutoConfig.MusicVolume);
    }
    /// <summary>
    /// Called once by each successful Start* method.
    /// </summary>
    public void SetDownBgSound()
    {
        SoundRecord.SysMusicVolumeDown((float)ClientTutoConfig.MusicVolume);
    }

    /// <summary>
    /// When the current voice fails to load, it is forgotten, so Update no longer waits for it to
    /// start playing.
    /// </summary>
    public void LoadSoundFailed(string szName)
    {
        if (IsDoingTutorial() && m_nSoundId > 0 && m_bPlayingSound && szName == GlobalScriptInstanceMgr.Instance._DataLoader.GetSoundName((SOUND_ID)m_nSoundId))
        {
            m_bPlayingSound = false;
            m_nSoundId = -1;
        }
    }
}
