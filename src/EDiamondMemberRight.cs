/*
 * The rights of a diamond member: each is the position of its bit in VipRight.VipFunc.
 */
public enum EDiamondMemberRight
{
    Wardrobe,
    RoomKick
}
