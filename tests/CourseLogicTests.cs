/*
 * Unit tests of CourseLogic's course progress, course completion and award text. Scene builds a
 * dance scene and loads a small course and item table into the data loader's private XmlLoader. It
 * then swaps CourseLogic's held scene objects for this scene's and returns the old ones. Done
 * clears the course state and swaps the old objects back. Course, Progress and Task build the
 * table rows and server messages that the tests feed in.
 */
using System.Collections.Generic;
using System.Reflection;
using Xunit;
using ZenmeTec;

public class CourseLogicTests
{
    /// <summary>
    /// These are private field names on CourseLogic, listed in the same order as the arrays Point
    /// takes and returns.
    /// </summary>
    private static readonly string[] Parts = { "_Loader", "_DynUI", "_PlayerControl", "_NetWork" };

    // CourseLogic takes the scene's objects once, when first used: it is pointed at this scene's (and back after).
    // Courses: main 10 then main 11, daily 20; item 301 is a rose.
    private static object[] Scene()
    {
        DanceScene.Build(new ScoreOption());
        // The tables are parsed straight into the XmlLoader held in the data loader's private
        // m_Loader field.
        XmlLoader loader = (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(GlobalScriptInstanceMgr.Instance._DataLoader);
        BaseCourseArray courses = new BaseCourseArray();
        courses.VBaseCourse = new List<BaseCourse> { Course(10, ECourseType.MAIN, 11), Course(11, ECourseType.MAIN), Course(20, ECourseType.DAILY) };
        loader.ParseThriftBaseCourse(TestDataLoader.Bytes(courses));
        BaseItem row = new BaseItem();
        row.NId = 301;
        row.SzName = "Rose";
        BaseItemArray items = new BaseItemArray();
        items.VBaseItem = new List<BaseItem> { row };
        loader.ParseThriftBaseItem(TestDataLoader.Bytes(items));

        GlobalScriptInstanceMgr scene = GlobalScriptInstanceMgr.Instance;
        object[] now = { scene._DataLoader, scene._DynamicUI, scene._PlayerControl, scene._NetWork };
        return Point(now);
    }

    /// <summary>
    /// Sets each field named in Parts to the value at the same position and returns the values they
    /// held before. Calling it again with that result restores them.
    /// </summary>
    internal static object[] Point(object[] values)
    {
        object[] old = new object[Parts.Length];
        for (int i = 0; i < Parts.Length; i++)
        {
            FieldInfo field = typeof(CourseLogic).GetField(Parts[i], BindingFlags.NonPublic | BindingFlags.Instance);
            old[i] = field.GetValue(CourseLogic.Instance);
            field.SetValue(CourseLogic.Instance, values[i]);
        }
        return old;
    }

    private static void Done(object[] old)
    {
        // Clears what the tests added, so the next test starts with no held courses and no
        // completion id.
        CourseLogic.Instance.m_CourseDataLst.Clear();
        CourseLogic.Instance.CompleteCourseId = 0;
        Point(old);
        DanceScene.Clear();
    }

    internal static BaseCourse Course(int id, ECourseType type, params int[] next)
    {
        BaseCourse course = new BaseCourse();
        course.CourseID = id;
        course.CourseType = type;
        course.NextCourseIDGroup = new List<int>(next);
        return course;
    }

    internal static SCSyncCourseTaskProcessMsg Progress(params CourseTaskData[] tasks)
    {
        SCSyncCourseTaskProcessMsg msg = new SCSyncCourseTaskProcessMsg();
        msg.CourseTaskList = new List<CourseTaskData>(tasks);
        return msg;
    }

    internal static CourseTaskData Task(int id, CourseTaskState state)
    {
        CourseTaskData task = new CourseTaskData();
        task.CourseId = id;
        task.State = state;
        return task;
    }

    // One course is held per type: a newer main course takes the main course's place.
    [Fact]
    public void ProgressKeepsOneCoursePerType()
    {
        object[] old = Scene();
        try
        {
            // Courses 10 and 20 are complete, giving a completed count of two; course 99 has no
            // table row.
            CourseLogic.Instance.Recv_UpdateTaskData(Progress(Task(10, CourseTaskState.Complete), Task(20, CourseTaskState.Complete), Task(99, CourseTaskState.Active)));
            Assert.Equal(2, CourseLogic.Instance.GetCompleteTaskCount());

            // Active course 11 is also a main course, so it replaces 10. Two courses are then
            // held, 11 and 20, and only 20 counts as completed.
            CourseLogic.Instance.Recv_UpdateTaskData(Progress(Task(11, CourseTaskState.Active)));
            Assert.Equal(11, CourseLogic.Instance.GetCourse(ECourseType.MAIN)._Data.CourseId);
            Assert.Equal(2, CourseLogic.Instance.m_CourseDataLst.Count);
            Assert.Equal(1, CourseLogic.Instance.GetCompleteTaskCount());
        }
        finally
        {
            Done(old);
        }
    }

    // A completed course is dropped and the table's next course becomes the one to show; a refusal keeps it.
    [Fact]
    public void CompletingACourseDropsItAndPointsAtTheNextOne()
    {
        object[] old = Scene();
        try
        {
            CourseLogic.Instance.Recv_UpdateTaskData(Progress(Task(10, CourseTaskState.Complete)));
            SCCompleteCourseTaskResultMsg result = new SCCompleteCourseTaskResultMsg();
            result.CourseId = 10;
            // Result is left false, so this reply is a refusal and course 10 stays.
            CourseLogic.Instance.Recv_CompleteTask(result);
            Assert.NotNull(CourseLogic.Instance.GetCourse(10));

            result.Result = true;
            CourseLogic.Instance.Recv_CompleteTask(result);
            Assert.Null(CourseLogic.Instance.GetCourse(10));
            // The table lists 11 as course 10's next course, so 11 becomes CompleteCourseId.
            Assert.Equal(11, CourseLogic.Instance.CompleteCourseId);
        }
        finally
        {
            Done(old);
        }
    }

    // Money prizes are summed per kind (texts 451 on), then each known item with its count.
    [Fact]
    public void AwardTextSumsMoneyPerKindThenListsItems()
    {
        object[] old = Scene();
        try
        {
            XmlLoader loader = (XmlLoader)typeof(ClientDataLoader).GetField("m_Loader", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(GlobalScriptInstanceMgr.Instance._DataLoader);
            // Texts 451 and 454 supply the labels for coupons and experience.
            TestDataLoader.Messages(loader, "451", "Coupons ", "454", "Exp ");
            // Experience 10 and 5 add up to 15. Coupons come first in the text even though they
            // are listed after the first experience prize.
            List<NumberPrize> money = new List<NumberPrize> { Money(NumberType.EXP, 10), Money(NumberType.COUPON, 3), Money(NumberType.EXP, 5) };
            ItemPrize rose = new ItemPrize();
            rose.ItemId = 301;
            rose.Count = 2;
            ItemPrize unknown = new ItemPrize();
            // Item 302 has no table row, so it is left out of the text.
            unknown.ItemId = 302;

            // A known item shows as its name, then x, then its count, for example Rosex2.
            Assert.Equal("Coupons 3\nExp 15\nRosex2", CourseLogic.Instance.FormatAwardString(money, new List<ItemPrize> { rose, unknown }));
        }
        finally
        {
            Done(old);
        }
    }

    private static NumberPrize Money(NumberType type, int count)
    {
        NumberPrize prize = new NumberPrize();
        prize.Numbertype = type;
        prize.Count = count;
        return prize;
    }
}
