/*
 * Runs the cross-card screen in the built scene. The test swaps in an empty CrossCardLogic
 * singleton by reflection and gives it two card prizes. It then opens the screen, clicks card 2
 * and waits for the logic to reach STATE_WAITEND, and checks the screen's objects and the prize
 * label. The saved singleton is put back in finally.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;
using ZenmeTec;

// The cross card after a song with card prizes: the cards count down, the turned card shows the first prize, its back
// goes, and once the others are shown the prize won is told.
public class CrossCardJobTests
{
    static readonly FieldInfo Single = typeof(CrossCardLogic).GetField("s_Instance", BindingFlags.NonPublic | BindingFlags.Static);
    const string Root = "/UI Root (2D)/UICamera/Anchor/UIRootPanel/CrossCard(Clone)/Main/";

    [Fact]
    public void TheTurnedCardShowsTheFirstPrizeAndThePrizeWonIsTold()
    {
        object saved = Single.GetValue(null);
        DanceScene.Build(new ScoreOption());
        Player.Scene.Run(120);
        try
        {
            // The static field is nulled before the prize list is set through Instance; the value
            // saved above goes back in finally.
            Single.SetValue(null, null);
            CrossCardLogic.Instance.m_CardPrizeLst = new List<ItemPrize>
            {
                new ItemPrize { ItemId = 61001, Count = 2 },
                new ItemPrize { ItemId = 61002, Count = 3 },
            };
            GUICrossCard.OpenUI();
            Player.Scene.Run(45);
            // After 45 frames the count-down label must hold some text.
            Assert.NotEqual("", GameObject.Find(Root + "TimeLeft/Number").GetComponent<UILabel>().text);

            CrossCardLogic.Instance.Deal_ClictItem(2);
            ClientLoginTests.RunUntil(() => CrossCardLogic.Instance.m_CrossCardState == CrossCardLogic.CrossCardState.STATE_WAITEND);
            Assert.Null(GameObject.Find(Root + "Pokers/Poker2/PokerBack"));
            Assert.Null(GameObject.Find(Root + "TimeLeft/Number"));
            string won = GameObject.Find(Root + "ActivityLabelGroup/ActivityLabel1").GetComponent<UILabel>().text;
            // The label must name item 61001, the first prize, and hold its count 2.
            Assert.Contains(GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(61001).SzName, won);
            Assert.Contains("2", won);
        }
        finally
        {
            // The screen is destroyed and five frames run before the singleton is restored and the
            // scene cleared.
            GlobalScriptInstanceMgr.Instance._DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.CROSSCARD);
            Player.Scene.Run(5);
            Single.SetValue(null, saved);
            DanceScene.Clear();
        }
    }
}
