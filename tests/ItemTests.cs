using Xunit;

public class ItemTests
{
    [Fact]
    public void TableIdsFrom1001To50000AreAvatarsAndOthersItems()
    {
        Assert.Equal(EBagItemType.EBagItemType_BaseItem, Item.GetBagType(1000));
        Assert.Equal(EBagItemType.EBagItemType_BaseAvatar, Item.GetBagType(1001));
        Assert.Equal(EBagItemType.EBagItemType_BaseAvatar, Item.GetBagType(50000));
        Assert.Equal(EBagItemType.EBagItemType_BaseItem, Item.GetBagType(50001));
        Assert.True(Item.IsAvatar(20000));
        Assert.True(Item.IsItem(60000));
    }
}
