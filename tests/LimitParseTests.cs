using Xunit;
using ZenmeTec;

// A limit entry turned into what the screen shows: only the course counter limit has a parse.
public class LimitParseTests
{
    private static LimitData Limit(int nLimitId, int nMessageId, params int[] values)
    {
        LimitData data = new LimitData();
        data.LimitId = nLimitId;
        data.MessageID = nMessageId;
        data.VParam = TestDataLoader.Params(values);
        return data;
    }

    [Fact]
    public void CourseCounterLimitGivesItsParametersAndTheFormattedText()
    {
        XmlLoader loader = TestDataLoader.Install();
        try
        {
            TestDataLoader.Messages(loader, "600", "Dance {0} times");

            LimitParseData data = LimitParse.ParseLimit(Limit((int)LIMIT_EXEC.HANDLE_LIMIT_EXEC_COURSE_COUNTER, 600, 2, 4, 7));

            Assert.Equal(ECourseType.DAILY, data._CourseCounterData._eType);
            Assert.Equal(4, data._CourseCounterData._iIndex);
            Assert.Equal(7, data._CourseCounterData._iValue);
            Assert.Equal("Dance 7 times", data._szTxt);
        }
        finally
        {
            TestDataLoader.Remove();
        }
    }

    [Fact]
    public void MissingParametersGiveNullAndOtherLimitsGiveNoData()
    {
        XmlLoader loader = TestDataLoader.Install();
        try
        {
            Assert.Null(LimitParse.ParseLimit(Limit((int)LIMIT_EXEC.HANDLE_LIMIT_EXEC_COURSE_COUNTER, 600, 2, 4)));

            LimitParseData data = LimitParse.ParseLimit(Limit((int)LIMIT_EXEC.HANDLE_LIMIT_EXEC_GOLD, 600, 100));
            Assert.Null(data._CourseCounterData);
            Assert.Null(data._szTxt);
        }
        finally
        {
            TestDataLoader.Remove();
        }
    }
}
