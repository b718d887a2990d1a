/*
 * Calls WishingSystem's message handlers directly, with no network, after building a DanceScene.
 * Done closes the window, zeroes the private shown-player id, turns offline play off and clears
 * the scene, so each test leaves the shared singletons as it found them.
 */
using System.Collections.Generic;
using System.Reflection;
using Xunit;
using ZenmeTec;

public class WishingSystemTests
{
    /// <summary>
    /// Builds a wish that has only an id and a realized flag.
    /// </summary>
    private static Wish Wish(long id, bool over)
    {
        Wish wish = new Wish();
        wish.WishId = id;
        wish.isOver = over;
        return wish;
    }

    private static SCWishListMsg List(long charId, params Wish[] wishes)
    {
        SCWishListMsg msg = new SCWishListMsg();
        msg.CharId = charId;
        msg.Type = WishType.MAKED;
        msg.Wishes = new List<Wish>(wishes);
        return msg;
    }

    private static void Done()
    {
        WishingSystem.Instance.CloseWishingUI();
        typeof(WishingSystem).GetField("currShowCharId", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(WishingSystem.Instance, 0L);
        OfflinePlay.Offline = false;
        DanceScene.Clear();
    }

    // Wishes of the shown player are kept once each, under realized or not; another player's list and a deleted wish drop out.
    [Fact]
    public void TheShownPlayersWishesAreSortedByStateOnceEach()
    {
        DanceScene.Build(new ScoreOption());
        OfflinePlay.Offline = false;
        try
        {
            WishingSystem.Instance.OpenWishingUI(42);
            // The list for 42 holds wish 1 twice and wish 2 already over, which gives one
            // unrealized and one realized wish. The list for 43 does not count, because 42 is the
            // shown player.
            WishingSystem.Instance.RecvQueryWishingMsg(List(42, Wish(1, false), Wish(2, true), Wish(1, false)));
            WishingSystem.Instance.RecvQueryWishingMsg(List(43, Wish(3, false)));
            Assert.Equal(1, WishingSystem.Instance.UnRealizedWishCount);
            Assert.Equal(1, WishingSystem.Instance.RealizedWishCount);

            SCDelWishOkMsg deleted = new SCDelWishOkMsg();
            deleted.WishId = 2;
            // Deleting wish 2 takes it out of the realized wishes, leaving 0.
            WishingSystem.Instance.RecvDelWishingMsg(deleted);
            Assert.Equal(0, WishingSystem.Instance.RealizedWishCount);
        }
        finally
        {
            Done();
        }
    }

    // Offline the wish list does not open, so the shown player does not change.
    [Fact]
    public void OfflineTheWishListDoesNotOpen()
    {
        DanceScene.Build(new ScoreOption());
        OfflinePlay.Offline = true;
        try
        {
            WishingSystem.Instance.OpenWishingUI(42);
            // The id stays 0, as the previous test's Done left it.
            Assert.Equal(0, WishingSystem.Instance.CurrShowCharId);
        }
        finally
        {
            Done();
        }
    }
}
