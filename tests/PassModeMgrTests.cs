/*
 * Feeds chapter info straight into the pass-mode manager singleton and checks two derived values.
 * One is the award list for the current star gain. The other is the limit description, built from
 * each condition's message text and progress. Reset empties the chapter, zeroes the star gain and
 * removes the test data loader that each test installs.
 */
using System.Collections.Generic;
using Xunit;
using ZenmeTec;

public class PassModeMgrTests
{
    static NumberPrize Money(int count)
    {
        NumberPrize prize = new NumberPrize();
        prize.Count = count;
        return prize;
    }

    static CourseTaskProcess Process(int messageId, int intCount, int maxInt, double doubleCount, int maxDouble)
    {
        CourseTaskProcess process = new CourseTaskProcess();
        process.MessageId = messageId;
        process.IntCount = intCount;
        process.MaxIntCount = maxInt;
        process.DoubleCount = doubleCount;
        process.MaxDoubleCount = maxDouble;
        return process;
    }

    static void Reset()
    {
        PassModeMgr.Instance.DummyRecv_QueryChapterInfo(new SCChapterInfoResultMsg());
        PassModeMgr.Instance.CurrLevelStarGain = 0;
        TestDataLoader.Remove();
    }

    [Fact]
    public void ThreeStarsGiveTheOneStarAndThreeStarPrizesNumberedOnAcrossBoth()
    {
        TestDataLoader.Install();
        SCChapterInfoResultMsg msg = new SCChapterInfoResultMsg();
        msg.OneStarMoneyPrizes = new List<NumberPrize> { Money(10), Money(20) };
        msg.TwoStarMoneyPrizes = new List<NumberPrize> { Money(50) };
        msg.ThreeStarMoneyPrizes = new List<NumberPrize> { Money(90) };
        PassModeMgr.Instance.DummyRecv_QueryChapterInfo(msg);
        PassModeMgr.Instance.CurrLevelStarGain = 3;

        // At 3 stars the one-star prizes 10 and 20 come first, then the three-star 90; the
        // two-star 50 is left out.
        List<CourseAwardItem> awards = PassModeMgr.Instance.GetCurrStarAward();

        Assert.Equal(new[] { 10, 20, 90 }, awards.ConvertAll(a => a.count));
        // The one-star items are numbered 1 and 2, and the three-star item starts again at 1.
        Assert.Equal(new long[] { 1, 2, 1 }, awards.ConvertAll(a => a.UniqueId));
        PassModeMgr.Instance.CurrLevelStarGain = 0;
        // At 0 stars the list still holds the two one-star prizes.
        Assert.Equal(2, PassModeMgr.Instance.GetCurrStarAward().Count);
        Reset();
    }

    [Fact]
    public void LimitDescriptionShowsEachConditionWithItsProgress()
    {
        TestDataLoader.Messages(TestDataLoader.Install(), "801", "Hit {0} perfects", "802", "Accuracy {0}");
        SCChapterInfoResultMsg msg = new SCChapterInfoResultMsg();
        // The null entry and the MessageId 0 entry add no line. Entry 801 fills in its int maximum
        // 5 and shows 3/5. Entry 802 fills in its double maximum as 80.0 and shows 72.44 as 72.4%.
        msg.CouterProcessList = new List<CourseTaskProcess> { Process(801, 3, 5, 0, 0), null, Process(0, 1, 1, 0, 0), Process(802, 0, 0, 72.44, 80) };
        PassModeMgr.Instance.DummyRecv_QueryChapterInfo(msg);

        Assert.Equal("Hit 5 perfects(3/5)\nAccuracy 80.0(72.4%)\n", PassModeMgr.Instance.CurrMusicLimitDesc);
        Reset();
    }
}
