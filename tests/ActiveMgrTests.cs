/*
 * Checks the activity manager against a small activity table that goes in through the test data
 * loader. It covers which rows are listed under a title, how server update notices set and clear
 * the recharge and sign-in marks, and whether each server activity type maps back to its client
 * title. Every test installs the table first and removes the loader in its finally block, so the
 * next test starts without it.
 */
using System.Collections.Generic;
using Xunit;
using ZenmeTec;

public class ActiveMgrTests
{
    /// <summary>
    /// Builds an update notice whose type list holds the given activity types in the order passed.
    /// </summary>
    private static SCActivityUpdateMsg Update(params GMActivityType[] types)
    {
        SCActivityUpdateMsg msg = new SCActivityUpdateMsg();
        msg.TypeList = new List<GMActivityType>(types);
        return msg;
    }

    // ActiveMgr reads the activity table once, when first used: a sign-in row switched on and one
    // switched off, an exchange row, and a row whose title is out of range.
    private static void Install()
    {
        XmlLoader loader = TestDataLoader.Install();
        BaseActiveArray table = new BaseActiveArray();
        table.VBaseActive = new List<BaseActive>
        {
            Row(1, ActiveTitle.EActiveTitle_Signin, true),
            Row(2, ActiveTitle.EActiveTitle_Signin, false),
            Row(3, ActiveTitle.EActiveTitle_Exchange, true),
            Row(4, (ActiveTitle)40, true),
        };
        // The table goes in as serialized bytes, through the same parse call the loader uses for
        // its own data.
        loader.ParseThriftBaseActive(TestDataLoader.Bytes(table));
    }

    private static BaseActive Row(int id, ActiveTitle title, bool on)
    {
        BaseActive row = new BaseActive();
        row.NId = id;
        row.EActiveTitle = title;
        row.BSwitch = on;
        return row;
    }

    [Fact]
    public void OnlySwitchedOnRowsAreListedUnderTheirTitle()
    {
        Install();
        try
        {
            // Row 2 is switched off, so the sign-in title counts only row 1, and index 0 under
            // that title is row 1.
            Assert.Equal(1, ActiveMgr.Instance.GetActiveCount(ActiveTitle.EActiveTitle_Signin));
            Assert.Equal(1, ActiveMgr.Instance.GetBaseActive(ActiveTitle.EActiveTitle_Signin, 0).NId);
            Assert.NotNull(ActiveMgr.Instance.GetActiveInfo(ActiveTitle.EActiveTitle_Exchange, 3));
            // A title with no rows at all is expected to report a count of 0 rather than fail.
            Assert.Equal(0, ActiveMgr.Instance.GetActiveCount(ActiveTitle.EActiveTitle_Notice));
        }
        finally
        {
            TestDataLoader.Remove();
        }
    }

    [Fact]
    public void UpdateNoticesMergeIntoTheRechargeAndSignInMarks()
    {
        Install();
        try
        {
            // CONSUME arrives in both notices, yet the single removal on 68 clears the recharge
            // mark, so a repeated type does not stack up.
            ActiveMgr.Instance.Recv_ActivityUpdateMsg(Update(GMActivityType.CONSUME));
            ActiveMgr.Instance.Recv_ActivityUpdateMsg(Update(GMActivityType.CONSUME, GMActivityType.LOGINCOUNT));
            Assert.True(ActiveMgr.Instance.GetRechargeActivityUpdate());
            Assert.True(ActiveMgr.Instance.GetSigninActivityUpdate());

            ActiveMgr.Instance.RemoveActivityUpdate(GMActivityType.CONSUME);
            Assert.False(ActiveMgr.Instance.GetRechargeActivityUpdate());
        }
        finally
        {
            // The manager is a shared singleton, so both marks are removed here whatever the test
            // reached; otherwise they would carry into later tests.
            ActiveMgr.Instance.RemoveActivityUpdate(GMActivityType.CONSUME);
            ActiveMgr.Instance.RemoveActivityUpdate(GMActivityType.LOGINCOUNT);
            TestDataLoader.Remove();
        }
    }

    [Fact]
    public void EveryServerActivityTitleMapsBackToItself()
    {
        Install();
        try
        {
            int mapped = 0;
            // Titles with no server type are skipped, and 11 of the titles below Max are expected
            // to round-trip. Notice is one title with no server type, as the check on 103 shows.
            for (ActiveTitle title = 0; title < ActiveTitle.EActiveTitle_Max; ++title)
            {
                GMActivityType type;
                GMActivitySubType subType;
                if (!ActiveMgr.Instance.GetServerActiveTitleType(title, out type, out subType))
                {
                    continue;
                }
                ActiveTitle back;
                Assert.True(ActiveMgr.Instance.GetClientActivityType(type, subType, out back));
                Assert.Equal(title, back);
                ++mapped;
            }
            Assert.Equal(11, mapped);

            GMActivityType none;
            GMActivitySubType noneSub;
            Assert.False(ActiveMgr.Instance.GetServerActiveTitleType(ActiveTitle.EActiveTitle_Notice, out none, out noneSub));
        }
        finally
        {
            TestDataLoader.Remove();
        }
    }
}
