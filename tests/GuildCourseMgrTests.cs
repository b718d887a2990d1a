/*
 * Exercises the guild course manager with messages from a loopback server and with messages handed
 * to it directly. Next reads the frames the client sent and decodes each body into whichever
 * prototype in kinds has the matching message type. Forget hands the singleton empty task-list and
 * accept-id messages when a test ends, since the manager itself is kept between tests.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Thrift.Protocol;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class GuildCourseMgrTests
{
    private static CourseTaskData Task(int id, CourseTaskState state)
    {
        CourseTaskData task = new CourseTaskData();
        task.CourseId = id;
        task.State = state;
        return task;
    }

    // The next message the client sent, of any type.
    private static TBase Next(Socket server, List<byte> received, params TBase[] kinds)
    {
        // The caller owns received and passes the same list to each call, so bytes already read
        // past one frame are still there for the next.
        byte[] buffer = new byte[4096];
        short msgType = 0;
        byte[] body = null;
        ClientLoginTests.RunUntil(() =>
        {
            while (server.Available > 0)
            {
                received.AddRange(new ArraySegment<byte>(buffer, 0, server.Receive(buffer)));
            }
            return body != null || SocketClient.ReadFrame(received, out msgType, out body);
        });
        // The prototype whose message type matches the frame is filled in place and returned;
        // Assert.NotNull fails if none matches.
        TBase msg = Array.Find(kinds, k => CSMessageHelper.getMessageType(k.GetType()) == msgType);
        Assert.NotNull(msg);
        ClientThriftSerialize.DeSerialize(msg, body);
        return msg;
    }

    private static void Forget()
    {
        GuildCourseMgr.Instance.RecvCourse(new SCGuildTaskListMsg());
        GuildCourseMgr.Instance.RecvCanAcceptCourse(new SCGuildAcceptTaskIdsMsg());
    }

    // From the server's lists: a completed course's button claims it, an acceptable one's accepts it, another sends nothing.
    [Fact]
    public void TheCourseButtonFinishesACompletedCourseAndAcceptsAnOpenOne()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            DanceScene.Build(new ScoreOption());
            Socket server = ClientLoginTests.LoginTo(GameObject.Find("/CommonScript/ClientNetwork").GetComponent<ClientLogin>(), listener);
            SCGuildTaskListMsg list = new SCGuildTaskListMsg();
            list.TaskList = new List<CourseTaskData> { Task(5, CourseTaskState.Complete) };
            server.Send(SocketClient.BuildFrame(SCMessageType.SC_GUILD_TASK_LIST_MSG, list));
            SCGuildAcceptTaskIdsMsg open = new SCGuildAcceptTaskIdsMsg();
            open.TaskIds = new List<int> { 6 };
            server.Send(SocketClient.BuildFrame(SCMessageType.SC_GUILD_ACCEPT_TASK_IDS_MSG, open));
            // Both lists went out in order on one socket, so once course 6 can be accepted the
            // task list has been handled too.
            ClientLoginTests.RunUntil(() => GuildCourseMgr.Instance.CanAccept(6));

            List<byte> received = new List<byte>();
            // Course 7 is in neither list. The first frame Next finds is the finish for 5, so this
            // click sent nothing.
            GuildCourseMgr.Instance.OnCourseClickEvent(7);
            GuildCourseMgr.Instance.OnCourseClickEvent(5);
            CSFinishGuildTaskMsg finish = (CSFinishGuildTaskMsg)Next(server, received, new CSFinishGuildTaskMsg(), new CSAcceptGuildTaskMsg());
            Assert.Equal(5, finish.CourseId);
            GuildCourseMgr.Instance.OnCourseClickEvent(6);
            CSAcceptGuildTaskMsg accept = (CSAcceptGuildTaskMsg)Next(server, received, new CSFinishGuildTaskMsg(), new CSAcceptGuildTaskMsg());
            Assert.Equal(6, accept.CourseId);
        }
        finally
        {
            listener.Stop();
            Forget();
            ClientLoginTests.CleanUp();
            DanceScene.Clear();
        }
    }

    // A progress message replaces the course it names, or adds it when it is new.
    [Fact]
    public void ProgressReplacesItsCourseOrAddsIt()
    {
        try
        {
            SCGuildTaskListMsg list = new SCGuildTaskListMsg();
            list.TaskList = new List<CourseTaskData> { Task(5, CourseTaskState.Active) };
            GuildCourseMgr.Instance.RecvCourse(list);

            SCGuildSyncCourseTaskProcessMsg sync = new SCGuildSyncCourseTaskProcessMsg();
            sync.TaskData = Task(5, CourseTaskState.Complete);
            GuildCourseMgr.Instance.RecvGuildSyncCourseTaskProcess(sync);
            // The same message object is reused with new task data. Course 8 was not in the list,
            // so it is added.
            sync.TaskData = Task(8, CourseTaskState.Active);
            GuildCourseMgr.Instance.RecvGuildSyncCourseTaskProcess(sync);

            Assert.Equal(CourseTaskState.Complete, GuildCourseMgr.Instance.GetCourseData(5).State);
            Assert.NotNull(GuildCourseMgr.Instance.GetCourseData(8));
        }
        finally
        {
            Forget();
        }
    }
}
