/*
 * What the mall screens ask of a catalogue item: its price and currency for a buy time (seven
 * days or forever), whether it sells for that time at all, and the sprite of that currency.
 * Currency types: 0 diamonds, 1 gift points, 2 permanent diamonds, 3 permanent points.
 */
namespace ZenmeTec
{
  public partial class MallItem
  {
    public bool HaveCurrencyType(EShopBuyTime eTime)
    {
      return GetPrice(eTime) > 0;
    }

    public int GetPrice(EShopBuyTime eTime)
    {
      return eTime == EShopBuyTime.Seven ? WeekCurrencyCount : ForeverCurrencyCount;
    }

    public int GetCurrencyType(EShopBuyTime eTime)
    {
      return eTime == EShopBuyTime.Seven ? WeekCurrencyType : ForeverCurrencyType;
    }

    /// <summary>
    /// With bOrForever, an item that does not sell for eTime shows the currency of its forever price,
    /// as the price label beside it does.
    /// </summary>
    public string GetSpriteName(EShopBuyTime eTime, bool bOrForever = false)
    {
      if (bOrForever && !HaveCurrencyType(eTime))
      {
        eTime = EShopBuyTime.Forever;
      }
      switch (GetCurrencyType(eTime))
      {
        case (int)ECurrencyType.EShopCurrencyLottery:
          return "Ticket";
        case (int)ECurrencyType.EShopCurrencyMM:
          return "Charm";
        default:
          return "GoldCoin";
      }
    }
  }
}
