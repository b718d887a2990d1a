using Xunit;

public class RankingsJobTests
{
    // A ranking chosen on the rankings screen opens its list screen, from the shipped view and table rows.
    [Fact]
    public void ChoosingARankingOpensItsListScreen()
    {
        DanceScene.Build(new ScoreOption());
        DynamicUI ui = GlobalScriptInstanceMgr.Instance._DynamicUI;
        ClientLoginTests.RunUntil(GlobalScriptInstanceMgr.Instance._DataLoader.IsFirstDataLoad);

        RankingsLogic.Instance.ShowRankingDetailByType(ERankingType.Popularity);
        ClientLoginTests.RunUntil(() => ui.RankingDetailSingle != null && ui.RankingDetailSingle.IsShow());

        ui.DestroyAllUI(true);
        ClientLoginTests.Frames(5);
        DanceScene.Clear();
    }
}
