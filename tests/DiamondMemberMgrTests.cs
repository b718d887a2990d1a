using System.Collections.Generic;
using Xunit;
using ZenmeTec;

public class DiamondMemberMgrTests
{
    private static VIPPrice Price(int month)
    {
        VIPPrice price = new VIPPrice();
        price.Month = month;
        return price;
    }

    [Fact]
    public void PriceMessageFillsTheTableAndNullMessageKeepsIt()
    {
        SCVIPPriceMsg msg = new SCVIPPriceMsg();
        msg.Prices = new Dictionary<VipDiamond, List<VIPPrice>>();
        msg.Prices[VipDiamond.RED] = new List<VIPPrice> { null, Price(1), Price(3) };
        DiamondMemberMgr.Instance.RecvPrice(msg);
        DiamondMemberMgr.Instance.RecvPrice(null);

        Assert.Same(msg.Prices[VipDiamond.RED][2], DiamondMemberMgr.Instance.GetMonthPrice(VipDiamond.RED, 3));
        Assert.Same(msg.Prices[VipDiamond.RED][1], DiamondMemberMgr.Instance.GetMonthPrice(VipDiamond.RED, 257));
        Assert.Null(DiamondMemberMgr.Instance.GetMonthPrice(VipDiamond.RED, 6));
        Assert.Null(DiamondMemberMgr.Instance.GetVipPrice(VipDiamond.BLUE));
    }
}
