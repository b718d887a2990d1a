/*
 * Player attributes whose gains the public UI shows as a rising tip (AttrTip).
 */
public enum EAttrType
{
    Coin,
    Diamond,
    BindDiamond,
    Popular,
    Exp,
    Point,
    Jewels,
    VipLiveness,
    Charm,
}
