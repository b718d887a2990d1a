/*
 * Tests the action-power logic against a four-row level table built in memory and loaded into the
 * installed loader. Each test resets the shared singleton's fields and removes the loader in
 * finally, so other tests don't inherit them.
 */
using System.Collections.Generic;
using Xunit;

public class PhysicalSystemLogicTests
{
    // Levels 1..4: action power maximum 100, 110, 120, 130; level-up award 0, 5, 6, 7.
    private static void Levels(XmlLoader loader)
    {
        LevelArray table = new LevelArray();
        table.VLevel = new List<Level>();
        for (int i = 1; i <= 4; i++)
        {
            Level row = new Level();
            row.NLevel = i;
            // Maxima run 100, 110, 120, 130 for levels 1 to 4.
            row.ActionPowerMaxValue = 90 + 10 * i;
            // Awards run 0, 5, 6, 7, so a rise from level 1 to 3 earns 5 + 6 = 11.
            row.ActionPowerLevelUpAward = i == 1 ? 0 : 3 + i;
            table.VLevel.Add(row);
        }
        loader.ParseThriftLevel(TestDataLoader.Bytes(table));
    }

    [Fact]
    public void LevelUpMessageSumsTheAwardsOfEveryLevelGained()
    {
        XmlLoader loader = TestDataLoader.Install();
        PhysicalSystemLogic logic = PhysicalSystemLogic.Instance;
        try
        {
            Levels(loader);
            // The template uses placeholders 1 and 2, so the expected text is the award sum 11 and
            // the new level's maximum 120.
            TestDataLoader.Messages(loader, ((int)MESSAGE_ID.ACTIONPOWER_LEVELUP).ToString(), "+{1} max {2}");
            logic.nSourceLevel = 1;
            logic.nCurrLevel = 3;
            Assert.Equal("+11 max 120", logic.showLevelUpMsg());
        }
        finally
        {
            logic.nSourceLevel = 0;
            logic.nCurrLevel = 0;
            TestDataLoader.Remove();
        }
    }

    [Fact]
    public void MaximumFollowsTheLevelAndIsZeroForALevelNotInTheTable()
    {
        XmlLoader loader = TestDataLoader.Install();
        PhysicalSystemLogic logic = PhysicalSystemLogic.Instance;
        try
        {
            Levels(loader);
            logic.setPhysicalPointMaxValue(4);
            Assert.Equal(130, logic.nPhysicalPointMaxValue);
            logic.nCurPhysicalPoint = 130;
            // Holding exactly the level-4 maximum of 130, no timed gain is expected.
            Assert.False(logic.CanPhysicalUpByTime());

            logic.setPhysicalPointMaxValue(9);
            Assert.Equal(0, logic.nPhysicalPointMaxValue);
        }
        finally
        {
            logic.nCurPhysicalPoint = 0;
            TestDataLoader.Remove();
        }
    }
}
