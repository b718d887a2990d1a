using System.Collections.Generic;
using UnityEngine;
using Xunit;
using ZenmeTec;

// Limit groups checked against the players and the user's bag, their entries joined by OR or AND.
public class LimitMethodsTests
{
    private static LimitData Limit(LIMIT_EXEC eLimit, ELimitOperator eOperator, int nValue)
    {
        LimitData data = new LimitData();
        data.LimitId = (int)eLimit;
        data.Target = ELimitTarget.ELT_User;
        data.Operator = eOperator;
        data.VParam = TestDataLoader.Params(nValue);
        return data;
    }

    private static LimitDataGroup Group(int nId, int nLogic, params LimitData[] limits)
    {
        LimitDataGroup group = new LimitDataGroup();
        group.LimitId = nId;
        group.Logic = nLogic;
        group.VLimitData = new List<LimitData>(limits);
        return group;
    }

    private static void Load(XmlLoader loader, params LimitDataGroup[] groups)
    {
        LimitDataGroupArray table = new LimitDataGroupArray();
        table.VLimitDataGroup = new List<LimitDataGroup>(groups);
        loader.ParseThriftLimitDataGroup(TestDataLoader.Bytes(table));
    }

    [Fact]
    public void GroupsJoinTheirChecksByOrAndAnd()
    {
        XmlLoader loader = TestDataLoader.Install();
        int nGold = Bag.Instance.Gold;
        try
        {
            LimitData gold = Limit(LIMIT_EXEC.HANDLE_LIMIT_EXEC_GOLD, ELimitOperator.ELO_MoreThanEuqal, 100);
            LimitData friendship = Limit(LIMIT_EXEC.HANDLE_LIMIT_EXEC_FRIENDSHIP, ELimitOperator.ELO_Equal, 0);
            Load(loader, Group(1, 0, friendship, gold), Group(2, 1, gold, friendship), Group(3, 2, gold));
            HandleTarget target = new HandleTarget(null);
            Bag.Instance.Gold = 150;

            Assert.True(LimitMethods.HandleLimitExec(null, 0));
            Assert.True(LimitMethods.HandleLimitExec(target, 1));
            Assert.False(LimitMethods.HandleLimitExec(target, 2));
            Assert.False(LimitMethods.HandleLimitExec(target, 3));
            Assert.False(LimitMethods.HandleLimitExec(target, 4));
            Bag.Instance.Gold = 50;
            Assert.False(LimitMethods.HandleLimitExec(target, 1));
        }
        finally
        {
            Bag.Instance.Gold = nGold;
            TestDataLoader.Remove();
        }
    }

    [Fact]
    public void LevelLimitPassesOnlyWhenThePlayerMeetsIt()
    {
        XmlLoader loader = TestDataLoader.Install();
        try
        {
            Load(loader, Group(1, 1, Limit(LIMIT_EXEC.HANDLE_LIMIT_EXEC_PLAYER_LEVEL, ELimitOperator.ELO_MoreThanEuqal, 5)));
            DancePlayer player = new GameObject("Player").AddComponent<DancePlayer>();
            HandleTarget target = new HandleTarget(player);

            player.Level = 10;
            Assert.True(LimitMethods.HandleLimitExec(target, 1));
            player.Level = 3;
            Assert.False(LimitMethods.HandleLimitExec(target, 1));
        }
        finally
        {
            TestDataLoader.Remove();
        }
    }
}
