/*
 * A lazy singleton runs the level-mode reward screen. A dance result stores the stars gained,
 * OpenAwardUI clears the screens and builds the reward UI, and when loading finishes LoadUIFinish
 * shows the stars, picks the buttons and fires the reward detail event. Chapter messages saved by
 * SaveLastChapterMsg let a non-leader see the chapter just played after the manager has moved on.
 * Retry and reward clicks send the chapter request and choose the next screen.
 */
using UnityEngine;
using ZenmeTec;

public class PassModeAwardMgr
{
    /// <summary>
    /// 关卡结束时获得的星数
    /// </summary>
    private int m_totalStars = 0;

    // 1. 邀请房间通关归来，黑屏的UI组
    // 2.  StatusUIButtonEvent
    //      房间：邀请 - 返回邀请
    //           普通 - 返回普通
    private StatusUIButtonEvent.eReturnType m_eReturnType = StatusUIButtonEvent.eReturnType.INVITE_ROOM;

    //闯关奖拨专用数据结构体.
    private SCChapterInfoResultMsg m_lastChapterMsg = new SCChapterInfoResultMsg();
    /// <summary>
    /// Both start as empty messages, so CollectLastChapterInfo has something to replay before any
    /// are saved.
    /// </summary>
    private SCChapterInfoResultMsg m_currChapterMsg = new SCChapterInfoResultMsg();



    /// <summary>
    /// There is no lock.
    /// </summary>
    private static PassModeAwardMgr instance = null;
    public static PassModeAwardMgr Instance
    {
        get
        {
            if (null == instance)
            {
                instance = new PassModeAwardMgr();
            }
            return instance;
        }
    }

    public void SaveLastChapterMsg(SCChapterInfoResultMsg lastMsg,
                                 SCChapterInfoResultMsg currMsg)
    {
        // Both must be saved before CollectLastChapterInfo is used, since it replays the first and
        // then restores the second.
        this.m_lastChapterMsg = lastMsg;
        this.m_currChapterMsg = currMsg;
    }

    /// <summary>
    /// 系统因素（组队邀请.）获取关卡颗星数;
    /// </summary>
    /// <returns></returns>
    public PassModeMgr.ChapterDetailInfo CollectLastChapterInfo()
    {
        //1.体验基础信息.
        PassModeMgr.Instance.DummyRecv_QueryChapterInfo( m_lastChapterMsg);
        // The manager's state is briefly replaced by the last chapter, read, then restored from
        // the current message. The order matters, because reading after the restore would give the
        // current chapter.
        PassModeMgr.ChapterDetailInfo lastInfo =
          PassModeMgr.Instance.CollectCurrChapterInfo();

        //2.需要-1;
        lastInfo.currLevelCounter--;
        // Both counters step back by one, e.g. a replayed level id of 5 comes back as 4.
        lastInfo.currLevelId--;

        //3.恢复基础信息.
        PassModeMgr.Instance.DummyRecv_QueryChapterInfo(m_currChapterMsg);
        return lastInfo;
    }

    public void Recv_DanceMarkResult(SCDanceMarkResultMsg msg)
    {
        if (null == msg)
            return;
        // A null message leaves the previous star count in place.
        this.m_totalStars = msg.TotalStars;
        PassModeMgr.Instance.CurrLevelStarGain = this.m_totalStars;
    }


    public void OpenAwardUI(StatusUIButtonEvent.eReturnType eType)
    {
        this.m_eReturnType = eType;

        // All screens are torn down first, so the reward UI opens as the only main screen; the
        // return type is stored before this.
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(true);
        GlobalScriptInstanceMgr.Instance._DynamicUI.CreateUI(GUIDefines.UI_ASSET_ID.PassModeAwardUI, GUIBase.EUIShowType.Main);
    }

