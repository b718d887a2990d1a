/*
 * Tests how the present singleton takes in donate messages. Each test clears the list it checks
 * first, because the singleton carries state between tests. Donate builds one record from the
 * character id and its three amounts.
 */
using System.Collections.Generic;
using Xunit;
using ZenmeTec;

public class PresentSystemTests
{
    private static Donate Donate(long charId, int coupon, int ib, int point)
    {
        Donate donate = new Donate();
        donate.CharId = charId;
        donate.Coupon = coupon;
        donate.Ib = ib;
        donate.Point = point;
        return donate;
    }

    [Fact]
    public void DonatesOfTheSameCharacterAreSummedIntoOneRow()
    {
        PresentSystem present = PresentSystem.Instance;
        present.myDonateList.Clear();
        SCMyDonatesMsg msg = new SCMyDonatesMsg();
        // Character 8001 appears twice and should be merged into one row: coupon 5 + 3 = 8, ib 1 +
        // 4 = 5, point 2 + 10 = 12.
        msg.Donates = new List<Donate> { Donate(8001, 5, 1, 2), Donate(8002, 1, 1, 1), Donate(8001, 3, 4, 10) };
        present.RecvMyDonatesMsg(msg);

        Assert.Equal(2, present.myDonateList.Count);
        Donate sum = present.GetMyDonate(8001);
        Assert.Equal(8, sum.Coupon);
        Assert.Equal(5, sum.Ib);
        Assert.Equal(12, sum.Point);
        present.myDonateList.Clear();
    }

    [Fact]
    public void DonateDetailOfAnotherWishTypeIsIgnored()
    {
        PresentSystem present = PresentSystem.Instance;
        present.myDonateDetailList.Clear();
        Wish wish = new Wish();
        wish.WishId = 5001;
        SCWishListMsg msg = new SCWishListMsg();
        // A list of the MAKED type is expected to leave the detail list untouched, so wish 5001 is
        // not found afterwards.
        msg.Type = WishType.MAKED;
        msg.Wishes = new List<Wish> { wish };
        present.RecvMyDonateDetailMsg(msg);

        Assert.Null(present.GetMyDonateDetail(5001));
    }
}
