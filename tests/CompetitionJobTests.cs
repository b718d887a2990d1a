using UnityEngine;
using Xunit;
using ZenmeTec;

// The competition screen that the business card's competition button opens.
public class CompetitionJobTests
{
    // The business card's competition button shows each mode's dances and win rate from the card.
    [Fact]
    public void CompetitionScreenShowsTheCardsDancesAndWinRateOfAMode()
    {
        DanceScene.Build(new ScoreOption());
        Player.Scene.Run(120);
        BusinessCardInfo card = new BusinessCardInfo();
        card.DynamicCount = 8;
        card.DynamicWinCount = 3;
        card.TraditionalCount = 2;
        CompetitionMgr.Instance.ShowCompetitionUI(card);
        Player.Scene.Run(60);

        string strGrid = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/CompetitionUI(Clone)/Main/Competition/Grid/";
        Assert.Equal("8", GameObject.Find(strGrid + "01/TotalCount").GetComponent<UILabel>().text);
        Assert.Equal("37.50%", GameObject.Find(strGrid + "01/WinRate").GetComponent<UILabel>().text);
        Assert.Equal("0.00%", GameObject.Find(strGrid + "02/WinRate").GetComponent<UILabel>().text);
        Assert.Equal("Battle", GameObject.Find(strGrid + "05/Mode").GetComponent<UILabel>().text);
        CompetitionMgr.Instance.CloseUI();
        Player.Scene.Run(5);
        DanceScene.Clear();
    }
}
