using System.Collections.Generic;
using UnityEngine;
using Xunit;
using ZenmeTec;

public class FriendListCtrlTests
{
    // Makes the friend list and gives it one friend in its Update, as the friend screen is made and shows its
    // list within a frame, before the list's Start has made the friends' summaries from its template.
    class Opener : MonoBehaviour
    {
        public FriendListCtrl list;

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
            template.AddComponent<FriendInfoSummary>();
            list = go.AddComponent<FriendListCtrl>();
            BusinessCardInfo card = new BusinessCardInfo();
            card.CharId = 9201;
            card.Name = "Leda";
            list.UpdateFriendList(new List<FriendInfo> { new FriendInfo(card) }, null);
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
}
