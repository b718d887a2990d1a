using System.Collections.Generic;
using Xunit;
using ZenmeTec;

public class MailLogicTests
{
    private static Mail Mail(long mailId, int createTime)
    {
        Mail mail = new Mail();
        mail.MailId = mailId;
        mail.CreateTime = createTime;
        return mail;
    }

    private static SCReciveMailMsg List(params Mail[] mails)
    {
        SCReciveMailMsg msg = new SCReciveMailMsg();
        msg.Mails = new List<Mail>(mails);
        return msg;
    }

    // A full page asks for the next one from its last mail; mails are kept newest first.
    [Fact]
    public void ReceivedMailsAreKeptNewestFirstAndAFullPageAsksForMore()
    {
        DanceScene.Build(new ScoreOption());
        MailLogic logic = MailLogic.Instance;
        logic.CloseUI();
        logic.MailPageMaxCount = 2;

        logic.RecvMailListMsg(List(Mail(811, 100), Mail(812, 300)));
        Assert.True(logic.bAskMoreMailLst);
        Assert.Equal(812, logic.LastMailID);

        SCNewMailMsg newMail = new SCNewMailMsg();
        newMail.Mail = Mail(813, 200);
        logic.RecvNewMailMsg(newMail);
        Assert.Equal(new List<long> { 812, 813, 811 }, logic.m_MailDataInfoLst.ConvertAll(m => m.mailItem.MailId));

        logic.RecvMailListMsg(List(Mail(814, 50)));
        Assert.False(logic.bAskMoreMailLst);
        Assert.Equal(4, logic.m_MailDataInfoLst.Count);

        logic.CloseUI();
        logic.MailPageMaxCount = 50;
        DanceScene.Clear();
    }

    // A mail whose items were taken is kept by the client; asked for again (the mailbox opened once more), then
    // deleted at the box's OK, it is gone from the client's store too and does not come back.
    [Fact]
    public void TakenMailDeletedAfterTheMailboxIsAskedAgainStaysDeleted()
    {
        DanceScene.Build(new ScoreOption());
        SCUserInfoMsg user = ControlPlayer.UserInfo;
        ControlPlayer.UserInfo = new SCUserInfoMsg { CharId = 8821 };
        MailLogic logic = MailLogic.Instance;
        try
        {
            logic.CloseUI();
            logic.RecvMailListMsg(List(Mail(821, 100)));
            logic.RecvRewardMailMsg(new SCGetRewardByMailOkMsg { MailId = 821 });
            logic.QueryMailListMsg();
            Assert.Single(logic.m_MailDataInfoLst);

            MessageBox.Instance.ForceHideAll(true);
            logic.ReMoveMailDataInfoItem(821);
            MessageBox.Instance.OK();
            Assert.Empty(logic.m_MailDataInfoLst);

            logic.CloseUI();
            logic.QueryMailListMsg();
            Assert.Empty(logic.m_MailDataInfoLst);
        }
        finally
        {
            logic.CloseUI();
            ControlPlayer.UserInfo = user;
            DanceScene.Clear();
        }
    }
}
