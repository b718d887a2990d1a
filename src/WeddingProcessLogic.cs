/*
 * Drives the client side of a three-person wedding ceremony in a match room, where slots 0, 1 and
 * 2 get the groom, bride and witness actions, and the ring effects shown between married players.
 * Button clicks pass through a confirmation box and send a next-step request over the network.
 * When eWeddingProcessState is later set through its property, Deal_WeddingStep runs that step's
 * camera trail, stage placement, animations and effect from the WeddingCfg. Update, called each
 * frame, times each step against its configured minimum, retries animations that were not yet
 * available, and tears everything down after the finish step. A single shared instance holds the
 * step state, the saved room camera and two lists: pending animations and lover effects.
 */
using System.Collections.Generic;
using UnityEngine;
using GUIDefines;

public class WeddingProcessLogic
{
    /// <summary>
    /// Created on first access to Instance and kept afterwards; Init sets the starting flags once
    /// at that point.
    /// </summary>
    private static WeddingProcessLogic s_Instance = null;
    /// <summary>
    /// Lazily creates the single instance and runs Init before returning it, so every caller works
    /// on the same state.
    /// </summary>
    public static WeddingProcessLogic Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new WeddingProcessLogic();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }
    /// <summary>
    /// A pending animation: the action ID that was not yet available, the player who should play it
    /// and the step it belongs to. Update plays it only while the current step still equals that
    /// state.
    /// </summary>
    public class AnimData
    {
        public int ID;
        public DancePlayer player;
        public WeddingProcessState state;
    }
    /// <summary>
    /// Number of blessings. resetData sets it to zero, and a guest who joins during the blessing
    /// step gets it passed to setWeddingWishCount.
    /// </summary>
    public int BlessCount
    {
        get;
        set;
    }
    /// <summary>
    /// Current ceremony step. Within this class it is only ever set back to WPS_NONE; every other
    /// value arrives through the public property.
    /// </summary>
    private WeddingProcessState m_WeddingProcessState;
    /// <summary>
    /// Real time at which the current step started. Each Deal_ step sets it through resetBeginTime,
    /// and Update compares it against the step's MinTime.
    /// </summary>
    private float fBeginTime;
    private int m_DownLoadWeddingDataCount;
    /// <summary>
    /// Starts as an empty config and is replaced by loadWeddingCfgData. All step timings and all
    /// camera, stage, action and effect IDs are read from it.
    /// </summary>
    public WeddingCfg m_WeddingData = new WeddingCfg();
    /// <summary>
    /// Gate for Update and for every Deal_ step handler; resetData does nothing unless it is set.
    /// </summary>
    private bool m_bStart_WeddingProcess;
    /// <summary>
    /// Set by Update once the current step has run for its MinTime. ClickNextBtn refuses to advance
    /// until then and clears it before asking for the next step.
    /// </summary>
    private bool m_bPlayFinish;
    /// <summary>
    /// Real time at which the last wedding effect started. Together with m_bPlayEffect it lets
    /// Update hide the effect title after EffectTime.
    /// </summary>
    private float m_fShowEffectTime;
    private bool m_bPlayEffect;
    /// <summary>
    /// Set when this player opened the present mall from the blessing step. While set, step
    /// animations are skipped, the exit prompt is not shown, and leaving the room does not reset
    /// the wedding.
    /// </summary>
    private bool m_bBless;
    /// <summary>
    /// Update and Deal_WeddingStep do nothing until the stage has finished loading.
    /// </summary>
    private bool m_bLoadStageFinish;
    
    public bool bLoadStageFinish
    {
        get { return m_bLoadStageFinish; }
        set { m_bLoadStageFinish = value; }
    }

    public bool bDoBless
    {
        get { return m_bBless; }
        set { m_bBless = value; }
    }

    public bool bPlayFinish
    {
        get { return m_bPlayFinish; }
        set { m_bPlayFinish = value; }
    }

    public int DownLoadWeddingDataCount
    {
        get { return m_DownLoadWeddingDataCount; }
        set { m_DownLoadWeddingDataCount = value; }
    }

    public bool bStart
    {
        get { return m_bStart_WeddingProcess; }
        set { m_bStart_WeddingProcess = value; }
    }

    public WeddingProcessState eWeddingProcessState
    {
        get { return m_WeddingProcessState; }
        set { m_WeddingProcessState = value; }
    }

    /// <summary>
    /// Holds two entries per married pair, one per partner, each with its effect handle so the
    /// effect can be deleted or hidden later.
    /// </summary>
    private List<LoversEffectData> m_LoversEffectObjLst = new List<LoversEffectData>();
    /// <summary>
    /// Animations that did not exist when their step started. Update plays and removes at most one
    /// per frame once it becomes available.
    /// </summary>
    private List<AnimData> m_NoExistAnimLst = new List<AnimData>();

    /// <summary>
    /// The process state is cast straight to the network step enum, so both enums must keep the
    /// same numeric values. Only the request is sent here; the local state changes when it is set
    /// through the property.
    /// </summary>
    public void QueryStartWeddingConditions(WeddingProcessState eState)
    {
        ZenmeTec.CSNextWeddingStepMsg revMsg = new ZenmeTec.CSNextWeddingStepMsg();
        revMsg.NextWeddingStep = (ZenmeTec.WeddingStep)eState;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(revMsg);
    }

    /// <summary>
    /// Asks the server to invite the given character as witness.
    /// </summary>
    public void QueryAskWeddingWithnessMsh(long charID)
    {
        ZenmeTec.CSInviteWeddingWitnessMsg revMsg = new ZenmeTec.CSInviteWeddingWitnessMsg();
        revMsg.WitnessId = charID;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(revMsg);
    }

    /// <summary>
    /// Sends the invited player's answer to a witness request.
    /// </summary>
    public void QueryAssignWeddingWitnessMsg(bool bAccept)
    {
        ZenmeTec.CSAssignWeddingWitnessMsg revMsg = new ZenmeTec.CSAssignWeddingWitnessMsg();
        revMsg.Accept = bAccept;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(revMsg);
    }

    /// <summary>
    /// Tells the server this client finished loading wedding resources. Outside a wedding room
    /// nothing is sent.
    /// </summary>
    public void QueryDownLoadDataFinish()
    {
        if (MatchRoom.Instance.bWeddingRoom == false)
        {
            return;
        }

        ZenmeTec.CSFinishLoadWeddingResourceMsg revMsg = new ZenmeTec.CSFinishLoadWeddingResourceMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(revMsg);
    }

    /// <summary>
    /// Builds the diamond split from the thanks panel; with no panel open, nothing is sent.
    /// </summary>
    public void QueryThanksGuestMoneyMsg()
    {
        ZenmeTec.CSWeddingThankMsg revMsg = new ZenmeTec.CSWeddingThankMsg();
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ThanksGuest == null)
        {
            return;
        }
        // The guest share is the panel total minus the witness share, each cast to short first.
        // For example, a total of 100 with 30 for the witness sends 70 for guests and 30 for the
        // witness.
        revMsg.GuestDiamond = (short)((short)(GlobalScriptInstanceMgr.Instance._DynamicUI.ThanksGuest.getGuestMoney()) - (short)(GlobalScriptInstanceMgr.Instance._DynamicUI.ThanksGuest.getWinessMoney()));
        revMsg.WitnessDiamond = (short)GlobalScriptInstanceMgr.Instance._DynamicUI.ThanksGuest.getWinessMoney();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(revMsg);
    }



    /// <summary>
    /// Shows a yes/no box for a witness invitation; the callback sends the answer.
    /// </summary>
    public void RevcShowAskWithnessMsg(long charID)
    {
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.WEDDING_ZHIDINGWITHNESS, AskWithnessConfirmCallBack, charID);
    }

    /// <summary>
    /// Both buttons answer the server: ok accepts, and anything else declines.
    /// </summary>
    private void AskWithnessConfirmCallBack(bool ok, object param)
    {
        if (ok)
        {
            QueryAssignWeddingWitnessMsg(true);
        }
        else
        {
            QueryAssignWeddingWitnessMsg(false);
        }
    }

    /// <summary>
    /// Puts every step flag into its idle value; resetData repeats most of these when a wedding
    /// ends.
    /// </summary>
    private void Init()
    {
        eWeddingProcessState = WeddingProcessState.WPS_NONE;
        fBeginTime = 0f;
        bStart = false;
        bPlayFinish = false;
        bDoBless = false;
        m_bPlayEffect = false;
        bLoadStageFinish = false;
        BlessCount = 0;
    }

    /// <summary>
    /// Runs every frame, but only while a wedding has started, the config exists and the stage is
    /// loaded.
    /// </summary>
    public void Update()
    {
        if (bStart == false)
        {
            return;
        }

        if (m_WeddingData == null)
        {
            return;
        }

        if (bLoadStageFinish == false)
        {
            return;
        }

        // The effect title is hidden after the entrance step's EffectTime, whichever step started
        // the effect.
        if (m_bPlayEffect == true)
        {
            if (Time.realtimeSinceStartup - m_fShowEffectTime >= m_WeddingData.EntranceStep.EffectTime)
            {
                setWeddingEffectVislbe(false);
                m_bPlayEffect = false;
            }
        }     

        //查找动作是否不存在
        if (m_NoExistAnimLst.Count != 0)
        {
            // Handles the first pending entry whose animation now exists and belongs to the
            // current step, then stops, so each frame plays at most one. Entries for earlier steps
            // stay in the list until resetData clears it.
            for (int i = 0; i < m_NoExistAnimLst.Count; i++)
            {
                if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.bAnimExist(m_NoExistAnimLst[i].ID) && m_NoExistAnimLst[i].state == m_WeddingProcessState)
                {
                    RoomPlayerInfo roomPlayerInfo1 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(0);
                    RoomPlayerInfo roomPlayerInfo2 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(1);
                    RoomPlayerInfo roomPlayerInfo3 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(2);
                    // All three ceremony slots must be filled; otherwise this entry is skipped and
                    // the loop tries the next one.
                    if (roomPlayerInfo1 == null || roomPlayerInfo2 == null || roomPlayerInfo3 == null)
                    {
                        continue;
                    }
                    List<DancePlayer> dancePlayerList = new List<DancePlayer>();
                    dancePlayerList.Add(roomPlayerInfo1.Player);
                    dancePlayerList.Add(roomPlayerInfo2.Player);
                    dancePlayerList.Add(roomPlayerInfo3.Player);

                    // Players are placed again at the current step's stage point before the late
                    // animation plays, matching the placement DoWeddingOpertion made. An unlisted
                    // state falls back to the start step's point.
                    int groupID = 0;
                    if (m_WeddingProcessState == WeddingProcessState.WPS_STARTWEDDING)
                    {
                        groupID = m_WeddingData.StartStep.StagePointID;
                    }
                    else if (m_WeddingProcessState == WeddingProcessState.WPS_LEADSADMISSION)
                    {
                        groupID = m_WeddingData.EntranceStep.StagePointID;
                    }
                    else if (m_WeddingProcessState == WeddingProcessState.WPS_DECLARATION)
                    {
                        groupID = m_WeddingData.SwearStep.StagePointID;
                    }
                    else if (m_WeddingProcessState == WeddingProcessState.WPS_EXCHANGEWEDDINGRING)
                    {
                        groupID = m_WeddingData.SwapStep.StagePointID;
                    }
                    else if (m_WeddingProcessState == WeddingProcessState.WPS_BLESSING)
                    {
                        groupID = m_WeddingData.WishStep.StagePointID;
                    }
                    else if (m_WeddingProcessState == WeddingProcessState.WPS_THANKGUEST)
                    {
                        groupID = m_WeddingData.ThankStep.StagePointID;
                    }
                    else if (m_WeddingProcessState == WeddingProcessState.WPS_FINISHWEDDING)
                    {
                        groupID = m_WeddingData.FinishStep.StagePointID;
                    }
                    else
                    {
                        groupID = m_WeddingData.StartStep.StagePointID;
                    }

                    StageMgr.Instance.SetStartPos(groupID, dancePlayerList, 0,0);
                    m_NoExistAnimLst[i].player.PlayAnimation(m_NoExistAnimLst[i].ID, m_NoExistAnimLst[i].player.GetCrossFadeTime());
                    // Removing during the loop works only because the loop exits right after.
                    m_NoExistAnimLst.Remove(m_NoExistAnimLst[i]);
                    break;
                }
            }
        }

        //当前步骤的最小播放时间限制
        float compareTime = 0;
		// Each step sets bPlayFinish once the time since fBeginTime reaches that step's MinTime.
		// For example, MinTime 5 on a step begun at 100 s lets the next click through from 105 s.
		// The flag is set again on every later frame, so cancelling the next-step box does not
		// lock the button.
		if (eWeddingProcessState == WeddingProcessState.WPS_STARTWEDDING)
		{
            if (m_WeddingData != null)
            {
                compareTime = m_WeddingData.StartStep.MinTime;
            }
            
            if (Time.realtimeSinceStartup - fBeginTime >= compareTime)
            {
                this.bPlayFinish = true;
            }
		}
        else if (eWeddingProcessState == WeddingProcessState.WPS_LEADSADMISSION)
        {
            if (m_WeddingData != null)
            {
                compareTime = m_WeddingData.EntranceStep.MinTime;
            }
            
            if (Time.realtimeSinceStartup - fBeginTime >= compareTime)
            {
                this.bPlayFinish = true;
            }
        }
        else if (eWeddingProcessState == WeddingProcessState.WPS_DECLARATION)
        {
            if (m_WeddingData != null)
            {
                compareTime = m_WeddingData.SwearStep.MinTime;
            }

            if (Time.realtimeSinceStartup - fBeginTime >= compareTime)
            {
                this.bPlayFinish = true;
            }
        }
        else if (eWeddingProcessState == WeddingProcessState.WPS_EXCHANGEWEDDINGRING)
        {
            if (m_WeddingData != null)
            {
                compareTime = m_WeddingData.SwapStep.MinTime;
            }

            if (Time.realtimeSinceStartup - fBeginTime >= compareTime)
            {
                this.bPlayFinish = true;
            }
        }
        else if (eWeddingProcessState == WeddingProcessState.WPS_BLESSING)
        {
            if (m_WeddingData != null)
            {
                compareTime = m_WeddingData.WishStep.MinTime;
            }

            if (Time.realtimeSinceStartup - fBeginTime >= compareTime)
            {
                this.bPlayFinish = true;
            }
        }
		else if (eWeddingProcessState == WeddingProcessState.WPS_THANKGUEST)
        {
            if (m_WeddingData != null)
            {
                compareTime = m_WeddingData.ThankStep.MinTime;
            }

            if (Time.realtimeSinceStartup - fBeginTime >= compareTime)
            {
                this.bPlayFinish = true;
            }
        }
        else if (eWeddingProcessState == WeddingProcessState.WPS_FINISHWEDDING)
        {
            if (m_WeddingData != null)
            {
                compareTime = m_WeddingData.FinishStep.MinTime;
            }

            // The finish step ends the wedding by itself: players are placed again, the room UI
            // comes back, and resetData clears all wedding state. Clearing bStart also stops
            // further work in Update.
            if (Time.realtimeSinceStartup - fBeginTime >= compareTime)
            {
                MatchRoom.Instance.PlacePlayer(0);
                this.bPlayFinish = true;
                visbleRoomUI(true);
                resetData();
            }
        }
    }

    /// <summary>
    /// Marks the start of a step for the MinTime check in Update.
    /// </summary>
    private void resetBeginTime()
    {
        fBeginTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Must run before a wedding starts; until then m_WeddingData holds an empty config.
    /// </summary>
    public void loadWeddingCfgData()
    {
        m_WeddingData = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseCfg().WeddingCfg;
    }

    /// <summary>
    /// Room camera transform saved before the wedding camera trails move it and restored by
    /// resetRoomMainCameraData. m_bRoomCameraSaved prevents a restore without a save.
    /// </summary>
    private Vector3 gC_pos;
    private Quaternion gC_rot;
    private Vector3 gC_scale;
    private bool m_bRoomCameraSaved;
    /// <summary>
    /// Saves the main camera's local position, rotation and scale, and marks them saved.
    /// </summary>
    private void getRoomCameraData()
    {
        Camera tmpCamera = GlobalScriptInstanceMgr.Instance._MainCamera;
        gC_pos = tmpCamera.transform.localPosition;
        gC_rot = tmpCamera.transform.localRotation;
        gC_scale = tmpCamera.transform.localScale;
        m_bRoomCameraSaved = true;
    }
    /// <summary>
    /// Restores the saved camera once and clears the flag, so a second call does nothing.
    /// </summary>
    private void resetRoomMainCameraData()
    {
        if (m_bRoomCameraSaved == false)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._MainCamera.transform.localPosition = gC_pos;
        GlobalScriptInstanceMgr.Instance._MainCamera.transform.localRotation = gC_rot;
        GlobalScriptInstanceMgr.Instance._MainCamera.transform.localScale = gC_scale;
        m_bRoomCameraSaved = false;
    }

    /// <summary>
    /// After the wedding, plays the configured end actions for slots 0, 1 and 2. If any slot or its
    /// player is missing, nothing is played.
    /// </summary>
    private void resetRoomPlayAni()
    {
        RoomPlayerInfo roomPlayerInfo1 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(0);
        RoomPlayerInfo roomPlayerInfo2 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(1);
        RoomPlayerInfo roomPlayerInfo3 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(2);

        if (roomPlayerInfo1 != null && roomPlayerInfo2 != null && roomPlayerInfo3 != null 
            && null != roomPlayerInfo1.Player && null != roomPlayerInfo2.Player && null != roomPlayerInfo3.Player)
        {
            if (m_WeddingData == null)
            {
                return;
            }
            roomPlayerInfo1.Player.PlayAnimation(m_WeddingData.EndGroomActionID, roomPlayerInfo1.Player.GetCrossFadeTime());
            roomPlayerInfo2.Player.PlayAnimation(m_WeddingData.EndBrideActionID, roomPlayerInfo2.Player.GetCrossFadeTime());
            roomPlayerInfo3.Player.PlayAnimation(m_WeddingData.EndWitnessActionID, roomPlayerInfo3.Player.GetCrossFadeTime());
        }
    }

    //重置婚礼数据
    public void resetData()
    {
        // Only a started wedding is torn down, so repeated calls after the first do nothing. The
        // camera is restored before the end actions play, and the pending animation list is
        // cleared so stale entries never play in a later wedding.
        if (bStart == false)
        {
            return;
        }

        setWeddingEffectVislbe(false);

        eWeddingProcessState = WeddingProcessState.WPS_NONE;
        fBeginTime = 0f;
        this.bStart = false;
        this.bPlayFinish = false;
        m_bPlayEffect = false;
        // Turns the room back into a normal room before the camera and player poses are restored.
        MatchRoom.Instance.resetWeddingRoomToNormalRoom();

        this.bDoBless = false;
        resetRoomMainCameraData();
        resetRoomPlayAni();
        bLoadStageFinish = false;
        BlessCount = 0;
        m_NoExistAnimLst.Clear();

        if (GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI != null)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI.visbleCourseBtn(true);
        }
    }
    //开始婚礼
    private void Deal_StartWedding()
    {
        // Each Deal_ step handler runs only if a wedding has started and the current state matches
        // its step, so calling the wrong one does nothing.
        if (bStart == false)
        {
            return;
        }
        if (eWeddingProcessState != WeddingProcessState.WPS_STARTWEDDING)
        {
            return;
        }
        
        // The room camera is saved before the start step's trail moves it. The room UI, witness
        // button and course button are hidden for the ceremony.
        getRoomCameraData();
        resetBeginTime();
        visbleRoomUI(false);
        ShowRoomWinessBtn(false);
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI != null)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI.visbleCourseBtn(false);
        }
        
        // The begin time and UI changes happen even with no config; only the step operation needs
        // it.
        if (m_WeddingData == null)
        {
            return;
        }

        DoWeddingOpertion(m_WeddingData.StartStep.CameraID, m_WeddingData.StartStep.StagePointID,
                          m_WeddingData.StartStep.EffectID, m_WeddingData.StartStep.GroomActionID,
                          m_WeddingData.StartStep.BrideActionID, m_WeddingData.StartStep.WitnessActionID,
                          m_WeddingData.StartStep.EffectTime);
    }
    //新人入场
    private void Deal_LeadersAdmission()
    {
        if (bStart == false)
        {
            return;
        }
        if (eWeddingProcessState != WeddingProcessState.WPS_LEADSADMISSION)
        {
            return;
        }

        // Restarts the MinTime clock for the entrance step.
        resetBeginTime();
        if (m_WeddingData == null)
        {
            return;
        }

        DoWeddingOpertion(m_WeddingData.EntranceStep.CameraID, m_WeddingData.EntranceStep.StagePointID,
        m_WeddingData.EntranceStep.EffectID, m_WeddingData.EntranceStep.GroomActionID,
        m_WeddingData.EntranceStep.BrideActionID, m_WeddingData.EntranceStep.WitnessActionID,
        m_WeddingData.EntranceStep.EffectTime);
       
    }
    //婚礼宣言
    private void Deal_Declaration()
    {
        if (bStart == false)
        {
            return;
        }
        if (eWeddingProcessState != WeddingProcessState.WPS_DECLARATION)
        {
            return;
        }
        resetBeginTime();
        // Ceremony members, meaning non-guests, have the text chat hidden during the declaration;
        // guests keep it.
        if (bGuest() == false)
        {
            if (GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI != null)
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI.visbleTextChatUI(false);
            }
        }

        if (m_WeddingData == null)
        {
            return;
        }

        DoWeddingOpertion(m_WeddingData.SwearStep.CameraID, m_WeddingData.SwearStep.StagePointID,
        m_WeddingData.SwearStep.EffectID, m_WeddingData.SwearStep.GroomActionID,
        m_WeddingData.SwearStep.BrideActionID, m_WeddingData.SwearStep.WitnessActionID,
        m_WeddingData.SwearStep.EffectTime);
    }
    //交换婚戒
    private void Deal_ExchangeWeddingRing()
    {
        if (bStart == false)
        {
            return;
        }
        if (eWeddingProcessState != WeddingProcessState.WPS_EXCHANGEWEDDINGRING)
        {
            return;
        }
        resetBeginTime();
        //开启聊天框	
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI != null)
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.PublicUI.visbleTextChatUI(true);
        }

        if (m_WeddingData == null)
        {
            return;
        }
        DoWeddingOpertion(m_WeddingData.SwapStep.CameraID, m_WeddingData.SwapStep.StagePointID,
        m_WeddingData.SwapStep.EffectID, m_WeddingData.SwapStep.GroomActionID,
        m_WeddingData.SwapStep.BrideActionID, m_WeddingData.SwapStep.WitnessActionID,
        m_WeddingData.SwapStep.EffectTime);
    }
    //祝福环节
    private void Deal_Blessing()
    {
        if (bStart == false)
        {
            return;
        }
        if (eWeddingProcessState != WeddingProcessState.WPS_BLESSING)
        {
            return;
        }
        resetBeginTime();

        // Shows the blessing button; ShowRoomWeddingBlenssingBtn only acts for guests.
        ShowRoomWeddingBlenssingBtn(true);

        if (m_WeddingData == null)
        {
            return;
        }
        DoWeddingOpertion(m_WeddingData.WishStep.CameraID, m_WeddingData.WishStep.StagePointID,
        m_WeddingData.WishStep.EffectID, m_WeddingData.WishStep.GroomActionID,
        m_WeddingData.WishStep.BrideActionID, m_WeddingData.WishStep.WitnessActionID,
        m_WeddingData.WishStep.EffectTime);
         
    }
    //答谢宾客
    private void Deal_ThankGuest()
    {
        if (bStart == false)
        {
            return;
        }
        if (eWeddingProcessState != WeddingProcessState.WPS_THANKGUEST)
        {
            return;
        }
        resetBeginTime();
        // Swaps the blessing button for the thanks button, which only the room leader sees. The
        // leader also gets the thanks panel opened.
        ShowRoomWeddingBlenssingBtn(false);
        ShowRoomWeddingThanksBtn(true);

        if (MatchRoom.Instance.IsLeader())
        {
            openWeddingThanksUI();
        }

        if (m_WeddingData == null)
        {
            return;
        }
        DoWeddingOpertion(m_WeddingData.ThankStep.CameraID, m_WeddingData.ThankStep.StagePointID,
        m_WeddingData.ThankStep.EffectID, m_WeddingData.ThankStep.GroomActionID,
        m_WeddingData.ThankStep.BrideActionID, m_WeddingData.ThankStep.WitnessActionID,
        m_WeddingData.ThankStep.EffectTime);
    }
    //结束婚礼
    private void Deal_FinishWedding()
    {
        if (bStart == false)
        {
            return;
        }
        if (eWeddingProcessState != WeddingProcessState.WPS_FINISHWEDDING)
        {
            return;
        }
        resetBeginTime();
        // Hides the thanks button. Update ends the wedding once this step's MinTime passes.
        ShowRoomWeddingThanksBtn(false);

        if (m_WeddingData == null)
        {
            return;
        }

        DoWeddingOpertion(m_WeddingData.FinishStep.CameraID, m_WeddingData.FinishStep.StagePointID,
        m_WeddingData.FinishStep.EffectID, m_WeddingData.FinishStep.GroomActionID,
        m_WeddingData.FinishStep.BrideActionID, m_WeddingData.FinishStep.WitnessActionID,
        m_WeddingData.FinishStep.EffectTime);
    }

    /// <summary>
    /// Entry point after the state is set to a new step. It does nothing until the stage is loaded,
    /// and saves the room camera if no save exists so the wedding camera can be undone later.
    /// </summary>
    public void Deal_WeddingStep()
    {
        if (bLoadStageFinish == false)
        {
            return;
        }
        if (m_bRoomCameraSaved == false)
        {
            getRoomCameraData();
        }
        switch (eWeddingProcessState)
        {
            case WeddingProcessState.WPS_STARTWEDDING:
                {
                    //开始婚礼
                    Deal_StartWedding();
                }
                break;
            case WeddingProcessState.WPS_LEADSADMISSION:
                {
					//新人入场
                    Deal_LeadersAdmission();
                }
                break;
            case WeddingProcessState.WPS_DECLARATION:
                {
                    Deal_Declaration();
                }
                break;
            case WeddingProcessState.WPS_EXCHANGEWEDDINGRING:
                {
                    Deal_ExchangeWeddingRing();
                }
                break;
            case WeddingProcessState.WPS_BLESSING:
                {
                    Deal_Blessing();
                }
                break;
            case WeddingProcessState.WPS_THANKGUEST:
                {
                    Deal_ThankGuest();
                }
                break;

            case WeddingProcessState.WPS_FINISHWEDDING:
                {
                    Deal_FinishWedding();
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Passes the current step to the room UI's step button, if the room UI exists.
    /// </summary>
    public void ChangeRoomBtn()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI == null)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI.ChangeWeddingStateBtn(eWeddingProcessState);
    }

    /// <summary>
    /// Every room UI helper here returns quietly when the match room UI is not open.
    /// </summary>
    public void visbleRoomUI(bool bShow)
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI == null)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI.setWeddingRoomUI(bShow);
    }

    public void ShowRoomWinessBtn(bool bShow)
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI == null)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI.bShowWinessBtn(bShow);
    }

    /// <summary>
    /// Only the room leader gets the thanks button.
    /// </summary>
    public void ShowRoomWeddingThanksBtn(bool bShow)
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI == null)
        {
            return;
        }
        if (MatchRoom.Instance.IsLeader() == false)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI.bShowWeddingThanksBtn(bShow);
    }

    /// <summary>
    /// Only guests get the blessing button.
    /// </summary>
    public void ShowRoomWeddingBlenssingBtn(bool bShow)
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI == null)
        {
            return;
        }
        if (bGuest() == false)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI.bShowWeddingBlessing(bShow);
    }


    //创建婚礼房间提示
    public void ShowCreateWeddingRoomMsg()
    {
        // Asks before creating a wedding room; only ok creates it.
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.WEDDING_UESEWEDDINGCARD, ShowCreateWeddingRoomMsgCallBack, null);
    }
    private void ShowCreateWeddingRoomMsgCallBack(bool ok, object param)
    {
        if (ok)
        {
            RoomListMgrNew.Instance.CreateWeddingRoom();
        }
    }

    //感谢宾客钱数提示
    public void ShowSendThanksGuestMsg()
    {
        // Shows the guest money in the confirm text, or 0 when the thanks panel is not open. The
        // "{0}" in the message text is replaced, so a money value of 50 appears as 50.
        int money = 0;
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.ThanksGuest != null)
        {
            money = GlobalScriptInstanceMgr.Instance._DynamicUI.ThanksGuest.getGuestMoney();
        }

        string strMessage = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.WEDDING_THANKSGUSETOK);
        strMessage = strMessage.Replace("{0}", money.ToString());
        MessageBox.Instance.CreateMsgBox(strMessage, ShowSendThanksGuestMsgCallBack, null);
        
    }
    /// <summary>
    /// The thanks panel is closed whatever the answer; the money split request is made only on ok.
    /// </summary>
    private void ShowSendThanksGuestMsgCallBack(bool ok, object param)
    {
        closeWeddingThanksUI();
        if (ok == false)
        {
            return;
        }

        QueryThanksGuestMoneyMsg();
    }

    /// <summary>
    /// Each of these boxes confirms one next step, and its callback sends the request for that
    /// step.
    /// </summary>
    private void ShowStartWeddingMsgBox()
    {
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.WEDDING_STARTWEDDINGMSG, ShowStartWeddingMsgBoxCallBack, null);
    }
    private void ShowLeadersAdmissionMsgBox()
    {
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.WEDDING_LEADERSADMISSIONMSG, ShowLeadersAdmissionMsgBoxCallBack, null);
    }
    private void ShowWeddingDeclarationMsgBox()
    {
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.WEDDING_DECLARATIONMSG, ShowWeddingDeclarationMsgBoxCallBack, null);
    }
    private void ShowExchangeWeddingRingMsgBox()
    {
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.WEDDING_CHANGEWEDDINGRINGMSG, ShowExchangeWeddingRingMsgBoxCallBack, null);
    }
    private void ShowBlessingMsgBox()
    {
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.WEDDING_BLESSINGMSG, ShowBlessingMsgBoxCallBack, null);
    }
    private void ShowThanksGuestMsgBox()
    {
        MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.WEDDING_THANKSMSG, ShowThanksGuestMsgBoxCallBack, null);
    }

    /// <summary>
    /// Called by the next-step button. From WPS_NONE it asks to start. From each later step it
    /// first checks bPlayFinish and shows a two-second tip if MinTime has not passed; otherwise it
    /// clears the flag and asks to confirm the next step. From the thanks step the finish request
    /// is sent without a box, and from the finish step nothing happens.
    /// </summary>
    public void ClickNextBtn()
    {
        if (eWeddingProcessState == WeddingProcessState.WPS_NONE)
		{
            ShowStartWeddingMsgBox();
		}
		else if (eWeddingProcessState == WeddingProcessState.WPS_STARTWEDDING)
		{
            if(this.bPlayFinish == false)
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.WEDDING_STARTWEDDINGLIMIT, 2.0f);
                return;
            }
            bPlayFinish = false;
            ShowLeadersAdmissionMsgBox();
		}
        else if (eWeddingProcessState == WeddingProcessState.WPS_LEADSADMISSION)
        {
            if (this.bPlayFinish == false)
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.WEDDING_LEADERSADMISSIONLIMIT, 2.0f);
                return;
            }
            bPlayFinish = false;
            ShowWeddingDeclarationMsgBox();
        }
        else if (eWeddingProcessState == WeddingProcessState.WPS_DECLARATION)
        {
            if (this.bPlayFinish == false)
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.WEDDING_DECLARATIONLIMIT, 2.0f);
                return;
            }
            bPlayFinish = false;
            ShowExchangeWeddingRingMsgBox();
        }
        else if (eWeddingProcessState == WeddingProcessState.WPS_EXCHANGEWEDDINGRING)
        {
            if (this.bPlayFinish == false)
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.WEDDING_CHANGEWEDDINGRINGLIMIT, 2.0f);
                return;
            }
            bPlayFinish = false;
            ShowBlessingMsgBox();
        }
        else if (eWeddingProcessState == WeddingProcessState.WPS_BLESSING)
        {
            if (this.bPlayFinish == false)
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.WEDDING_BLESSINGLIMIT, 2.0f);
                return;
            }
            bPlayFinish = false;
            ShowThanksGuestMsgBox();
        }
        else if (eWeddingProcessState == WeddingProcessState.WPS_THANKGUEST)
        {
            if (this.bPlayFinish == false)
            {
                MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.WEDDING_THANKSLIMIT, 2.0f);
                return;
            }
            bPlayFinish = false;
            QueryStartWeddingConditions(WeddingProcessState.WPS_FINISHWEDDING);
        }
    }

    /// <summary>
    /// Cancel leaves everything unchanged; ok requests the start step.
    /// </summary>
    private void ShowStartWeddingMsgBoxCallBack(bool ok, object param)
    {
         if(ok == false)
            {
                return;
            }
            
        QueryStartWeddingConditions(WeddingProcessState.WPS_STARTWEDDING);
    }

    /// <summary>
    /// The same pattern holds for each later step: only ok sends the request.
    /// </summary>
    private void ShowLeadersAdmissionMsgBoxCallBack(bool ok, object param)
    {
        if (ok == false)
        {
            return;
        }
        
        QueryStartWeddingConditions(WeddingProcessState.WPS_LEADSADMISSION);
    }
    private void ShowWeddingDeclarationMsgBoxCallBack(bool ok, object param)
    {
        if (ok == false)
        {
            return;
        }

        QueryStartWeddingConditions(WeddingProcessState.WPS_DECLARATION);
    }
    private void ShowExchangeWeddingRingMsgBoxCallBack(bool ok, object param)
    {
        if (ok == false)
        {
            return;
        }
        
        QueryStartWeddingConditions(WeddingProcessState.WPS_EXCHANGEWEDDINGRING);
    }
    private void ShowBlessingMsgBoxCallBack(bool ok, object param)
    {
        if (ok == false)
        {
            return;
        }
        
        QueryStartWeddingConditions(WeddingProcessState.WPS_BLESSING);
    }
    private void ShowThanksGuestMsgBoxCallBack(bool ok, object param)
    {
        if (ok == false)
        {
            return;
        }
        QueryStartWeddingConditions(WeddingProcessState.WPS_THANKGUEST);
    }


    /// <summary>
    /// Shared by all seven steps. Players in slots 0, 1 and 2 are moved to the step's stage point.
    /// Unless bDoBless is set, each plays its action, or is queued with the current state for
    /// Update to retry if the action is reported missing. The camera trail and effect run even when
    /// a slot is empty.
    /// </summary>
    private void DoWeddingOpertion(int _CameraID, int _StagePointID, int _EffectID,
        int ActionID_1, int ActionID_2, int _WitnessActionID, float EffectTime)
    {
        //相机动作，舞台移动，动画播放
        RoomPlayerInfo roomPlayerInfo1 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(0);
        RoomPlayerInfo roomPlayerInfo2 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(1);
        RoomPlayerInfo roomPlayerInfo3 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(2);

        if (roomPlayerInfo1 != null && roomPlayerInfo2 != null && roomPlayerInfo3 != null
            && null != roomPlayerInfo1.Player && null != roomPlayerInfo2.Player && null != roomPlayerInfo3.Player)
        {
            List<DancePlayer> dancePlayerList = new List<DancePlayer>();
            dancePlayerList.Add(roomPlayerInfo1.Player);
            dancePlayerList.Add(roomPlayerInfo2.Player);
            dancePlayerList.Add(roomPlayerInfo3.Player);
            // Placement happens even while bDoBless is set; only the animations are skipped.
            StageMgr.Instance.SetStartPos(_StagePointID, dancePlayerList, 0, 0);

            if (bDoBless == false)
            {

                // Availability is checked through the local control player's bAnimExist, not
                // through the player who will play the action.
                if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.bAnimExist(ActionID_1) == true)
                {
                    roomPlayerInfo1.Player.PlayAnimation(ActionID_1, roomPlayerInfo1.Player.GetCrossFadeTime());
                }
                else
                {
                    AnimData animdata = new AnimData();
                    animdata.ID = ActionID_1;
                    animdata.player = roomPlayerInfo1.Player;
                    animdata.state = m_WeddingProcessState;
                    m_NoExistAnimLst.Add(animdata);
                }

                if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.bAnimExist(ActionID_2) == true)
                {
                    roomPlayerInfo2.Player.PlayAnimation(ActionID_2, roomPlayerInfo2.Player.GetCrossFadeTime());
                }
                else
                {
                    AnimData animdata = new AnimData();
                    animdata.ID = ActionID_2;
                    animdata.player = roomPlayerInfo2.Player;
                    animdata.state = m_WeddingProcessState;
                    m_NoExistAnimLst.Add(animdata);
                }

                if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.bAnimExist(_WitnessActionID) == true)
                {
                    roomPlayerInfo3.Player.PlayAnimation(_WitnessActionID, roomPlayerInfo3.Player.GetCrossFadeTime());
                }
                else
                {
                    AnimData animdata = new AnimData();
                    animdata.ID = _WitnessActionID;
                    animdata.player = roomPlayerInfo3.Player;
                    animdata.state = m_WeddingProcessState;
                    m_NoExistAnimLst.Add(animdata);
                }
            }          
        }

        //相机动作
        CameraTrailLogicMain.Instance.PlayTrail(_CameraID, 0, null, Vector3.zero);

        //播放特效
        PlayWeddingEffect(_EffectID, EffectTime);
    }

    /// <summary>
    /// Attaches the effect under the room UI's wedding effect object for EffectTime. Without the
    /// room UI or that object, nothing is played and the timer is not started.
    /// </summary>
    public void PlayWeddingEffect(int EffectID, float EffectTime)
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI != null)
        {
            GameObject EffectParent = GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI.getWeddingEffectObj();
            if (null == EffectParent)
            {
                return;
            }
            EffLoadParam stPara = new EffLoadParam(EffectTime, true, EffectParent.transform,
            Vector3.one, Vector3.zero);
            EffectTools.AutoPlayAndDel((EFFECT_ID)EffectID, stPara);

            // Update compares against this start time to hide the effect title once EffectTime has
            // passed.
            m_fShowEffectTime = Time.realtimeSinceStartup;
            m_bPlayEffect = true;
        }
    }


    public void DownLoadPlayerAnimation()
    {
    }

    private void AssetAniDownloadCallback(bool bDownloadError, ParamData Param)
    {
        if (Param == null)
        {
            return;
        }
    }

    /// <summary>
    /// True only when all three ceremony slots and their member info exist and the local character
    /// is none of them. A missing slot yields false.
    /// </summary>
    public bool bGuest()
    {
        RoomPlayerInfo roomPlayerInfo1 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(0);
        RoomPlayerInfo roomPlayerInfo2 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(1);
        RoomPlayerInfo roomPlayerInfo3 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(2);

        if (roomPlayerInfo1 != null && roomPlayerInfo2 != null && roomPlayerInfo3 != null && roomPlayerInfo1.MemInfo != null && roomPlayerInfo2.MemInfo != null && roomPlayerInfo3.MemInfo != null)
        {
            long charID = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;
            long charID1 = roomPlayerInfo1.MemInfo.CharId;
            long charID2 = roomPlayerInfo2.MemInfo.CharId;
            long charID3 = roomPlayerInfo3.MemInfo.CharId;

            if (charID != charID1 && charID != charID2 && charID != charID3)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// True when the local character sits in slot 1, the slot given the bride actions.
    /// </summary>
    public bool bLoversPlayer()
    {
        RoomPlayerInfo roomPlayerInfo2 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(1);

        if (roomPlayerInfo2 != null && roomPlayerInfo2.MemInfo != null)
        {
            long charID2 = GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.CharId;
            if (roomPlayerInfo2.MemInfo.CharId == charID2)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Opens the present mall for one of the couple chosen in the wish panel. If both choices are
    /// set, slot 1 wins because it is checked last. With no wish panel, the call does nothing.
    /// </summary>
    public void OpenSendPresentUI()
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.WishSelect == null)
        {
            return;
        }

        RoomPlayerInfo roomPlayerInfo = new RoomPlayerInfo();
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.WishSelect.m_bChangeMan)
        {
            roomPlayerInfo = MatchRoom.Instance.GetRoomPlayerInfoByIndex(0);
        }
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.WishSelect.m_bChangeWoman)
        {
            roomPlayerInfo = MatchRoom.Instance.GetRoomPlayerInfoByIndex(1);
        }

        // Stops if the chosen slot is empty or lacks member info or a player.
        if (roomPlayerInfo == null || roomPlayerInfo.MemInfo == null || null == roomPlayerInfo.Player)
        {
            return;
        }

        List<AvatarEquip> _avatarLst = new List<AvatarEquip>();
        // Collects the shown equipment for part indices 0 through 50, in index order, as the look
        // of the present target.
        for (int i = 0; i < 51; i++)
        {
            AvatarEquip ae = roomPlayerInfo.Player.GetShowAvatar((EAvatarParts)i);
            _avatarLst.Add(ae);
        }

        PresentSystem.Instance.SetPresentPlayerInfo(roomPlayerInfo.MemInfo.CharId, roomPlayerInfo.MemInfo.Name,
            roomPlayerInfo.MemInfo.Sex, roomPlayerInfo.MemInfo.HeadIconId, _avatarLst, roomPlayerInfo.MemInfo.VipAvatarList);

        // All UI is hidden, the mall opens in donate mode for the target's sex, and the wish panel
        // is closed. Setting bDoBless then keeps the wedding state when the room is left.
        GlobalScriptInstanceMgr.Instance._DynamicUI.VisbleAllUI(false);
        Mall.Instance.MallSex = roomPlayerInfo.MemInfo.Sex;
        Mall.Instance.OpenMallUI(EShopUsage.Donate);
        closeWeddingWishUI();
        bDoBless = true;
    }

    public void setWeddingWishCount(int iCount)
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI == null)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI.setWeddingWishCount(iCount);
    }

    public void closeWeddingThanksUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(UI_ASSET_ID.WEDDING_THANKSGUEST);
    }

    public void closeWeddingWishUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(UI_ASSET_ID.WEDDING_WISHSELECT);
    }

    /// <summary>
    /// The leader gets this panel at the thanks step; ShowSendThanksGuestMsgCallBack closes it
    /// again.
    /// </summary>
    public void openWeddingThanksUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(UI_ASSET_ID.WEDDING_THANKSGUEST, GUIBase.EUIShowType.Child);
    }

    public void openWeddingWishUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(UI_ASSET_ID.WEDDING_WISHSELECT, GUIBase.EUIShowType.Child);
    }

    //在婚礼开始后进来的宾客玩家播放特效
    public void Deal_EnterRoomGuestWhenWeddingStart()
    {
        // For a player joining mid-wedding, nothing happens before the start. During the blessing
        // step it restores the blessing button and count. It then hides the room UI and witness
        // button, and replays the entrance effect unless bDoBless is set.
        if (bStart == false)
        {
            return;
        }
        if (eWeddingProcessState == WeddingProcessState.WPS_NONE)
        {
            return;
        }

        if (eWeddingProcessState == WeddingProcessState.WPS_BLESSING)
        {
            ShowRoomWeddingBlenssingBtn(true);
            setWeddingWishCount(BlessCount);
        }

        visbleRoomUI(false);
        ShowRoomWinessBtn(false);

        if (bDoBless == true)
        {
            return;
        }

        if (m_WeddingData == null)
        {
            return;
        }
        PlayWeddingEffect(m_WeddingData.EntranceStep.EffectID, m_WeddingData.EntranceStep.EffectTime);
    }

    /// <summary>
    /// Shows or hides the effect title in the room UI; Update hides it when the effect time runs
    /// out.
    /// </summary>
    public void setWeddingEffectVislbe(bool bShow)
    {
        if (GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI == null)
        {
            return;
        }
        GlobalScriptInstanceMgr.Instance._DynamicUI.MatchRoomMainUI.setWeddingEffectTitleVisble(bShow);
    }

    /// <summary>
    /// Returns true when it showed the exit confirmation, which happens only in a started wedding
    /// room while bDoBless is not set. False means no prompt was shown.
    /// </summary>
    public bool showExitRoomMessage()
    {
        if (MatchRoom.Instance.bWeddingRoom && bStart)
        {
            if (bDoBless == false)
            {
                MessageBox.Instance.CreateMessageIdBox(MESSAGE_ID.WEDDING_EXITROOM, showExitRoomMessageCallBack, null);
                return true;

            }
        }

        return false;
    }

    /// <summary>
    /// On ok, leaves through the registered return function if there is one; otherwise destroys all
    /// UI and enters the main game scene.
    /// </summary>
    private void showExitRoomMessageCallBack(bool ok, object param)
    {
        if (ok == false)
        {
            return;
        }

        if (PublicUIMgr.Instance.FunReturn != null)
        {
            PublicUIMgr.Instance.FunReturn();
        }
        else
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
            GameMainUILogic.EnterGameMainScene();
        }
    }

    //邀请好友进入婚礼房间

    /// <summary>
    /// 发送邀请
    /// </summary>
    public void SendInvite(long charID)
    {
        // Invites the character into the current dance room.
        ZenmeTec.CSInviteJoinDanceRoomMsg revMsg = new ZenmeTec.CSInviteJoinDanceRoomMsg();
        revMsg.InviteCharId = charID;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(revMsg);
    }

    /// <summary>
    /// 能否播放特效
    /// </summary>
    private bool bPlayLoversEffect(long charid1, long charid2)
    {
        //并且这两个播放的人是戒指 相同  播放特效

        DancePlayer player1 = GlobalScriptInstanceMgr.Instance._PlayerControl.GetPlayerByCharId(charid1);
        // Both players must exist, and each must show at least one ring with a nonzero ID.
        if (null == player1)
        {
            return false;
        }

        DancePlayer player2 = GlobalScriptInstanceMgr.Instance._PlayerControl.GetPlayerByCharId(charid2);
        if (null == player2)
        {
            return false;
        }

        AvatarEquip pLeft_1 = player1.GetShowAvatar(EAvatarParts.RingLeft);
        AvatarEquip pRight_1 = player1.GetShowAvatar(EAvatarParts.RingRight);
        if ((null == pLeft_1 && null == pRight_1) || (pLeft_1.nAvatarID == 0 && pRight_1.nAvatarID == 0))
        {
            return false;
        }

        AvatarEquip pLeft_2 = player2.GetShowAvatar(EAvatarParts.RingLeft);
        AvatarEquip pRight_2 = player2.GetShowAvatar(EAvatarParts.RingRight);
        if ((null == pLeft_2 && null == pRight_2) || (pLeft_2.nAvatarID == 0 && pRight_2.nAvatarID == 0))
        {
            return false;
        }

        // Any of the four left/right pairings with equal IDs counts as a match. For example, a
        // left ring 7 on one player and a right ring 7 on the other returns true.
        if (pLeft_1.nAvatarID == pLeft_2.nAvatarID)
        {
            return true;
        }

        if (pLeft_1.nAvatarID == pRight_2.nAvatarID)
        {
            return true;
        }

        if (pRight_1.nAvatarID == pLeft_2.nAvatarID)
        {
            return true;
        }

        if (pRight_1.nAvatarID == pRight_2.nAvatarID)
        {
            return true;
        }

        return false;
    }

    //寻找分别需要播放的ID和挂载点
    private void FindLoversEffectIDandPosstion(long charId, ref int effectID, ref string posstion)
    {
        // Writes the effect ID and attach point from the ring's avatar data. If any piece is
        // missing, it leaves both arguments unchanged.
        DancePlayer player1 = GlobalScriptInstanceMgr.Instance._PlayerControl.GetPlayerByCharId(charId);
        if (null == player1)
        {
            return;
        }

        AvatarEquip pLeft_1 = player1.GetShowAvatar(EAvatarParts.RingLeft);
        AvatarEquip pRight_1 = player1.GetShowAvatar(EAvatarParts.RingRight);
        if ((null == pLeft_1 && null == pRight_1) || (pLeft_1.nAvatarID == 0 && pRight_1.nAvatarID == 0))
        {
            return;
        }

        BaseAvatar avatar = null;
        if (null != pLeft_1 && pLeft_1.nAvatarID != 0)
        {
            avatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(pLeft_1.nAvatarID);
        }

        // When both rings are set, the right ring's data wins because it is read last.
        if (null != pRight_1 && pRight_1.nAvatarID != 0)
        {
            avatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(pRight_1.nAvatarID);
        }

        if(avatar == null)
        {
            return;
        }

        effectID = avatar.SpouseRingEffect;
        posstion = avatar.SpouseRingRoot;
    }

    /// <summary>
    /// Plays the lovers effect on both players after checking that their rings match. The effect ID
    /// and attach point come from the first character's ring and are used for both players; an ID
    /// of 0 means there is nothing to play.
    /// </summary>
    public void ShowWeddingLoversEffect(long charId1, long charId2)
    {
        if (bPlayLoversEffect(charId1, charId2) == false)
        {
            return;
        }
        
        DancePlayer player1 = GlobalScriptInstanceMgr.Instance._PlayerControl.GetPlayerByCharId(charId1);
        DancePlayer player2 = GlobalScriptInstanceMgr.Instance._PlayerControl.GetPlayerByCharId(charId2);

        if (null == player1)
        {
            return;
        }
        if (null == player2)
        {
            return;
        }

        int effectID = 0;
        string position = string.Empty;
        FindLoversEffectIDandPosstion(charId1,ref effectID,ref position);
        if (effectID == 0)
        {
            return;
        }

        int EffectID1 = 0;
        int EffectID2 = 0;

        EffLoadParam stPara = new EffLoadParam(10000000000f, false, player1.FindChild(position),
            Vector3.one, Vector3.zero);
        // Each player gets its own effect instance under the child named by the attach point, and
        // the returned handle is kept for deletion.
        EffectID1 = EffectTools.AutoPlayAndDel((EFFECT_ID)effectID, stPara);

        EffLoadParam stPara2 = new EffLoadParam(10000000000f, false, player2.FindChild(position),
            Vector3.one, Vector3.zero);
        EffectID2 = EffectTools.AutoPlayAndDel((EFFECT_ID)effectID, stPara2);

        // Records one entry per partner, each naming the other through TheOneID, so deleting
        // either character removes both effects.
        LoversEffectData mdata = new LoversEffectData();
        mdata.charId = charId1;
        mdata.TheOneID = charId2;
        mdata.EffectUID = EffectID1;
        m_LoversEffectObjLst.Add(mdata);

        LoversEffectData mdata2 = new LoversEffectData();
        mdata2.charId = charId2;
        mdata2.TheOneID = charId1;
        mdata2.EffectUID =  EffectID2;
        m_LoversEffectObjLst.Add(mdata2);

    }

    //遍历房间里的玩家，如果存在有效的配偶，添加特效
    public void DealCanPlayLoversEffect()
    {
        // Checks slots 0 through 3. For each member whose TheOneCharId is set and whose partner is
        // also present, the pair's effects are deleted and played again. A pair is found twice, A
        // to B and B to A. The second pass deletes the first pass's two entries before adding two
        // new ones, so each pair ends with exactly two entries.
        RoomPlayerInfo roominfo1 = null;
        roominfo1 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(0);

        RoomPlayerInfo roominfo2 = null;
        roominfo2 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(1);

        RoomPlayerInfo roominfo3 = null;
        roominfo3 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(2);

        RoomPlayerInfo roominfo4 = null;
        roominfo4 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(3);

        List<RoomPlayerInfo> infoList = new List<RoomPlayerInfo>();
        if (roominfo1 != null)
        {
            infoList.Add(roominfo1);
        }

        if (roominfo2 != null)
        {
            infoList.Add(roominfo2);
        }

        if (roominfo3 != null)
        {
            infoList.Add(roominfo3);
        }

        if (roominfo4 != null)
        {
            infoList.Add(roominfo4);
        }

        for (int i = 0; i < infoList.Count; i++)
        {

            if (infoList[i] == null || infoList[i].MemInfo == null || infoList[i].MemInfo.TheOneCharId == 0)
            {
                continue;
            }
            
            for (int j = 0; j < infoList.Count; j++)
            {
                if (infoList[j] == null || infoList[j].MemInfo == null)
                {
                    continue;
                }

                if (infoList[i].MemInfo.TheOneCharId == infoList[j].MemInfo.CharId)
                {
                    DelWeddingLoversEffect(infoList[i].MemInfo.CharId);
                    ShowWeddingLoversEffect(infoList[i].MemInfo.CharId, infoList[j].MemInfo.CharId);
                }
            }
        }

    }

    public void DelWeddingLoversEffect(long charId)
    {

        // The index advances only when nothing is removed, so consecutive matches are not skipped.
        // The first pass removes entries owned by the character; the second removes those that
        // name it as partner.
        for (int i = 0; i < m_LoversEffectObjLst.Count; )
        {
            if (charId == this.m_LoversEffectObjLst[i].charId)
            {
                EffectTools.Instance.Delete(this.m_LoversEffectObjLst[i].EffectUID);
                this.m_LoversEffectObjLst.RemoveAt(i);
            }
            else
            {
                i++;
            }
        }

        for (int i = 0; i < m_LoversEffectObjLst.Count; )
        {
            if (charId == this.m_LoversEffectObjLst[i].TheOneID)
            {
                EffectTools.Instance.Delete(this.m_LoversEffectObjLst[i].EffectUID);
                this.m_LoversEffectObjLst.RemoveAt(i);
            }
            else
            {
                i++;
            }
        }
    }

    /// <summary>
    /// Deletes every recorded effect but leaves the entries; clearWeddingLoversEffectLst empties
    /// the list.
    /// </summary>
    public void DelWeddingLoversEffectAsset()
    {
        if (m_LoversEffectObjLst == null || m_LoversEffectObjLst.Count == 0)
        {
            return;
        }
        for (int i = 0; i < m_LoversEffectObjLst.Count; i ++)
        {
            EffectTools.Instance.Delete(this.m_LoversEffectObjLst[i].EffectUID);
        }
    }

    public void clearWeddingLoversEffectLst()
    {
        m_LoversEffectObjLst.Clear();
    }

    /// <summary>
    /// Shows or hides every recorded lovers effect without removing any.
    /// </summary>
    public void visbleLoversEffectAllWhenDancing(bool bShow)
    {
        for (int i = 0; i < m_LoversEffectObjLst.Count; i++)
        {
            EffectTools.Instance.ShowEffect(m_LoversEffectObjLst[i].EffectUID, bShow);
        }
    }

    /// <summary>
    /// Leaving during the blessing step, or after bDoBless was set, keeps the wedding state;
    /// otherwise a started wedding is reset. Lovers effects are hidden either way.
    /// </summary>
    public void ExitWeddingRoom()
    {
        if (eWeddingProcessState != WeddingProcessState.WPS_BLESSING && bDoBless == false)
        {
            if (bStart)
            {
                resetData();
            }
        }
        visbleLoversEffectAllWhenDancing(false);
    }

    /// <summary>
    /// Sends a divorce request that carries no fields.
    /// </summary>
    public void DoDivorce()
    {
        ZenmeTec.CSDivorceMsg revMsg = new ZenmeTec.CSDivorceMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg(revMsg);
    }

    /// <summary>
    /// Same check as bGuest but for the given character: true only when all three slots are filled
    /// and that character is none of them.
    /// </summary>
    public bool isGuestSay(long charID)
    {
        RoomPlayerInfo roomPlayerInfo1 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(0);
        RoomPlayerInfo roomPlayerInfo2 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(1);
        RoomPlayerInfo roomPlayerInfo3 = MatchRoom.Instance.GetRoomPlayerInfoByIndex(2);

        if (roomPlayerInfo1 != null && roomPlayerInfo2 != null && roomPlayerInfo3 != null && roomPlayerInfo1.MemInfo != null && roomPlayerInfo2.MemInfo != null && roomPlayerInfo3.MemInfo != null)
        {
            long charID1 = charID;
            long charID2 = roomPlayerInfo1.MemInfo.CharId;
            long charID3 = roomPlayerInfo2.MemInfo.CharId;
            long charID4 = roomPlayerInfo3.MemInfo.CharId;

            if (charID1 != charID2 && charID1 != charID3 && charID1 != charID4)
            {
                return true;
            }
        }

        return false;
    }
}