    public void CloseAwardUI()
    {
        GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.PassModeAwardUI);
    }

    public void LoadUIFinish()
    {
        //恢复显示隐藏按钮.
        EventMgr.Instance.FireEvent(EEventType.PassMode_ShowResetPassModeRoomCounter, false);

        // The event fires first even when the UI is not ready, and the method then stops if the
        // reward UI is missing or hidden.
        if (null == GlobalScriptInstanceMgr.Instance._DynamicUI.PassModeAwardUI ||
            false == GlobalScriptInstanceMgr.Instance._DynamicUI.PassModeAwardUI.IsShow())
        {
            return;
        }

        GlobalScriptInstanceMgr.Instance._DynamicUI.PassModeAwardUI.ShowStars(this.m_totalStars);

        PassModeMgr.ChapterDetailInfo info = null;
        bool showGetAward = true;
        bool showRetry = true;
        bool showOkAward = false;

        // For example, solo with 3 stars shows only get-award, and solo with 0 shows retry and OK.
        // In an invite room a leader with 2 stars gets get-award and retry, while any non-leader
        // sees only OK, with the last chapter's info.
        if (MatchRoom.Instance.InInviteRoom)
        {
            bool isLeader = MatchRoom.Instance.IsLeader();
            showGetAward = (isLeader && this.m_totalStars > 0);
            showRetry = (isLeader && (this.m_totalStars !=3));
            info = isLeader ?PassModeMgr.Instance.CollectCurrChapterInfo() : CollectLastChapterInfo();
            showOkAward = !isLeader;
        }
        else
        {
            showGetAward = (this.m_totalStars > 0);
            showRetry = (this.m_totalStars != 3);
            info = PassModeMgr.Instance.CollectCurrChapterInfo();
            showOkAward = (this.m_totalStars <= 0);
        }

        GlobalScriptInstanceMgr.Instance._DynamicUI.PassModeAwardUI.VisibleGetAwardBtn = showGetAward;
        GlobalScriptInstanceMgr.Instance._DynamicUI.PassModeAwardUI.VisibleRetryBtn = showRetry;
        GlobalScriptInstanceMgr.Instance._DynamicUI.PassModeAwardUI.VisibleOKBtn = showOkAward;
        EventMgr.Instance.FireEvent(EEventType.PassMode_ShowAwardDetail, info);
    }

    public void OnUIDestroy()
    {
        // Reset so the next reward screen shows 0 unless a new dance result arrives first.
        this.m_totalStars = 0;
    }

    public void OnRetryChapterClick()
    {
        // With quick start on, the chapter repeat is sent and a room is created at once. Otherwise
        // an invite-room leader goes back to the level-mode main screen, and everyone else has all
        // screens cleared before the request, then the match-room screen opened.
        if (PassModeMgr.Instance.IsPassModeQuickStartSwitchOpen)
        {
            PassModeMgr.Instance.Send_RepeatCurrChapter();
            PassModeMgr.Instance.CreatePassModeRoom();
        }
        else
        {
            if (MatchRoom.Instance.InInviteRoom && MatchRoom.Instance.IsLeader())
            {
                PassModeMgr.Instance.Send_RepeatCurrChapter();
                PassModeMgr.Instance.OpenMainUI();
            }
            else
            {
                GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(false);
                PassModeMgr.Instance.Send_RepeatCurrChapter();
                MatchRoom.Instance.OpenMatchRoomUI();
            }
        }
    }

    public void OnGetRewardClick()
    {
        // Routes like retry without the quick-start case, but asks the server for the next chapter
        // instead of repeating this one.
        if (MatchRoom.Instance.InInviteRoom && MatchRoom.Instance.IsLeader())
        {
            PassModeMgr.Instance.Send_QueryNextChapterInfo();
            PassModeMgr.Instance.OpenMainUI();
        }
        else
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyAllUI(false);
            PassModeMgr.Instance.Send_QueryNextChapterInfo();
            MatchRoom.Instance.OpenMatchRoomUI();
        }
    }


}
