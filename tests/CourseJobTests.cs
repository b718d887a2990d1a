/*
 * Runs the course screen against a local server socket. After sign-in and the second data load,
 * CourseLogic is pointed at this scene's objects. The course table gets main course 10 and daily
 * course 20, and the server's progress reply puts 10 in the star group and 20 on the shelf. Clicks
 * then drive the screen, and each message sent is read off the socket. The finally block destroys
 * the screen and restores CourseLogic.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;
using ZenmeTec;

// The course screen's Give up, Take and Change buttons: each asks first, then sends the id of the
// course its item shows (the item's Button holds it); a shelved course's Button shows its title and detail.
public class CourseJobTests
{
    const string Root = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/";
    /// <summary>
    /// Shelf is the grid of shelved courses, where each item is named StarBase(Clone) followed by
    /// its course id.
    /// </summary>
    const string Shelf = Root + "Course(Clone)/ButtonGroup/GiveupStarGroup/Panel/Grid/";

    [Fact]
    public void AwardsShowAndGiveUpTakeAndChangeSendTheCourseOfTheirItem()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        object[] old = null;
        try
        {
            Socket server = MatchRoomTests.SignIn(listener);
            ClientLoginTests.RunUntil(GlobalScriptInstanceMgr.Instance._DataLoader.IsSecondDataLoad);
            GlobalScriptInstanceMgr scene = GlobalScriptInstanceMgr.Instance;
            // Point returns the objects CourseLogic held before, which the finally block puts
            // back. old stays null if the test fails before this line.
            old = CourseLogicTests.Point(new object[] { scene._DataLoader, scene._DynamicUI, scene._PlayerControl, scene._NetWork });
            BaseCourse daily = CourseLogicTests.Course(20, ECourseType.DAILY);
            daily.Title = "Daily steps";
            daily.Detail = "Dance three songs.";
            BaseCourseArray courses = new BaseCourseArray();
            courses.VBaseCourse = new List<BaseCourse> { CourseLogicTests.Course(10, ECourseType.MAIN), daily };
            MatchRoomTests.Loader().ParseThriftBaseCourse(TestDataLoader.Bytes(courses));
            scene._DataLoader.GetBaseCfg().CourseCfg = new CourseCfg { DailyRenovateCheckLvl = new List<int>() };

            CourseLogic.Instance.OpenCourseUI(Constellation.MAX);
            // Opening the screen asks the server for progress. That request must be read off the
            // socket before the reply is sent.
            MatchRoomTests.Read<CSSyncCourseTaskProcessMsg>(server);
            SCSyncCourseTaskProcessMsg held = CourseLogicTests.Progress(CourseLogicTests.Task(10, CourseTaskState.Active));
            held.ShelveCourseIdList = new List<CourseTaskData> { CourseLogicTests.Task(20, CourseTaskState.NotActive) };
            MatchRoomTests.Send(server, SCMessageType.SC_SYNC_COURSE_TASK_PROCESS_MSG, held);
            // The shelved item exists only after the reply has been handled, so the test waits for
            // it to appear.
            ClientLoginTests.RunUntil(() => GameObject.Find(Shelf + "StarBase(Clone)20") != null);

            WishHelpJobTests.Click(Shelf + "StarBase(Clone)20/Button");
            Assert.Equal("Daily steps", GameObject.Find(Root + "Course(Clone)/AwardPanel/Des/Title").GetComponent<UILabel>().text);
            Assert.Equal("Dance three songs.", GameObject.Find(Root + "Course(Clone)/AwardPanel/Des/DesContent").GetComponent<UILabel>().text);
            // Item0 of the star group shows active course 10, so giving up sends 10.
            ClickAndConfirm(Root + "Course(Clone)/StarGroup/Item0/GiveupBtn");
            Assert.Equal(10, MatchRoomTests.Read<CSShelveCourseTaskMsg>(server).CourseId);
            ClickAndConfirm(Shelf + "StarBase(Clone)20/ActiveBtn");
            Assert.Equal(20, MatchRoomTests.Read<CSActiveCourseTaskMsg>(server).CourseId);
            ClickAndConfirm(Shelf + "StarBase(Clone)20/RefreshBtn");
            Assert.Equal(20, MatchRoomTests.Read<CSRefreshDailyCourseTaskMsg>(server).CourseId);
        }
        finally
        {
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.COURSE);
            ClientLoginTests.Frames(5);
            CourseLogic.Instance.m_CourseDataLst.Clear();
            // Restoring is skipped when the failure came before Point, since there is nothing
            // saved to put back.
            if (old != null)
            {
                CourseLogicTests.Point(old);
            }
            MatchRoomTests.SignOut(listener);
        }
    }

    /// <summary>
    /// Every action asks in a message box first; clicking its OK button is what sends the message.
    /// </summary>
    static void ClickAndConfirm(string path)
    {
        WishHelpJobTests.Click(path);
        WishHelpJobTests.Click(Root + "MessageBox(Clone)/Main/OKButton");
    }
}
