/*
 * Checks the countdowns that TimeLimitLotteryActivityMgr gives for lottery and fruit-slot
 * activities received from the server. Activity builds a TimingLottery whose dates are counted in
 * days from today and whose start times are counted in hours from now; Receive passes the
 * activities to the singleton. Each finally receives an empty list and calls FindNearestActivity,
 * so no countdown is left over for later tests.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Xunit;
using ZenmeTec;

public class TimeLimitLotteryActivityMgrTests
{
    private static TimingLottery Activity(LotteryType type, int fromDay, int toDay, params double[] startHoursFromNow)
    {
        TimingLottery lottery = new TimingLottery();
        lottery.Type = type;
        // Dates are written as yyyy-MM-dd and start times as HH:mm:ss, so only the time of day of
        // each start is kept.
        lottery.StartDate = DateTime.Today.AddDays(fromDay).ToString("yyyy-MM-dd");
        lottery.EndDate = DateTime.Today.AddDays(toDay).ToString("yyyy-MM-dd");
        lottery.TimeRange = new List<LimitSaleTime>();
        foreach (double hours in startHoursFromNow)
        {
            LimitSaleTime time = new LimitSaleTime();
            time.StartTime = DateTime.Now.AddHours(hours).ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            lottery.TimeRange.Add(time);
        }
        return lottery;
    }

    private static void Receive(params TimingLottery[] lotteries)
    {
        SCGetTimingLotteryMsg msg = new SCGetTimingLotteryMsg();
        msg.TimingLotterys = new List<TimingLottery>(lotteries);
        TimeLimitLotteryActivityMgr.Instance.Recv_SCGetTimingLotteryMsg(msg);
    }

    [Fact]
    public void CountdownRunsToTheNearestStartAndAPassedStartCountsFromTomorrow()
    {
        try
        {
            // The dates run from yesterday to tomorrow, so today is inside them. One start was an
            // hour ago and the other is five hours ahead, so the countdown runs to the five-hour
            // start.
            Receive(Activity(LotteryType.LOTTERY, -1, 1, -1.0, 5.0));
            long lottery, fruit;
            TimeLimitLotteryActivityMgr.Instance.GetActivityTime(out lottery, out fruit);
            // The lottery value is read as ticks. The range allows up to two seconds to pass
            // between building the activity and reading the countdown.
            Assert.InRange(new TimeSpan(lottery), TimeSpan.FromHours(5) - TimeSpan.FromSeconds(2), TimeSpan.FromHours(5));
            Assert.Equal(0, fruit);
        }
        finally
        {
            Receive();
            TimeLimitLotteryActivityMgr.Instance.FindNearestActivity();
        }
    }

    [Fact]
    public void AnActivityOutsideItsDatesHasNoCountdown()
    {
        try
        {
            // One activity ended yesterday and the other begins tomorrow. Neither range covers
            // today, so the fruit countdown stays 0 even though both start times are only hours
            // away.
            Receive(Activity(LotteryType.FRUITSLOT, -3, -1, 1.0), Activity(LotteryType.FRUITSLOT, 1, 3, 2.0));
            long lottery, fruit;
            TimeLimitLotteryActivityMgr.Instance.GetActivityTime(out lottery, out fruit);
            Assert.Equal(0, fruit);
        }
        finally
        {
            Receive();
            TimeLimitLotteryActivityMgr.Instance.FindNearestActivity();
        }
    }
}
