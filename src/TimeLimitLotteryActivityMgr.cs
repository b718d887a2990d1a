/*
 * Tracks server-defined timed free events for the egg lottery and the fruit slot game. It sends
 * requests for free counts and for the event schedule, passes received free counts to the matching
 * manager, and offers a dialog when the server starts a free round. From the stored schedule,
 * FindNearestActivity picks for each game the event with the earliest upcoming start moment and
 * writes that moment into the event object. GetActivityTime turns those moments into remaining
 * ticks, so its result reflects the schedule only as of the last FindNearestActivity call.
 */
using System;
using System.Collections.Generic;
using ZenmeTec;

public class TimeLimitLotteryActivityMgr
{
    private static TimeLimitLotteryActivityMgr s_Instance = null;
    /// <summary>
    /// Created on first access, which also runs Init once.
    /// </summary>
    public static TimeLimitLotteryActivityMgr Instance
    {
        get
        {
            if ( s_Instance == null )
            {
                s_Instance = new TimeLimitLotteryActivityMgr();
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    void Init()
    {
    }

    float m_LastUpdateTimer = 0.0f;
    public void Send_CSGetFreeLotteryCountMsg( LotteryType type, int itemId )
    {
        // An item id that is not positive is dropped without sending anything.
        if ( itemId <= 0 )
        {
            return;
        }
        CSGetFreeLotteryCountMsg msg = new CSGetFreeLotteryCountMsg();
        msg.Type = type;
        msg.ItemId = itemId;
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg( msg );
    }

    public void Recv_SCGetFreeLotteryCountMsg( SCGetFreeLotteryCountMsg msg )
    {
        if ( msg == null || msg.ItemId <= 0 )
        {
            return;
        }
        // The count goes to each manager whose current item matches, so one message can update
        // both; if neither matches, the count is discarded.
        if ( LotteryMgr.Instance.CurrentItemId == msg.ItemId )
        {
            LotteryMgr.Instance.SetLeftFreeTimes( msg.Count );
        }
        if ( FruitSlotsMgr.Instance.CurrentItemId == msg.ItemId )
        {
            FruitSlotsMgr.Instance.SetLeftFreeTimes( msg.Count );
        }
    }

    List<TimingLottery> m_TimingLotterys;
    public void Send_CSGetTimingLotteryMsg()
    {
        CSGetTimingLotteryMsg msg = new CSGetTimingLotteryMsg();
        GlobalScriptInstanceMgr.Instance._NetWork.StartSendMsg( msg );
    }

    public void Recv_SCGetTimingLotteryMsg( SCGetTimingLotteryMsg msg )
    {
        if ( msg == null || msg.TimingLotterys == null || msg.TimingLotterys.Count == 0 )
        {
            // An empty or missing list clears the schedule but leaves the nearest events found
            // earlier in place until FindNearestActivity runs again.
            m_TimingLotterys = null;
            return;
        }
        m_TimingLotterys = msg.TimingLotterys;
        FindNearestActivity();
    }
    
    public void Recv_SCStartFreeLotteryMsg( SCStartFreeLotteryMsg msg )
    {
        if ( msg == null || msg.ItemId <= 0 || msg.Count <= 0 )
        {
            return;
        }
        string sTip = string.Empty;
        if ( msg.Type == LotteryType.LOTTERY )
        {
            sTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt( MESSAGE_ID.LOTTERY_NAME );
        }
        else
        {
            sTip = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt( MESSAGE_ID.FRUITSLOT_NAME );
        }
        string sMsgBoxText = string.Format( GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt( MESSAGE_ID.TIME_LIMIT_TIP ), sTip, msg.Count );
        // Recomputed before the dialog opens, so GetActivityTime moves on to the next upcoming
        // start.
        FindNearestActivity();
        // The message itself is the dialog parameter; when the player confirms,
        // StartLotteryCallback uses its type and item id to open the fruit slot UI or use the
        // lottery item.
        MessageBox.Instance.CreateMsgBox( sMsgBoxText, StartLotteryCallback, msg );
    }

    void StartLotteryCallback( bool bOK, object param )
    {
        if ( bOK )
        {
            SCStartFreeLotteryMsg msg = param as SCStartFreeLotteryMsg;
            if ( msg.Type == LotteryType.FRUITSLOT )
            {
                FruitSlotsMgr.Instance.UseItemOpenUI( msg.ItemId );
            }
            else if ( msg.Type == LotteryType.LOTTERY )
            {
                LotteryMgr.Instance.UseLotteryItem( msg.ItemId );
            }
        }
    }

    TimingLottery m_NearestLotteryActivity;
    TimingLottery m_NearestFruitActivity;
    public void FindNearestActivity()
    {
        m_NearestLotteryActivity = null;
        m_NearestFruitActivity = null;
        m_NearestLotteryTimer = 0.0f;
        m_NearestFruitTimer = 0.0f;
        if ( m_TimingLotterys == null || m_TimingLotterys.Count == 0 )
        {
            return;
        }
        // Date part only, so an event counts as running on every day from its start date through
        // its end date when those dates parse to midnight.
        DateTime dtNow = DateTime.Now.Date;
        foreach ( TimingLottery lottery in m_TimingLotterys )
        {
            if ( lottery.Type == LotteryType.LOTTERY )
            {
                if ( m_NearestLotteryActivity == lottery || lottery == null )
                {
                    continue;
                }
                DateTime dtStart = DateTime.Parse( lottery.StartDate );
                DateTime dtEnd = DateTime.Parse( lottery.EndDate );
                if ( dtNow < dtStart || dtNow > dtEnd )
                {
                    continue;
                }
                foreach ( LimitSaleTime time in lottery.TimeRange )
                {
                    DateTime dtStartT = DateTime.Now;
                    // Despite the names, dtStartT is the current moment and dtEndT is the time
                    // range's start on today's date. Both today's and tomorrow's occurrence are
                    // tried, and the earliest one still in the future wins. Example at 14:00 with
                    // starts at 10:00 and 18:00: today's 10:00 has passed, so tomorrow's 10:00
                    // becomes the candidate, and then today's 18:00 is earlier and replaces it.
                    DateTime dtEndT = DateTime.Now.Date.Add( TimeSpan.Parse( time.StartTime ) );
                    if ( dtStartT < dtEndT )
                    {
                        if ( m_NearestLotteryActivity == null || m_NearestLotteryActivity.dtNextTime == new DateTime( 0 ) || m_NearestLotteryActivity.dtNextTime > dtEndT )
                        {
                            m_NearestLotteryActivity = lottery;
                            // The chosen moment is stored on the TimingLottery object from the
                            // received list, not in this manager.
                            m_NearestLotteryActivity.dtNextTime = dtEndT;
                        }
                    }
                    dtEndT = dtEndT.AddDays( 1.0 );
                    if ( dtStartT < dtEndT )
                    {
                        if ( m_NearestLotteryActivity == null || m_NearestLotteryActivity.dtNextTime == new DateTime( 0 ) || m_NearestLotteryActivity.dtNextTime > dtEndT )
                        {
                            m_NearestLotteryActivity = lottery;
                            m_NearestLotteryActivity.dtNextTime = dtEndT;
                        }
                    }
                }
            }
            else if ( lottery.Type == LotteryType.FRUITSLOT )
            {
                if ( m_NearestFruitActivity == lottery )
                {
                    continue;
                }
                DateTime dtStart = DateTime.Parse( lottery.StartDate );
                DateTime dtEnd = DateTime.Parse( lottery.EndDate );
                if ( dtNow < dtStart || dtNow > dtEnd )
                {
                    continue;
                }
                foreach ( LimitSaleTime time in lottery.TimeRange )
                {
                    DateTime dtStartT = DateTime.Now;
                    // Fruit slot events go through the same today-then-tomorrow search, with the
                    // result kept in separate fields.
                    DateTime dtEndT = DateTime.Now.Date.Add( TimeSpan.Parse( time.StartTime ) );
                    if ( dtStartT < dtEndT )
                    {
                        if ( m_NearestFruitActivity == null || m_NearestFruitActivity.dtNextTime == new DateTime( 0 ) || m_NearestFruitActivity.dtNextTime > dtEndT )
                        {
                            m_NearestFruitActivity = lottery;
                            m_NearestFruitActivity.dtNextTime = dtEndT;
                        }
                    }
                    dtEndT = dtEndT.AddDays( 1.0 );
                    if ( dtStartT < dtEndT )
                    {
                        if ( m_NearestFruitActivity == null || m_NearestFruitActivity.dtNextTime == new DateTime( 0 ) || m_NearestFruitActivity.dtNextTime > dtEndT )
                        {
                            m_NearestFruitActivity = lottery;
                            m_NearestFruitActivity.dtNextTime = dtEndT;
                        }
                    }
                }
            }
        }
    }

    float m_NearestLotteryTimer = 0.0f;
    float m_NearestFruitTimer = 0.0f;

    /// <summary>
    /// Each value is the number of ticks (100 ns units) from now to the stored start moment, or 0
    /// when no event is known; a start 90 seconds ahead gives 900,000,000. Once that moment passes,
    /// the value turns negative until FindNearestActivity runs again.
    /// </summary>
    public void GetActivityTime( out long fTimeLottery, out long fTimeFruit )
    {
        fTimeLottery = 0;
        fTimeFruit = 0;
        if ( m_NearestLotteryActivity != null && m_NearestLotteryActivity.dtNextTime != new DateTime( 0 ) )
        {
            DateTime now = DateTime.Now;
            TimeSpan ts = m_NearestLotteryActivity.dtNextTime - now;
            fTimeLottery = ts.Ticks;
        }
        if ( m_NearestFruitActivity != null && m_NearestFruitActivity.dtNextTime != new DateTime( 0 ) )
        {
            DateTime now = DateTime.Now;
            TimeSpan ts = m_NearestFruitActivity.dtNextTime - now;
            fTimeFruit = ts.Ticks;
        }
    }
}
