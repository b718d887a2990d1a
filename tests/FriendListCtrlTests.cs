using System.Collections.Generic;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class FriendListCtrlTests
{
    // Makes the friend list and gives it its friends in its Update, as the friend screen is made and shows its
    // list within a frame, before the list's Start has made the friends' summaries from its template.
    class Opener : MonoBehaviour
    {
        public FriendListCtrl list;
        public bool rowsWithButtons;
        public long[] charIds = { 9201 };
        public List<FriendInfo> friends = new List<FriendInfo>();

        void Update()
        {
            if (list != null)
            {
                return;
            }
            GameObject go = new GameObject("FriendsInfo");
            go.AddComponent<UIPanel>().clipRange = new Vector4(0f, 0f, 300f, 400f);
            go.AddComponent<UIDraggablePanel>();
            GameObject offset = new GameObject("Offset");
            offset.transform.parent = go.transform;
            offset.AddComponent<UIGrid>().cellHeight = 100f;
            GameObject template = new GameObject("Friend0");
            template.transform.parent = offset.transform;
            if (rowsWithButtons)
            {
                template.AddComponent<FriendInfoExtSummary>();
            }
            else
            {
                template.AddComponent<FriendInfoSummary>();
            }
            list = go.AddComponent<FriendListCtrl>();
            foreach (long charId in charIds)
            {
                BusinessCardInfo card = new BusinessCardInfo();
                card.CharId = charId;
                card.Name = "Leda";
                friends.Add(new FriendInfo(card));
            }
            list.UpdateFriendList(friends, null);
        }
    }

    [Fact]
    public void AListGivenBeforeStartIsShownOnceTheSummariesAreMade()
    {
        Opener opener = new GameObject("FriendScreen").AddComponent<Opener>();
        try
        {
            EngineLoop.RunFrame(1f / 30f);
            EngineLoop.RunFrame(1f / 30f);
            EngineLoop.RunFrame(1f / 30f);

            FriendInfoSummary shown = opener.list.GetFriendInfoSummary(9201);
            Assert.NotNull(shown);
            Assert.True(shown.gameObject.activeSelf);
        }
        finally
        {
            EngineLoop.Reset();
        }
    }

    // A click on a row with buttons (FriendInfoExtSummary) selects its friend, and the list laid out again (as when
    // it scrolls or a friend's state changes) shows that friend's row selected.
    [Fact]
    public void AClickedRowWithButtonsStaysSelectedWhenTheListIsLaidOutAgain()
    {
        // a row shows its friend's distance from the signed-in player
        DanceScene.Build(new ScoreOption());
        GlobalScriptInstanceMgr.Instance._PlayerControl.CreateControlPlayer(false);
        Opener opener = new GameObject("FriendScreen").AddComponent<Opener>();
        opener.rowsWithButtons = true;
        opener.charIds = new long[] { 9211, 9212 };
        try
        {
            EngineLoop.RunFrame(1f / 30f);
            EngineLoop.RunFrame(1f / 30f);
            EngineLoop.RunFrame(1f / 30f);

            UICamera.Click(opener.list.GetFriendInfoSummary(9212).gameObject);
            opener.list.UpdateFriendList(opener.friends, null);
            EngineLoop.RunFrame(1f / 30f);

            Assert.True(opener.list.GetFriendInfoSummary(9212).Selected);
            Assert.False(opener.list.GetFriendInfoSummary(9211).Selected);
        }
        finally
        {
            EngineLoop.Reset();
            DanceScene.Clear();
            // The scene's login screen asked the gateway for the server lines: they go with the scene.
            ClientLogin.GameServerLst.Clear();
        }
    }
}
