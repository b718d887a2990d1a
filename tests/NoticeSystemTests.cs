/*
 * Exercises the notice system singleton's dynamic list. A second notice of the same type from the
 * same sender replaces the first. Deleting by sender and type removes only that type's notice and
 * lowers the unread count by one.
 */
using System.Collections.Generic;
using Xunit;
using ZenmeTec;

public class NoticeSystemTests
{
    /// <summary>
    /// The sender's char id goes in as the notification's only argument string, and these tests
    /// rely on senders being matched through it.
    /// </summary>
    private static NoticeMsg Msg(long id, NotificationType type, long charId)
    {
        Notification notify = new Notification();
        notify.NotificationId = id;
        notify.Type = type;
        notify.NotificationArgv = new List<string> { charId.ToString() };
        NoticeMsg msg = new NoticeMsg();
        msg.notify = notify;
        return msg;
    }

    [Fact]
    public void SameSenderAndTypeReplacesTheOlderNotice()
    {
        NoticeMsg first = Msg(9001, NotificationType.ADD_FRIEND, 77001);
        NoticeMsg again = Msg(9002, NotificationType.ADD_FRIEND, 77001);
        NoticeSystem.Instance.AddDynamic(first);
        NoticeSystem.Instance.AddDynamic(again);

        Assert.True(NoticeSystem.Instance.isHaveDynamic(again));
        NoticeSystem.Instance.DeleteDynamic(again);
        // Once the newer notice is deleted, the first is not there either, so it was replaced
        // rather than kept beside it.
        Assert.False(NoticeSystem.Instance.isHaveDynamic(first));
    }

    [Fact]
    public void DeleteBySenderRemovesOnlyThatType()
    {
        NoticeMsg invite = Msg(9101, NotificationType.ADD_CLOSE_FRIEND, 77002);
        NoticeMsg gift = Msg(9102, NotificationType.GIFT, 77002);
        NoticeSystem.Instance.AddDynamic(invite);
        NoticeSystem.Instance.AddDynamic(gift);
        int unread = NoticeSystem.Instance.totalUnreadDynamicCount;

        NoticeSystem.Instance.DeleteDynamic(77002, NotificationType.ADD_CLOSE_FRIEND);

        Assert.False(NoticeSystem.Instance.isHaveDynamic(invite));
        Assert.True(NoticeSystem.Instance.isHaveDynamic(gift));
        Assert.Equal(unread - 1, NoticeSystem.Instance.totalUnreadDynamicCount);
        // The gift notice is removed too, so the singleton is not left holding this test's
        // notices.
        NoticeSystem.Instance.DeleteDynamic(gift);
    }
}
