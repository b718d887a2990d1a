/*
 * Tests the shop's page cache held by the Mall singleton. Reply builds a server item page that
 * copies the Mall's current selection (sex, the three category levels and sort type), with item
 * ids of 70000 plus the item's index, so any id can be traced back to its page and slot.
 * NewVersion hands a version message to the Mall. Each cache test starts and ends with a version
 * number no other test uses, and the second test shows that a new version drops the cached pages
 * and the cart's items.
 */
using System.Collections.Generic;
using Xunit;
using ZenmeTec;

// The shop's page cache, filled by the item pages the server sends for the current selection.
public class MallTests
{
    private static SCMallItemsInfoMsg Reply(int nStart, int nCount, int nTotal)
    {
        Mall mall = Mall.Instance;
        SCMallItemsInfoMsg msg = new SCMallItemsInfoMsg();
        msg.Sex = mall.MallSex;
        msg.FirstCategory = (byte)mall.Lv1Type;
        msg.SecondCategory = (byte)mall.Lv2Type;
        msg.ThirdCategory = (byte)mall.Lv3Type;
        msg.SortType = (byte)mall.SortType;
        msg.StartIndex = nStart;
        msg.TotalSize = nTotal;
        msg.Items = new List<MallItem>();
        for (int i = 0; i < nCount; ++i)
        {
            MallItem item = new MallItem();
            item.ItemId = 70000 + nStart + i;
            msg.Items.Add(item);
        }
        return msg;
    }

    private static void NewVersion(short sVersion)
    {
        SCMallVersionMsg msg = new SCMallVersionMsg();
        msg.Version = sVersion;
        Mall.Instance.RecvMallVersion(msg);
    }

    [Fact]
    public void AReplyFillsTheSixItemPagesFromItsStart()
    {
        NewVersion(31001);
        Mall mall = Mall.Instance;
        // A reply starting at index 6 with 12 of 30 items: 30 items at six per page give
        // ShowTotalPage 5. Items 6 to 17 fill pages 1 and 2, page 0 is still not received, and
        // index 5 is past the last page (4), so it is null. Index 17 is slot 5 of page 2, id
        // 70017, and the cart also learns that item.
        mall.RecvMallItemInfo(Reply(6, 12, 30));

        Assert.Equal(5, mall.ShowTotalPage);
        Assert.False(mall.GetSmallPageData(0).IsRecved);
        Assert.Equal(new[] { 70006, 70007, 70008, 70009, 70010, 70011 }, mall.GetSmallPageData(1).MallItemList.ConvertAll(x => x.ItemId));
        Assert.Equal(70017, mall.GetSmallPageData(2).MallItemList[5].ItemId);
        Assert.Null(mall.GetSmallPageData(5));
        Assert.NotNull(ShoppingCart.Instance.GetMallItemInfo(70017));
        // Another version drops what this test cached, as the next test shows a new version does.
        NewVersion(31002);
    }

    [Fact]
    public void ANewVersionDropsTheCachedPagesAndTheCartsItems()
    {
        NewVersion(31003);
        Mall mall = Mall.Instance;
        mall.RecvMallItemInfo(Reply(0, 6, 6));
        Assert.True(mall.GetSmallPageData(0).IsRecved);

        // After the new version, the page list is null, the total is 0 and the cart no longer
        // knows item 70000.
        NewVersion(31004);
        Assert.Null(mall.MallSmallPageList);
        Assert.Equal(0, mall.ShowTotalPage);
        Assert.Null(ShoppingCart.Instance.GetMallItemInfo(70000));
    }

    [Fact]
    public void ItemStateIsReadBitByBit()
    {
        MallItem item = new MallItem();
        // 6 is binary 110: the bits of value 2 and 4 are set and bit 0 is clear. The asserts
        // expect VIP and HOT to read as set and NEW as not.
        item.State = 6;
        Assert.True(Mall.GetMallItemState(item, MallItemState.VIP));
        Assert.True(Mall.GetMallItemState(item, MallItemState.HOT));
        Assert.False(Mall.GetMallItemState(item, MallItemState.NEW));
    }
}
