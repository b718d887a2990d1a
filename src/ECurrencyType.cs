/*
 * The currency of a price (MallItem currency types, sell replies). The shop and the sell tips name
 * the same four currencies differently: paid diamonds, coupons, free diamonds and points.
 */
public enum ECurrencyType
{
    EShopCurrencyIB = 0,
    EShopCurrencyLottery = 1,
    EShopCurrencyNewFree = 2,
    EShopCurrencyMM = 3,
    Pay = EShopCurrencyIB,
    Charlie = EShopCurrencyLottery,
    Diamond = EShopCurrencyNewFree,
    Integral = EShopCurrencyMM,
}
